/*
 * Wraps a SlidingModel so its width, height and count can be bound. A setter updates the model and
 * raises PropertyChanged with the property's name only when the new value differs from the model's
 * current one.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class SlidingViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        /// <summary>
        /// Every property reads and writes this model directly; it is set once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly SlidingModel _sliding;

        #endregion

        #region Événement.

        /// <summary>
        /// An empty default handler means the event can be raised without a null check when nothing
        /// listens.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.
        public SlidingViewModel(SlidingModel sliding)
        {           
            // Refusing null here keeps every accessor from dereferencing a missing model.
            if (sliding == null)
                throw new ArgumentNullException("sliding");

            this._sliding = sliding;
        }

        #endregion

        #region Propriété.

        public Int64 Width
        {
            get { return this._sliding.Width; }
            set
            {
                if (this.Width == value)
                    return;

                this._sliding.Width = value;
                this.OnPropertyChanged(this, "Width");
            }
        }

        public Int64 Height
        {
            get { return this._sliding.Height; }
            set
            {
                if (this.Height == value)
                    return;

                this._sliding.Height = value;
                this.OnPropertyChanged(this, "Height");
            }
        }

        public Int32 Count
        {
            get { return this._sliding.Count; }

            set
            {
                // Equal counts return early; setting 2 when Count is already 2 leaves the model
                // alone and raises nothing.
                if (this.Count == value)
                    return;

                this._sliding.Count = value;
                this.OnPropertyChanged(this, "Count");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The instance argument is unused; the sender passed on is always this object.
        /// </summary>
        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
