/*
 * Observable list of profile item view models; it starts empty and tells bindings of each add,
 * remove and replace.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary.Profil
{
    public class ItemViewModelCollection : ObservableCollection<ItemViewModel>
    {
        #region Конструктор

        public ItemViewModelCollection() : base()
        {
        }       

        #endregion Конструктор
    }
}
