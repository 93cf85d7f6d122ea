/*
 * Holds a single focus flag for binding and raises PropertyChanged only when the flag actually
 * changes.
 */
using System.ComponentModel;

namespace Zendetor.ViewModels
{
    public class FocusViewModel : INotifyPropertyChanged
    {
        #region Field

        private bool _isFocus = false;

        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        #endregion

        #region Property

        public bool IsFocus{
            set  {
                // Returning early means that setting true twice raises only one change event.
                if (IsFocus == value) return;

                _isFocus = value;
                this.OnPropertyChanged("IsFocus");
            }
            get {
                return _isFocus;
            }
        }

        #endregion

        #region Constructor

        public FocusViewModel()
        {
        }

        #endregion

        #region NotifyChanged

        /// <summary>
        /// This is virtual, so a subclass can add work to each notification. Because the event
        /// starts with an empty delegate, the call does not throw when nothing has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
           
            var args = new PropertyChangedEventArgs(name);

            this.PropertyChanged(this, args);
        }
        #endregion
    }
}
