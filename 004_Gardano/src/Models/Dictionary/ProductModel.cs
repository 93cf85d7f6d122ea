/*
 * A catalog product: its Guid, group, two codes, name, three optional prices and two optional
 * integer date fields, plus a collection of them.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary
{
    public class ProductModel
    {
        public ProductModel() { }

        public Guid Product { get; set; }

        public GroupModel Group { get; set; }

        public String Code { get; set; }

        public String CodeUser { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Each price is nullable, so a product can lack any one of them.
        /// </summary>
        public Decimal? PricePurchase { get; set; }

        public Decimal? PriceSelling { get; set; }

        public Decimal? PriceSuggested { get; set; }

        public Int32? DateVersion { get; set; }

        public Int32? DateUpdate { get; set; }
    }

    public class ProductModelCollection : Collection<ProductModel>
    {
        public ProductModelCollection() { }

        /// <summary>
        /// Wraps the given list; no copy is made.
        /// </summary>
        public ProductModelCollection(System.Collections.Generic.IList<ProductModel> list)
            : base(list) { }
    }
}
