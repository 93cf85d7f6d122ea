/*
 * Gives the XML shape of a client's contact data: a Client element with Name, Street, City,
 * Postcode and Phone children, plus a collection of clients written under ArrayOfClient.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Zendetor.Models.Client
{
    using System;
    using System.Collections.ObjectModel;
    using System.Security.Cryptography;
    using System.Xml.Serialization;

    [XmlRoot(@"Client")]
    public class ClientModel
    {
        public ClientModel()
        {
        }
        /// <summary>
        /// Each property maps to a child element of the same name; XmlSerializer leaves out
        /// properties that are null.
        /// </summary>
        [XmlElement(@"Name")]
        public String Name
        {
            get;
            set;
        }
        [XmlElement(@"Street")]
        public String Street
        {
            get;
            set;
        }
        [XmlElement(@"City")]
        public String City
        {
            get;
            set;
        }
        [XmlElement(@"Postcode")]
        public String Postcode
        {
            get;
            set;
        }
        [XmlElement(@"Phone")]
        public String Phone
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Only the collection's root element name is set here.
    /// </summary>
    [XmlRoot(@"ArrayOfClient")]
    public class ClientModelCollection : Collection<ClientModel>
    {
        public ClientModelCollection()
        {
        }
    }
}
