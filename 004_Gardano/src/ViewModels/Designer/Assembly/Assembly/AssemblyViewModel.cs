/*
 * Holds the pages of the assembly sheet and raises PropertyChanged when a different array is
 * assigned. The event starts with an empty handler, so it is never null when raised.
 */
using System;
using System.ComponentModel;
using Gardano.ViewModels.Designer.Assembly.Assembly.Primitives;

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    /// <summary>
    /// Вид-модель листа сборки: страница проекта и по странице на каждую дверь.
    /// </summary>
    public class AssemblyViewModel : INotifyPropertyChanged
    {
        private ElementsViewModel[] _pages;

        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        /// <summary>
        /// Страницы листа сборки.
        /// </summary>
        public ElementsViewModel[] Pages
        {
            get { return _pages; }
            set
            {
                // Compares references only, so assigning the same array after changing its items
                // raises no notification.
                if (_pages == value)
                    return;

                _pages = value;
                OnPropertyChanged("Pages");
            }
        }

        /// <summary>
        /// Raises one notification per given name; with no names it raises nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(params String[] properties)
        {
            foreach (String index in properties)
                PropertyChanged(this, new PropertyChangedEventArgs(index));
        }
    }
}
