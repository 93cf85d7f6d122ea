/*
 * Observable list of color view models; it starts empty, and every change is reported to bound
 * views.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Dictionary
{
    public class ColorViewModelCollection : ObservableCollection<ColorViewModel>
    {
        #region Конструктор

        public ColorViewModelCollection() : base()
        {
        }       

        #endregion Конструктор
    }
}
