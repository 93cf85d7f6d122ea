/*
 * Wraps a FormModel and exposes a form's editable display state to bindings through
 * INotifyPropertyChanged: its name, orientation, points, product id, selection flag and a long
 * transform. The model must be given to the constructor and can be recovered through an implicit
 * conversion. Form and the hash code are read from the model, while every other property lives
 * only in this view model's fields. Each setter skips a value equal to the current one, and
 * otherwise stores it and raises one PropertyChanged event for that property.
 */
using Gardano.Models;
using Gardano.Models.Project;
using System;
using System.ComponentModel;
using System.Runtime;

namespace Gardano.ViewModels.Designer.Form
{
    public class FormViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty string rather than null, so readers of Name get "" until a value is
        /// set.
        /// </summary>
        private string _name = string.Empty;
        private Orientation _orientation = Orientation.Row;
        /// <summary>
        /// Starts null; DoorViewModel.RaisePoints does not merge points while any form's Points is
        /// still null.
        /// </summary>
        private Gardano.Collections.Specialized.PointCollection _points;
        /// <summary>
        /// Starts as Guid.Empty until a product id is assigned.
        /// </summary>
        private Guid _product = Guid.Empty;
        private bool _isSelected;
        private long _transform;
        /// <summary>
        /// Set once in the constructor, which rejects null, so it is never null afterwards.
        /// </summary>
        readonly FormModel _form;
        /// <summary>
        /// The no-op handler cannot be removed from outside, so OnPropertyChanged can raise the
        /// event without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Comparing first means that assigning the current value raises no event, so
                // listeners are only notified of real changes.
                if (Name == value)
                {
                    return;
                }

                _name = value;

                OnPropertyChanged(new string[] { nameof(Name), });
            }
        }

        public Orientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                if (Orientation == value)
                {
                    return;
                }

                _orientation = value;

                OnPropertyChanged(new string[] { nameof(Orientation), });
            }
        }

        public Gardano.Collections.Specialized.PointCollection Points
        {
            get
            {
                return _points;
            }
            set
            {
                // Assigning the same collection instance again raises nothing, and this setter
                // does not report changes made inside the collection.
                if (Points == value)
                {
                    return;
                }

                _points = value;

                OnPropertyChanged(new string[] { nameof(Points), });
            }
        }

        public Guid Product
        {
            get
            {
                return _product;
            }
            set
            {
                if (Product == value)
                {
                    return;
                }

                _product = value;

                OnPropertyChanged(new string[] { nameof(Product), });
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (IsSelected == value)
                {
                    return;
                }

                _isSelected = value;

                OnPropertyChanged(new string[] { nameof(IsSelected), });
            }
        }

        public long Transform
        {
            get
            {
                return _transform;
            }
            set
            {
                if (Transform == value)
                {
                    return;
                }

                _transform = value;

                OnPropertyChanged(new string[] { nameof(Transform), });
            }
        }

        public FormViewModel(FormModel form)
        {
            if (form == null)
            {
                throw new ArgumentNullException(nameof(form));
            }

            _form = form;
        }

        /// <summary>
        /// Lets a FormViewModel be passed wherever a FormModel is expected, returning the model
        /// held by this view model; a null view model throws instead of converting to null.
        /// </summary>
        public static implicit operator FormModel(FormViewModel viewmodel)
        {
            if (viewmodel == null)
            {
                throw new ArgumentNullException(nameof(viewmodel));
            }

            return viewmodel._form;
        }


        /// <summary>
        /// Read from the model on each access; there is no setter, so no change event is ever
        /// raised for it.
        /// </summary>
        public int Form
        {
            get
            {
                return _form.Form;
            }
        }

        /// <summary>
        /// Delegates to the wrapped model, so view models whose models hash alike also hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = _form.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Raises one event per name, in the order given; an empty array raises nothing. The
        /// handler list is never empty, so no null check is needed.
        /// </summary>
        protected virtual void OnPropertyChanged(params string[] properties)
        {
            foreach (var item in properties)
            {
                var e = new PropertyChangedEventArgs(item);

                PropertyChanged(this, e);
            }
        }
    }
}
