/*
 * Wraps a DoorModel and holds one door's layout state for binding: its forms and profiles, outline
 * points, merged form points, thickness, width and track. RaisePoints builds FormPoints by joining
 * the Points of every form in Forms. It must therefore be called after the forms and their points
 * are filled in, and again after they change, because nothing else in this class refreshes
 * FormPoints. The model is set once and can be recovered through an implicit conversion.
 */
using Gardano.Collections.Specialized;
using Gardano.Models.Project;
using Gardano.ViewModels.Designer.Form;
using Gardano.ViewModels.Designer.Profile;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime;

namespace Gardano.ViewModels.Designer.Project.Project
{
    public class DoorViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and readonly, and Forms has no setter, so callers add or remove forms on
        /// this instance rather than replacing it.
        /// </summary>
        private readonly FormViewModelCollection _forms = new FormViewModelCollection();
        /// <summary>
        /// Null until RaisePoints succeeds or a value is assigned.
        /// </summary>
        private PointCollection _formPoints;
        private Thickness _thickness = Thickness.Empty;
        private PointCollection _points;
        private readonly ProfilViewModelCollection _profiles = new ProfilViewModelCollection();
        /// <summary>
        /// Nullable but starts at 0 rather than null, so later setting it to null counts as a
        /// change and raises the event.
        /// </summary>
        private long? _width = 0L;
        private int _track;
        /// <summary>
        /// Protected, so derived classes can read the wrapped model directly.
        /// </summary>
        protected readonly DoorModel _door;
        /// <summary>
        /// Starting with an empty handler keeps the event non-null, since outside code cannot
        /// remove that handler. Raising therefore needs no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public PointCollection FormPoints
        {
            get
            {
                return _formPoints;
            }
            set
            {
                // There is no equality check, so even assigning the current collection raises
                // PropertyChanged.
                _formPoints = value;

                OnPropertyChanged(this, new string[] { nameof(FormPoints), });
            }
        }

        public DoorViewModel(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException(nameof(door));
            }

            _door = door;
        }

        /// <summary>
        /// Returns the model held by this view model; a null view model throws instead of
        /// converting to null.
        /// </summary>
        public static implicit operator DoorModel(DoorViewModel viewmodel)
        {
            if (viewmodel == null)
            {
                throw new ArgumentNullException(nameof(viewmodel));
            }

            return viewmodel._door;
        }

        public void RaisePoints()
        {
            // Merges only when there is at least one form and no form has null Points. Otherwise
            // FormPoints keeps its previous value, which may be null.
            if (true == Forms.Any() && false == Forms.Any(action => null == action.Points))
            {
                // Points are joined in the order of Forms: forms with 4 and 3 points give 7, with
                // the first form's 4 first.
                var points = Forms.SelectMany(action => action.Points);

                // A new collection is built on each successful call, and the setter always raises
                // the event.
                FormPoints = new PointCollection(points);
            }
        }


        /// <summary>
        /// Read from the model on each access, with no setter and no change event.
        /// </summary>
        public int Door
        {
            get
            {
                return _door.Door;
            }
        }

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

        public FormViewModelCollection Forms
        {
            get
            {
                return _forms;
            }
        }

        public Thickness Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                if (Thickness == value)
                {
                    return;
                }

                _thickness = value;

                OnPropertyChanged(this, new string[] { nameof(Thickness), });
            }
        }

        public PointCollection Points
        {
            get
            {
                return _points;
            }
            set
            {
                // Like FormPoints, this setter raises the event even when the same collection is
                // assigned again.
                _points = value;

                OnPropertyChanged(this, new string[] { nameof(Points), });
            }
        }

        public ProfilViewModelCollection Profiles
        {
            get
            {
                return _profiles;
            }
        }

        public long? Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (Width == value)
                {
                    return;
                }

                _width = value;

                OnPropertyChanged(this, new string[] { nameof(Width), });
            }
        }

        public int Track
        {
            get
            {
                return _track;
            }
            set
            {
                if (Track == value)
                {
                    return;
                }

                _track = value;

                OnPropertyChanged(this, new string[] { nameof(Track), });
            }
        }
    }
}
