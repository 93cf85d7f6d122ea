/*
 * Holds the settings of a texture: an orientation, a product identifier and a fixed collection of
 * path forms. The orientation and product setters raise PropertyChanged only when the value
 * changes. The forms collection is always the same instance, so callers change its contents rather
 * than replacing it.
 */
using System;
using System.ComponentModel;
using Gardano.Models;

namespace Gardano.ViewModels.Designer.Texture
{
    public class TextureViewModel : INotifyPropertyChanged
    {
        #region Membre.

        /// <summary>
        /// Defaults to Horizontal until a different value is assigned.
        /// </summary>
        private Orientation _orientation = Orientation.Horizontal;

        /// <summary>
        /// Readonly and exposed through a getter only, so the same collection object lasts as long
        /// as this view model.
        /// </summary>
        private readonly Texture.PathCollection _forms = new Texture.PathCollection();

        /// <summary>
        /// Guid.Empty is the starting value, so Product reads as empty until a non-empty Guid is
        /// assigned.
        /// </summary>
        private Guid _product = Guid.Empty;

        #endregion

        #region Constructeur.

        public TextureViewModel()
            : base()
        {
            ;
        }

        #endregion

        #region Evénement.

        /// <summary>
        /// An empty default handler lets the event be raised without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Propriété.

        public Orientation Orientation
        {
            get { return this._orientation; }
            set
            {
                // Equal values return early; assigning Horizontal while already Horizontal raises
                // nothing.
                if (this.Orientation == value)
                    return;

                this._orientation = value;
                this.OnPropertyChanged(this, "Orientation");
            }
        }

        public Texture.PathCollection Forms
        {
            get { return this._forms; }
        }

        public Guid Product
        {
            get { return this._product; }
            set
            {
                if (this.Product == value)
                    return;

                this._product = value;
                this.OnPropertyChanged(this, "Product");
            }
        }

        #endregion

        #region Propagateur.

        /// <summary>
        /// The params array lets one call announce several names, each raised as a separate event.
        /// The instance argument is not used.
        /// </summary>
        protected virtual void OnPropertyChanged(
            Object instance, params String[] properties)
        {
            foreach (String index in properties)
                this.PropertyChanged(this, new PropertyChangedEventArgs(index));
        }

        #endregion
    }
}
