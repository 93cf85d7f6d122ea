/*
 * Builds the bill of products for the drawing editor. Raise collects every element on the
 * project's assembly pages and turns profiles into whole stock bars, accessories into counts and
 * textures into areas. Entries for the same product are merged, then passed through three
 * overridable hooks. The result fills two collections, one for pricing and one for shopping, with
 * codes, names and prices from the product dictionary.
 */
namespace Gardano.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Gardano.Business.Color;
    using Gardano.Business.Product;
    using Gardano.Models;
    using Gardano.Models.Designer.Product;
    using Gardano.Models.Dictionary;
    using Gardano.Models.Dictionary.Product;
    using Gardano.ViewModels.Designer.Assembly;
    using Gardano.ViewModels.Designer.Product;
    using Gardano.ViewModels.Designer.Project;
    using ProductModel = Gardano.Models.Designer.Product.ProductModel;
    using ProductViewModel = Gardano.ViewModels.Designer.Assembly.ProductViewModel;
    using ProductModelCollection = Gardano.Models.Designer.Product.ProductModelCollection;
    using ProductViewModelCollection = Gardano.ViewModels.Designer.Product.ProductViewModelCollection;

    /// <summary>
    /// Предоставляет механизмы построения описание изделия при редактирование в чертежном редакторе.
    /// </summary>
    public class ProductCore
    {
        #region Fields

        /// <summary>
        /// Производимый проект.
        /// </summary>
        protected readonly ProjectViewModel _project;

        #endregion

        #region Ctors

        /// <summary>
        /// Инициализирует экземпляр
        /// </summary>
        /// <param name="project">Производимый проект</param>
        public ProductCore(ProjectViewModel project)
        {
            // The project is required because Raise reads its Assembly and Properties on every
            // call.
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            this._project = project;

            // Both collections are created once; Raise clears and refills these same instances
            // rather than replacing them.
            this.ToPricing = new ProductViewModelCollection();
            this.ToShopping = new ProductViewModelCollection();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Изделия для расчета стоимости.
        /// </summary>
        public ProductViewModelCollection ToPricing { get; protected set; }

        /// <summary>
        /// Изделия для закупки.
        /// </summary>
        public ProductViewModelCollection ToShopping { get; protected set; }

        #endregion

        #region Public

        /// <summary>
        /// Для переодического пересчет расчета.
        /// </summary>
        public void Raise()
        {
            ProductModelCollection products = new ProductModelCollection();
            var list = this._project.Assembly;
            // With no assembly or no pages, Raise returns before clearing ToPricing and
            // ToShopping, so they keep their previous contents.
            if (list == null) return;
            if (list.Pages == null) return;

            IEnumerable<ProductViewModel> elements = list.Pages.SelectMany(action => action.Elements);

            // A missing Color property gives color 0, so Profile then matches only stock with no
            // color or with color 0.
            var color = this._project.Properties["Color"] == null ? (byte)0 : ColorHelper.Parse((short)this._project.Properties["Color"]);
            // The three sources are lazy iterators; Profile opens its DataCore only when the loop
            // below starts enumerating.
            var productsCollection = Profile(elements, color).Concat(Accessory(elements)).Concat(Texture(elements));

            foreach (var product in productsCollection)
            {
                // Merging by Product means products holds at most one entry per product, so
                // SingleOrDefault finds zero or one match.
                ProductModel item = products.SingleOrDefault(action => action.Product == product.Product);
                if (item == null)
                {
                    products.Add(product);
                }
                else
                {
                    // Duplicates add their Count to the first entry, so two separate 6000 mm bars
                    // of one product become a single entry with Count 2.
                    item.Count += product.Count;
                }
            }

            // PreviewRaise runs once on the merged list, before it is split for pricing and
            // shopping.
            products = this.PreviewRaise(products);

            // Each hook gets its own Clone of the list, so pricing and shopping can be
            // post-processed separately.
            ProductModelCollection productsForPricing = (ProductModelCollection)products.Clone();
            ProductModelCollection productsForShopping = (ProductModelCollection)products.Clone();

            this.ToPricing.Clear();
            this.ToShopping.Clear();

            // The hook results are copied into new view models holding only Product and Count; the
            // other fields are filled below.
            foreach (var sender in this.PostviewRaisePricing(productsForPricing).Select(action => new Gardano.ViewModels.Designer.Product.ProductViewModel { Product = action.Product, Count = action.Count }))
            {
                this.ToPricing.Add(sender);
            }

            foreach (var sender in this.PostviewRaiseShopping(productsForShopping).Select(action => new Gardano.ViewModels.Designer.Product.ProductViewModel { Product = action.Product, Count = action.Count }))
            {
                this.ToShopping.Add(sender);
            }

            using (DataCore data = DataCore.Current)
            {
                foreach (var product in this.ToPricing.Concat(this.ToShopping))
                {
                    Gardano.Models.Dictionary.ProductModel dataProduct = data.ProductGet(product.Product);
                    // Products absent from the dictionary keep their entries but get no code, name
                    // or prices.
                    if (dataProduct != null)
                    {
                        product.Code = dataProduct.Code;
                        product.CodeUser = dataProduct.CodeUser;
                        product.Name = dataProduct.Name;
                        product.Purchase = dataProduct.PricePurchase;
                        product.Selling = dataProduct.PriceSelling;
                    }
                }
            }
        }

        #endregion

        #region Protected

        /// <summary>
        /// Предварительный расчет расчета учёта.
        /// </summary>
        /// <param name="products">Коллекция изделий и параметров производства.</param>
        /// <returns>Коллекция изделий и параметров производства.</returns>
        protected virtual ProductModelCollection PreviewRaise(ProductModelCollection products)
        {
            // The base hook only checks for null and returns the same collection; subclasses
            // override it to change the list.
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            return products;
        }

        /// <summary>
        /// Постобработка расчета.
        /// </summary>
        /// <param name="products">Коллекция изделий и параметров производства.</param>
        /// <returns>Коллекция изделий и параметров производства.</returns>
        protected virtual ProductModelCollection PostviewRaisePricing(ProductModelCollection products)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            return products;
        }

        /// <summary>
        /// Постобработка расчета.
        /// </summary>
        /// <param name="products">Коллекция изделий и параметров производства.</param>
        /// <returns>Коллекция изделий и параметров производства.</returns>
        protected virtual ProductModelCollection PostviewRaiseShopping(ProductModelCollection products)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            return products;
        }

        #endregion

        #region Private

        /// <summary>
        /// Each accessory element gives one entry whose Count is its Size converted to decimal.
        /// </summary>
        private static IEnumerable<ProductModel> Accessory(IEnumerable<ProductViewModel> elements)
        {
            foreach (var element in elements.Where(action => action.Product.ParseProduct() == Product.Accessory))
            {
                yield return new ProductModel { Product = element.Product, Count = Convert.ToDecimal(element.Size) };
            }
        }

        /// <summary>
        /// Each texture element gives its area in square metres; elements whose Size is not a Size
        /// give no entry.
        /// </summary>
        private static IEnumerable<ProductModel> Texture(IEnumerable<ProductViewModel> elements)
        {
            foreach (var element in elements.Where(action => action.Product.ParseProduct() == Product.Texture))
            {
                decimal area = 0;
                if (element.Size is Size)
                {
                    // For example, a 1500 by 2000 mm texture gives 3,000,000 / 1,000,000 = 3.00
                    // after rounding to two decimals.
                    var size = (Size)element.Size;
                    //Размеры в мм
                    area = (decimal)(size.Width * size.Height) / 1000000;
                    yield return new ProductModel { Product = element.Product, Count = decimal.Round(area, 2) };
                }
            }
        }

        /// <summary>
        /// Turns profile pieces into whole stock bars, filling each bar with pieces in ascending
        /// length order until the next piece no longer fits any stock length.
        /// </summary>
        private static IEnumerable<ProductModel> Profile(IEnumerable<ProductViewModel> elements, byte color)
        {
            ProfileModelCollection profiles = new ProfileModelCollection();

            using (DataCore data = DataCore.Current)
            {
                // The dictionary's profile stock list replaces the empty collection created above.
                profiles = data.ProductProfileGetArray();
            }

            // Profile elements are grouped by product with Distinct, so each product is cut once
            // even if many elements share it.
            foreach (var group in elements.Where(action => action.Product.ParseProduct() == Product.Profile).Select(action => new GroupModel { Group = action.Product, Name = action.Name }).Distinct())
            {
                // Stock lengths for this product, limited to colorless stock or stock matching the
                // project color, shortest first.
                IOrderedEnumerable<ProfileModel> material = profiles.Where(action => action.Group.Group == group.Group).Where(action => action.Color == null || action.Color.Value == color).OrderBy(action => action.Length);
                int? currentlength = null;
                // Pieces of this product sorted by length; Size holds the piece length as an
                // integer.
                IOrderedEnumerable<ProductViewModel> items = elements.Where(action => action.Product == group.Group).OrderBy(action => Convert.ToInt32(action.Size));
                foreach (var length in items.Select(action => Convert.ToInt32(action.Size)))
                {
                    // lower is the shortest stock that holds this piece alone; null means the
                    // piece is longer than every stock length.
                    ProfileModel lower = material.FirstOrDefault(action => action.Length >= length);
                    if (lower == null)
                    {
                        // With stock 3000 and 6000, a 7500 piece takes a 6000 bar, leaving 1500,
                        // then a 3000 bar, leaving -1500, which ends the loop.
                        int longlength = length;

                        //Resolve incomming
                        while (longlength > 0)
                        {
                            // Prefers the longest stock not longer than what remains; when even
                            // the shortest stock is longer, the shortest that covers it is taken.
                            ProfileModel longer = material.LastOrDefault(action => action.Length <= longlength);
                            if (longer == null)
                            {
                                // If the group has no stock at all, First throws
                                // InvalidOperationException.
                                longer = material.First(action => action.Length >= longlength);
                            }

                            yield return new ProductModel { Product = longer.Product, Count = 1 };
                            longlength = longlength - longer.Length;
                        }
                    }
                    else
                    {
                        // currentlength is the total length of the pieces placed on the bar being
                        // filled.
                        if (currentlength == null)
                        {
                            currentlength = length;
                        }
                        else
                        {
                            // Checks whether any stock length can hold the current bar plus this
                            // piece.
                            ProfileModel next = material.FirstOrDefault(action => action.Length >= currentlength.Value + length);
                            if (next == null)
                            {
                                // The filled bar is closed with the shortest stock that holds it,
                                // and this piece starts a new bar.
                                next = material.First(action => action.Length >= currentlength.Value);
                                yield return new ProductModel { Product = next.Product, Count = 1 };

                                currentlength = length;
                            }
                            else
                            {
                                currentlength += length;
                            }
                        }
                    }
                }

                // Example with stock 3000 and 6000 and pieces 2000, 2500, 4000: the first two
                // share one bar (4500), the third closes it as a 6000 bar, and this final step
                // emits a second 6000 bar for 4000.
                if (currentlength != null)
                {
                    ProfileModel next = material.First(action => action.Length >= currentlength.Value);
                    yield return new ProductModel { Product = next.Product, Count = 1 };
                }
            }
        }

        #endregion
    }
}
