/*
 * A data contract for the registration form. Its ten string members have the same names as the
 * matching LicenseModel fields. No DataMember sets a Name, so the property names are the names
 * used on the wire.
 */
namespace Zendetor.Models.Register
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The registration form sent to the remote service.
    /// </summary>
    [DataContract(Name = @"Register", Namespace = @"http://zendetor/")]
    public class RegisterModel
    {
        /// <summary>
        /// Without Order values, the data contract serializer writes the members in alphabetical
        /// order, not in the order declared here.
        /// </summary>
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public String Corporation { get; set; }
        [DataMember]
        public String Tax { get; set; }
        [DataMember]
        public String Street { get; set; }
        [DataMember]
        public String NoBuilding { get; set; }
        [DataMember]
        public String NoApartment { get; set; }
        [DataMember]
        public String City { get; set; }
        [DataMember]
        public String Postcode { get; set; }
        [DataMember]
        public String Phone { get; set; }
        [DataMember]
        public String Email { get; set; }
    }
}
