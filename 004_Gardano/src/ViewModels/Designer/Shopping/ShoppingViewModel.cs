using System;
using Gardano.ViewModels.Designer.Shopping;
using Framework.Core;
using System.ComponentModel;

namespace Gardano.ViewModels.Designer.Shopping
{
    /// <summary>
    /// Cette classe spécifie la vue-modèle du volet.
    /// </summary>
    public class ShoppingViewModel : INotifyPropertyChanged
    {
        #region Membre.

        /// <summary>
        /// Cette propriété spécifie un tableau de la vue-modèle des pages.
        /// </summary>
        private Shopping.PageViewModel[] _pages;

        #endregion

        #region Constructeur.

        /// <summary>
        /// Pages stays null until it is assigned.
        /// </summary>
        public ShoppingViewModel()
            : base()
        {
            ;
        }

        #endregion

        #region Événement.

        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        #endregion

        #region Propriété.

        /// <summary>
        /// Cette propriété spécifie un tableau de la vue-modèle des pages.
        /// </summary>        
        public Shopping.PageViewModel[] Pages
        {
            get { return this._pages; }
            set
            {
                // Compares references only. Assigning a different array holding the same pages
                // still raises Pages, while changing an element in place raises nothing.
                if (this.Pages == value)
                    return;

                this._pages = value;
                this.OnPropertyChanged("Pages");
            }
        }

        #endregion

        #region Propagation.

        /// <summary>
        /// Raises one event per name, in the order given.
        /// </summary>
        protected virtual void OnPropertyChanged(params String[] properties)
        {
            foreach (String index in properties)
                this.PropertyChanged(this, new PropertyChangedEventArgs(index));
        }

        #endregion
    }
}
