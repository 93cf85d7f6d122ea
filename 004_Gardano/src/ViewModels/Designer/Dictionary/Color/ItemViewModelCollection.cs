/*
 * Observable list of color item view models; it starts empty and tells bindings of each add,
 * remove and replace.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary.Color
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
