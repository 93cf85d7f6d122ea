using System;
using System.ComponentModel;
using System.Runtime;

namespace Gardano.ViewModels.Designer.Pricing
{
    /// <summary>
    /// Pricing Business.
    /// </summary>
    public class PricingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Обекты для страницы.
        /// </summary>
        private object[] _pages;

        #region PropertyChanged - уведомление об изменении значений свойств

        /// <summary>
        /// The no-op handler cannot be removed from outside, so PropertyChanged is never null when
        /// raised.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate
        {
        };

        /// <summary>
        /// Уведомление об изменении значений свойств.
        /// </summary>
        /// <param name="sender">Инициатор событий.</param>
        /// <param name="properties">Свойства для уведомления.</param>
        protected virtual void OnPropertyChanged(object sender, params string[] properties)
        {
            // Raises one event per name, in order, with this as sender.
            foreach (var item in properties)
            {
                var e = new PropertyChangedEventArgs(item);

                // Уведомление об изменении значений свойств
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Инициализация

        /// <summary>
        /// Инициализация <seealso cref="PricingViewModel"/>.
        /// </summary>
        public PricingViewModel()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// Arrays compare by reference. Replacing items inside the current array raises nothing, so
        /// bindings refresh only when a new array is assigned. Null to null also returns early.
        /// </summary>
        public object[] Pages
        {
            get
            {
                return _pages;
            }
            set
            {
                if (Pages == value)
                {
                    return;
                }

                _pages = value;

                OnPropertyChanged(this, new string[] { "Pages", });
            }
        }
    }
}
