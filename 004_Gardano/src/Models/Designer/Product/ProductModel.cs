/*
 * A product Guid paired with a decimal quantity, and a list of them; cloning the list clones every
 * entry, so the copy shares no ProductModel with the original.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Designer.Product
{
    public class ProductModel : ICloneable
    {
        public ProductModel() { }

        public Guid Product { get; set; }

        public Decimal Count { get; set; }

        public Object Clone()
        {
            // Both values are value types, so the copy is fully independent.
            return new ProductModel() { Product = this.Product, Count = this.Count };
        }
    }

    public class ProductModelCollection : Collection<ProductModel>, ICloneable
    {
        public ProductModelCollection() { }

        public Object Clone()
        {
            ProductModelCollection collection = new ProductModelCollection();
            foreach (ProductModel action in this)
                collection.Add((ProductModel)action.Clone());

            return collection;
        }
    }
}
