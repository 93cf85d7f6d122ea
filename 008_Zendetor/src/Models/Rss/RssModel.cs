namespace Zendetor.Models.Rss
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Zendetor.Models.Rss.News;

    /// <summary>
    /// The news sent by the remote service, newest first; kept in a file between starts.
    /// </summary>
    [XmlRoot(@"Rss")]
    [DataContract(Name = @"Rss", Namespace = @"http://zendetor/")]
    public class RssModel
    {
        public RssModel()
        {
        }
        [XmlArray(@"News")]
        [DataMember]
        public NewsModelCollection News { get; set; }
    }
}
