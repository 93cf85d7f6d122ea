namespace Zendetor.Models.Dictionary.Blister
{
    using System.Collections.ObjectModel;
    using Gardano.Models.Designer.Product;

    /// <summary>
    /// A blister pack: the pack product (with the count it adds) and the parts it replaces.
    /// </summary>
    public class BlisterModel
    {
        public BlisterModel()
        {
        }
        public ProductModel Product { get; set; }
        public ProductModelCollection Products { get; set; }
    }

    public class BlisterModelCollection : Collection<BlisterModel>
    {
        public BlisterModelCollection()
        {
        }
    }
}
