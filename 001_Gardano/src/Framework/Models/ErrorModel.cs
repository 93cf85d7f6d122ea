/*
 * Error message with its member names for XML output; each name serializes as a separate Member
 * element.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Framework.Models
{
    public class ErrorModel
    {
        [XmlElement( "Message" )]
        public string Message { get; set; }

        [XmlElement( "Member" )]
        public string[] Members { get; set; }
    }

    public class ErrorModelCollection : Collection<ErrorModel>
    {
    }
}
