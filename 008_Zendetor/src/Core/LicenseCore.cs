/*
 * Keeps the local license record, read and written through a RegisterModelBinder for LicenseModel,
 * and gets a license number from the remote service when the record has none. Details stamps the
 * first activation time and saves the record back on every read. Register checks an existing
 * number or fetches a new one, then saves the record.
 */
using System;
using Gardano.Models.Project;
using Zendetor.ComponentModel;
using Zendetor.Models.Register;
using System.ServiceModel;

namespace Zendetor.Core
{
    using System;
    using Gardano.ComponentModel;
    using Zendetor.ComponentModel;
    using Zendetor.License;
    using Zendetor.Models.Register;

    internal static class LicenseCore
    {
        private static readonly Gardano.ComponentModel.RegisterModelBinder _license;
        static LicenseCore()
        {
            LicenseCore._license = new Zendetor.ComponentModel.RegisterModelBinder(typeof(LicenseModel));
        }
        public static LicenseModel Details()
        {
            LicenseModel license = (LicenseModel)LicenseCore._license.Deserialize();

            // Only the first read sets Activation; later reads find it set and keep it, even
            // though the record is saved again.
            if (!license.Activation.HasValue)
                license.Activation = DateTime.Now;

            LicenseCore._license.Serialize(license);
            return license;
        }
        public static LicenseNumber Register(LicenseModel license)
        {
            if (license == null)
                throw new ArgumentNullException(@"license");

            //NOTE: sprawdź poprawność licencji
            if (license.License != LicenseNumber.Empty)
                if (!license.License.IsCorrect())
                    throw new ArgumentNullException(@"license::License");

            //NOTE: rejestracja
            if (license.License == LicenseNumber.Empty)
            {
                // Copies the contact and tax details into the request; the number the service
                // returns becomes the record's license.
                RegisterModel item = new RegisterModel()
                {
                    City = license.City,
                    Corporation = license.Corporation,
                    Email = license.Email,
                    Name = license.Name,
                    NoApartment = license.NoApartment,
                    NoBuilding = license.NoBuilding,
                    Phone = license.Phone,
                    Postcode = license.Postcode,
                    Street = license.Street,
                    Tax = license.Tax
                };
                license.License = RemoteCore.Register(item);
            }
            // Reached both for a checked existing number and for a newly fetched one, so the
            // record is saved in either case.
            LicenseCore._license.Serialize(license);
            return license.License;
        }
    }
}
