/*
 * Pairs a parent project view model with its child products for one page of the panel. Both values
 * are set only at construction and exposed read-only.
 */
using Gardano.ViewModels.Designer.Product;
using Gardano.ViewModels.Designer.Project;

namespace Gardano.ViewModels.Designer.Shopping.Shopping
{
    /// <summary>
    /// Cette classe spécifie la vue-modèle du volet pour un projet parent et ses produits enfants.
    /// </summary>
    public class PageViewModel
    {
        #region Démarcheur.

        private readonly ProjectViewModel _project;

        /// <summary>
        /// Kept as the fallback when construction rejects its arguments, so Products is not null if
        /// this instance is used.
        /// </summary>
        private readonly ProductViewModelCollection _products = new ProductViewModelCollection();

        #endregion

        #region Constructeur.

        public PageViewModel(ProjectViewModel project, ProductViewModelCollection products)
        {
            // The pair is taken only if both are non-null. If either is null, both are dropped:
            // Project stays null and Products keeps the empty collection.
            if (products != null && project != null)
            {
                this._products = products;
                this._project = project;
            }
        }

        #endregion

        #region Propriété.

        public ProjectViewModel Project
        {
            get { return this._project; }
        }

        public ProductViewModelCollection Products
        {
            get { return this._products; }
        }

        #endregion
    }
}
