namespace Zendetor.Models.Configuration.Distributor
{
    using System;
    using Gardano.ComponentModel;

    /// <summary>
    /// The distributor's details printed on the price sheet, kept in the registry. The value names
    /// carry a prefix, since every settings model shares one registry key.
    /// </summary>
    public class DistributorModel
    {
        public DistributorModel()
        {
        }
        [RegisterColumnBinder(@"DistributorName")]
        public String Name { get; set; }
        [RegisterColumnBinder(@"DistributorCorporation")]
        public String Corporation { get; set; }
        [RegisterColumnBinder(@"DistributorStreet")]
        public String Street { get; set; }
        [RegisterColumnBinder(@"DistributorCity")]
        public String City { get; set; }
        [RegisterColumnBinder(@"DistributorPostcode")]
        public String Postcode { get; set; }
        [RegisterColumnBinder(@"DistributorPhone")]
        public String Phone { get; set; }
    }
}
