/*
 * Wraps a ColorModel so its Color value can be bound. Reads go straight to the model, and a write
 * updates the model and raises PropertyChanged only when the new value differs from the current
 * one.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class ColorViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        private readonly ColorModel _color;
        
        #endregion

        #region Événement.

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.
        public ColorViewModel(ColorModel color)
        {
            
            // A null model is rejected here, so the accessors can use _color without further
            // checks.
            if (color == null)
                throw new ArgumentNullException("color");

            this._color = color;
        }

        #endregion

        #region Propriété.

        public Int16 Color
        {
            get { return this._color.Color; }
            set
            {
                // Equal values are skipped: setting 3 when Color is already 3 leaves the model
                // untouched and raises no event.
                if (this.Color == value)
                    return;

                this._color.Color = value;
                this.OnPropertyChanged(this, "Color");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The instance argument is not used; the sender passed to the event is always this object.
        /// </summary>
        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
