/*
 * Wraps a TrackBottomModel and exposes its Track Guid for binding. A write updates the model and
 * raises PropertyChanged only when the Guid changes.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class TrackBottomViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        /// <summary>
        /// Read and written directly by Track; it is set once in the constructor.
        /// </summary>
        private readonly TrackBottomModel _track;

        #endregion

        #region Événement.

        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.

        public TrackBottomViewModel(TrackBottomModel track)
        {
            // Null is refused up front because Track dereferences _track on every access.
            if (track == null)
                throw new ArgumentNullException("track");

            this._track = track;
        }

        #endregion

        #region Propriété.

        public Guid Track
        {
            get { return this._track.Track; }
            set
            {
                // Guids compare by value, so assigning a Guid equal to the current one raises no
                // event.
                if (this.Track == value)
                    return;

                this._track.Track = value;
                this.OnPropertyChanged(this, "Track");
            }
        }

        #endregion

        #region Propagateur.

        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            // The instance argument is ignored; the sender is always this object.
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
