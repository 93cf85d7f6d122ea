/*
 * Each property carries the registry value name it is bound to, so those strings, not the property
 * names, identify the stored values.
 */
namespace Zendetor.Models.Register
{
    using System;
    using Gardano.ComponentModel;
    using Zendetor.License;

    /// <summary>
    /// The licence kept in the registry: the first start (Activation), the number once registered,
    /// and the registration form.
    /// </summary>
    public class LicenseModel
    {
        public LicenseModel()
        {
        }
        /// <summary>
        /// Activation is nullable, so a missing first-start date can be told apart from a stored
        /// one.
        /// </summary>
        [RegisterColumnBinder(@"Activation")]
        public DateTime? Activation { get; set; }
        /// <summary>
        /// License is held as a LicenseNumber rather than as text; LicenseNumberConverter turns it
        /// to and from its string form.
        /// </summary>
        [RegisterColumnBinder(@"License")]
        public LicenseNumber License { get; set; }
        /// <summary>
        /// The fields from Name down to Email match the properties of RegisterModel one for one.
        /// </summary>
        [RegisterColumnBinder(@"Name")]
        public String Name { get; set; }
        [RegisterColumnBinder(@"Corporation")]
        public String Corporation { get; set; }
        [RegisterColumnBinder(@"Tax")]
        public String Tax { get; set; }
        [RegisterColumnBinder(@"Street")]
        public String Street { get; set; }
        [RegisterColumnBinder(@"NoBuilding")]
        public String NoBuilding { get; set; }
        [RegisterColumnBinder(@"NoApartment")]
        public String NoApartment { get; set; }
        [RegisterColumnBinder(@"City")]
        public String City { get; set; }
        [RegisterColumnBinder(@"Postcode")]
        public String Postcode { get; set; }
        [RegisterColumnBinder(@"Phone")]
        public String Phone { get; set; }
        [RegisterColumnBinder(@"Email")]
        public String Email { get; set; }
    }
}
