/*
 * Holds one product's editable fields for binding: internal and user codes, name, purchase and
 * selling prices, count and unit. Changes are reported through INotifyPropertyChanged. Unlike the
 * form and door view models, it wraps no model, so every value lives in its own fields. Each
 * setter skips a value equal to the current one, and otherwise stores it and raises one event.
 * CodeUser falls back to Code while its own value is empty.
 */
using Gardano.Models;
using System;
using System.ComponentModel;
using System.Runtime;

namespace Gardano.ViewModels.Designer.Product
{
    public class ProductViewModel : INotifyPropertyChanged
    {
        private string _code = string.Empty;
        /// <summary>
        /// Empty means no user code, in which case CodeUser shows Code.
        /// </summary>
        private string _code_user = string.Empty;
        private string _name = string.Empty;
        /// <summary>
        /// Prices are nullable and start null, which is distinct from zero: setting Purchase from
        /// null to 0 counts as a change and raises the event, because null == 0 is false for
        /// decimal?.
        /// </summary>
        private decimal? _purchase = null;
        private decimal? _selling = null;
        private decimal _count = 0;
        private Unit _unit = Unit.Quantity;

        /// <summary>
        /// An auto-property, so assigning it raises no PropertyChanged event.
        /// </summary>
        public Guid Product { get; set; }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (Code == value)
                {
                    return;
                }

                _code = value;

                OnPropertyChanged(this, new string[] { "Code", });
            }
        }

        public string CodeUser
        {
            get
            {
                var result = _code_user;

                // Example: with Code "A1" and no user code set, the getter returns "A1"; once
                // CodeUser is set to "B7", it returns "B7" whatever Code is.
                if (false == string.IsNullOrEmpty(result))
                {
                    return result;
                }

                return Code;
            }
            set
            {
                // Compares with the effective value, including the fallback. With Code "A1" and an
                // empty user code, setting CodeUser to "A1" returns early and stores nothing, so
                // CodeUser keeps following later changes to Code.
                if (CodeUser == value)
                {
                    return;
                }

                _code_user = value;

                OnPropertyChanged(this, new string[] { "CodeUser", });
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (Name == value)
                {
                    return;
                }

                _name = value;

                OnPropertyChanged(this, new string[] { "Name", });
            }
        }

        public decimal? Purchase
        {
            get
            {
                return _purchase;
            }
            set
            {
                if (Purchase == value)
                {
                    return;
                }

                _purchase = value;

                OnPropertyChanged(this, new string[] { "Purchase", });
            }
        }

        public decimal? Selling
        {
            get
            {
                return _selling;
            }
            set
            {
                if (Selling == value)
                {
                    return;
                }

                _selling = value;

                OnPropertyChanged(this, new string[] { "Selling", });
            }
        }

        public decimal Count
        {
            get
            {
                return _count;
            }
            set
            {
                if (Count == value)
                {
                    return;
                }

                _count = value;

                OnPropertyChanged(this, new string[] { "Count", });
            }
        }

        public Unit Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                if (Unit == value)
                {
                    return;
                }

                _unit = value;

                OnPropertyChanged(this, new string[] { "Unit", });
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// The instance argument is not used; the sender passed to handlers is always this.
        /// </summary>
        protected virtual void OnPropertyChanged(object instance, params string[] properties)
        {
            foreach (var item in properties)
            {
                var e = new PropertyChangedEventArgs(item);

                PropertyChanged(this, e);
            }
        }

    }
}
