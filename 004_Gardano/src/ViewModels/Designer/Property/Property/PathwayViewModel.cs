/*
 * Wraps a PathwayModel so its track width, overall width and height, and count can be bound. Each
 * setter compares the new value with the model's current one. It writes to the model and raises
 * PropertyChanged with the property's name only when the two values differ.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class PathwayViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        /// <summary>
        /// The single source of every property value; it is assigned once in the constructor and
        /// read and written directly by the accessors.
        /// </summary>
        private readonly PathwayModel _pathway;

        #endregion

        #region Événement.

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even with no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.
        public PathwayViewModel(PathwayModel pathway)
        {
            
            // A null model is refused up front, because every accessor dereferences _pathway.
            if (pathway == null)
                throw new ArgumentNullException("pathway");

            this._pathway = pathway;
        }

        #endregion

        #region Propriété.

        /// <summary>
        /// Stored apart from Width, so changing one never changes the other or raises the other's
        /// event.
        /// </summary>
        public Int64 WidthTrack
        {
            get { return this._pathway.WidthTrack; }
            set
            {
                // Setting 1200 when WidthTrack is already 1200 returns here, so the model is not
                // written and no event is raised.
                if (this.WidthTrack == value)
                    return;

                this._pathway.WidthTrack = value;
                this.OnPropertyChanged(this, "WidthTrack");
            }
        }

        public Int64 Width
        {
            get { return this._pathway.Width; }
            set
            {
                if (this.Width == value)
                    return;

                this._pathway.Width = value;
                this.OnPropertyChanged(this, "Width");
            }
        }

        public Int64 Height
        {
            get { return this._pathway.Height; }
            set
            {
                if (this.Height == value)
                    return;

                this._pathway.Height = value;
                this.OnPropertyChanged(this, "Height");
            }
        }

        public Int32 Count
        {
            get { return this._pathway.Count; }

            set
            {
                if (this.Count == value)
                    return;

                this._pathway.Count = value;
                this.OnPropertyChanged(this, "Count");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The instance argument is not used; the event's sender is always this object.
        /// </summary>
        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
