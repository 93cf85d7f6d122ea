namespace Zendetor.Models.Pricelist
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// One entry of a price list: the product code, the suggested retail price and the version of
    /// the price list it comes from. Sent by the remote service and kept in a file until imported.
    /// </summary>
    [XmlType(@"Product")]
    [DataContract(Name = @"Product", Namespace = @"http://zendetor/")]
    public class ProductModel
    {
        public ProductModel()
        {
        }
        [XmlElement(@"Code")]
        [DataMember]
        public String Code { get; set; }
        [XmlElement(@"PriceSRP")]
        [DataMember]
        public Decimal PriceSRP { get; set; }
        [XmlElement(@"Pricelist")]
        [DataMember]
        public Int32 Pricelist { get; set; }
    }

    [XmlRoot(@"ArrayOfProduct")]
    [CollectionDataContract(Name = @"ArrayOfProduct", Namespace = @"http://zendetor/", ItemName = @"Product")]
    public class ProductModelCollection : Collection<ProductModel>
    {
        public ProductModelCollection()
        {
        }
    }
}
