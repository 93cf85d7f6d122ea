/*
 * Loads products by identifier once at construction and presents them as one unit for price
 * editing: the group name comes from the first product, and the selling price reads as the average
 * over all products and writes one value to each. Only setting the price raises change
 * notification.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Gardano.Models.Dictionary;
using Zendetor.Core;
using Gardano.Core;

namespace Zendetor.ViewModels.Dictionary.Price
{
    public class PriceViewModel : INotifyPropertyChanged
    {
        private ProductModelCollection products;

        /// <summary>
        /// Hands out the view model's own collection reference, so edits made through it reach the
        /// same products.
        /// </summary>
        public static explicit operator ProductModelCollection(PriceViewModel viewmodel)
        {
            if (viewmodel == null) throw new ArgumentNullException("viewmodel");

            return viewmodel.products;
        }

        #region Constructor

        public PriceViewModel(Guid[] products)
        {
            if (products == null) throw new ArgumentNullException("products");

            InitializeProducts(products);
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Starts with an empty delegate so OnPropertyChanged can raise the event without a null
        /// check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        #endregion // INotifyPropertyChanged

        #region Properties

        // Свойства продуктов

        /// <summary>
        /// Возвращает наименование группы выбранных продуктов
        /// </summary>
        public String Name
        {
            get
            {
                var product = products.FirstOrDefault();

                // With no products loaded, the name is an empty string.
                return product == null ? String.Empty : product.Group.Name;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Возвращает или задает продажную цену выбранных продуктов
        /// </summary>
        public Decimal? PriceSelling
        {
            // Average over nullable decimals skips null prices: 10, 20 and null give 15, while no
            // products or only nulls give null.
            get { return products.Average(action => action.PriceSelling); }
            set
            {
                foreach (var product in products) product.PriceSelling = value;

                OnPropertyChanged("PriceSelling");
            }
        }

        #endregion

        #region Auxiliary Function

        protected virtual void OnPropertyChanged(String name = null)
        {
            var args = new PropertyChangedEventArgs(name);
            PropertyChanged(this, args);
        }

        private void InitializeProducts(Guid[] identity)
        {
            products = new ProductModelCollection();
            // The data context is disposed once every identifier has been looked up.
            using (var data = (Zendetor.Core.DataCore)Gardano.Core.DataCore.Current)
                foreach (var product in identity.Select(action => data.ProductGet(action))) products.Add(product);
        }

        #endregion // Auxiliary Function
    }
}
