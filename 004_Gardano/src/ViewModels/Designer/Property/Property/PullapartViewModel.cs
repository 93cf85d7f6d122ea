/*
 * Wraps a PullapartModel so its width, height and count can be bound. Each setter writes to the
 * model and raises PropertyChanged with the matching name, but only when the value actually
 * changes.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class PullapartViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        /// <summary>
        /// Every property reads and writes this model directly; it is fixed once construction is
        /// done.
        /// </summary>
        private readonly PullapartModel _pullapart;

        #endregion

        #region Événement.

        /// <summary>
        /// An empty default handler lets OnPropertyChanged raise the event without checking for
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.

        public PullapartViewModel(PullapartModel pullapart)
        {
            // Null is refused so that the accessors can use _pullapart without any checks.
            if (pullapart == null)
                throw new ArgumentNullException("pullapart");

            this._pullapart = pullapart;
        }

        #endregion

        #region Propriété.

        public Int64 Width
        {
            get { return this._pullapart.Width; }
            set
            {
                // Equal values return early; setting Width to 900 when it is already 900 changes
                // nothing and raises no event.
                if (this.Width == value)
                    return;

                this._pullapart.Width = value;
                this.OnPropertyChanged(this, "Width");
            }
        }

        public Int64 Height
        {
            get { return this._pullapart.Height; }
            set
            {
                if (this.Height == value)
                    return;

                this._pullapart.Height = value;
                this.OnPropertyChanged(this, "Height");
            }
        }

        public Int32 Count
        {
            get { return this._pullapart.Count; }

            set
            {
                if (this.Count == value)
                    return;

                this._pullapart.Count = value;
                this.OnPropertyChanged(this, "Count");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The instance parameter is ignored; the sender is always this object.
        /// </summary>
        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
