/*
 * Read-only view of a distributor record. Each of the six properties reads the wrapped
 * DistributorModel at call time, so later changes to the model show through. The constructor
 * refuses a null model, and there are no setters, so the view cannot change the record.
 */
using Zendetor.Models.Configuration.Distributor;
using System;

namespace Zendetor.ViewModels.Designer.Pricing.Pricing.Project
{
    public class DistributorViewModel
    {
        #region Models

        private DistributorModel _distributor;
        #endregion

        public DistributorViewModel(DistributorModel distributor)
        {
            if (distributor == null)
                throw new ArgumentNullException("distributor");

            this._distributor = distributor;
        }

        public string Name
        {
            get { return _distributor.Name; }
        }

        public string Corporation
        {
            get { return _distributor.Corporation; }
        }

        public string Street
        {
            get { return _distributor.Street; }
        }

        public string City
        {
            get { return _distributor.City; }
        }

        public string Postcode
        {
            get { return _distributor.Postcode; }
        }

        public string Phone
        {
            get { return _distributor.Phone; }
        }
    }
}
