/*
 * Wraps a FoldingModel so its sizes, count and side can be bound. Each model-backed setter
 * compares the new value with the model's current one, writes it into the model only if it
 * differs, and then raises PropertyChanged with the property's name. CanSide is different: it
 * lives only in this view model, starts as true and is never written to the model.
 */
using System;
using System.ComponentModel;
using static Gardano.Models.Project.ProjectModel;
using Gardano.Models;

namespace Gardano.ViewModels.Designer.Property.Property
{
    public class FoldingViewModel : INotifyPropertyChanged
    {
        #region Démarcheur.

        /// <summary>
        /// All model-backed properties read and write this instance directly; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly FoldingModel _folding;

        #endregion

        #region Événement.

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check when there are no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Constructeur.

        public FoldingViewModel(FoldingModel folding)
        {
            // Rejecting null here means no accessor has to guard against a missing model.
            if (folding == null)
                throw new ArgumentNullException("folding");

            this._folding = folding;
        }

        #endregion

        #region Propriété.

        public long Width
        {
            get { return this._folding.Width; }
            set
            {
                if (this.Width == value)
                    return;

                this._folding.Width = value;
                this.OnPropertyChanged(this, "Width");
            }
        }

        public long Height
        {
            get { return this._folding.Height; }
            set
            {
                if (this.Height == value)
                    return;

                this._folding.Height = value;
                this.OnPropertyChanged(this, "Height");
            }
        }

        public int Count
        {
            get { return this._folding.Count; }

            set
            {
                if (this.Count == value)
                    return;

                this._folding.Count = value;
                this.OnPropertyChanged(this, "Count");
            }
        }


        /// <summary>
        /// Nullable, so null is a valid value. The lifted comparison treats null and null as equal,
        /// so assigning null while Side is already null raises nothing.
        /// </summary>
        public Side? Side
        {
            get { return this._folding.Side; }

            set
            {
                if (this.Side == value)
                    return;

                this._folding.Side = value;
                this.OnPropertyChanged(this, "Side");
            }
        }

        /// <summary>
        /// Held only here and not stored in the model, so it is lost when this view model is
        /// recreated; it defaults to true.
        /// </summary>
        private bool _canSide = true;

        public bool CanSide
        {
            get { return this._canSide; }

            set
            {
                if (this.CanSide == value)
                    return;

                this._canSide = value;
                this.OnPropertyChanged(this, "CanSide");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The instance argument is ignored; the sender is always this object.
        /// </summary>
        protected virtual void OnPropertyChanged(
           Object instance, String property)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
