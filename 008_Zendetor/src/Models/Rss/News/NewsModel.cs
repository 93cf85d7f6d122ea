/*
 * Describes one news item for both the XML serializer and the data contract serializer, using
 * matching element names. A collection type gives a list of items its contract and item names.
 */
namespace Zendetor.Models.Rss.News
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// One news item.
    /// </summary>
    [XmlType(@"News")]
    [DataContract(Name = @"News", Namespace = @"http://zendetor/")]
    public class NewsModel
    {
        public NewsModel()
        {
        }
        [XmlElement(@"Title")]
        [DataMember]
        public String Title { get; set; }
        [XmlElement(@"Description")]
        [DataMember]
        public String Description { get; set; }
        /// <summary>
        /// Date is a non-nullable DateTime, so an item read without a date holds DateTime.MinValue.
        /// </summary>
        [XmlElement(@"Date")]
        [DataMember]
        public DateTime Date { get; set; }
    }

    [CollectionDataContract(Name = @"ArrayOfNews", Namespace = @"http://zendetor/", ItemName = @"News")]
    public class NewsModelCollection : Collection<NewsModel>
    {
        public NewsModelCollection()
        {
        }
    }
}
