/*
 * Observable list of profile view models; it starts empty, and every change is reported to bound
 * views.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary
{
    public class ProfilViewModelCollection : ObservableCollection<ProfilViewModel>
    {
        #region Конструктор

        public ProfilViewModelCollection() : base()
        {
        }       

        #endregion Конструктор
    }
}
