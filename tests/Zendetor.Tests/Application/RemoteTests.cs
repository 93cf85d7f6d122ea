/*
 * Exercises the calls to the remote service and the licence state kept in settings, each inside a
 * Settings scope, adding a Database scope where prices are checked. The asserts match
 * RemoteService's answers: Register always throws FaultException, Rss returns News.xml, and
 * Pricelist returns the entries above the given version. Store writes a changed licence through
 * RegisterModelBinder, and later reads by LicenseCore and LicenseViewModel see it.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Gardano.ComponentModel;
using Zendetor.Communication;
using Zendetor.Core;
using Zendetor.Helper;
using Zendetor.License;
using Zendetor.Models.Register;
using Zendetor.ViewModels.Home.News;
using Zendetor.ViewModels.License;
using Zendetor.ViewModels.Menu;
using Xunit;

namespace Zendetor.Tests.Application
{
    [Collection("Program")]
    public class RemoteTests
    {
        private static readonly Guid Mirror = new Guid("00000002-0099-0000-d87d-c0495e13c7bf");
        private static readonly Guid Board = new Guid("00000002-00ee-0000-c58f-41acea3cdd74");

        /// <summary>
        /// A filled registration form with no licence number.
        /// </summary>
        private static LicenseModel Form()
        {
            return new LicenseModel
            {
                Name = "Jan", Corporation = "Szafy", Street = "Polna", NoBuilding = "1",
                City = "Kraków", Postcode = "30-001", Email = "jan@example.com"
            };
        }

        private static void Store(LicenseModel license)
        {
            new Zendetor.ComponentModel.RegisterModelBinder(typeof(LicenseModel)).Serialize(license);
        }

        [Fact]
        public void TheServerRefusesRegistrationAndTheLicenceStaysUnregistered()
        {
            using (new Settings())
            {
                // ThrowsAny also accepts subclasses of FaultException. The message matches the
                // refusal text of RemoteService.Register, and afterwards the licence number is
                // still Empty.
                var error = Assert.ThrowsAny<FaultException>(() => LicenseCore.Register(Form()));
                Assert.Contains("refused", error.Message);
                Assert.True(LicenseCore.Details().License == LicenseNumber.Empty);
            }
        }

        [Fact]
        public void ANumberWithAWrongSumIsRefusedBeforeAnyCall()
        {
            using (new Settings())
            {
                var license = Form();
                license.License = new LicenseNumber("AAAAA-AAAAA-AAAAA-AAAAA-AAAAA-AAAAA");
                // This number makes Register throw ArgumentNullException on the client. Stored as
                // the licence, the same number still stops the trial from expiring in the next
                // test.
                Assert.Throws<ArgumentNullException>(() => LicenseCore.Register(license));
            }
        }

        [Fact]
        public void TheTrialRunsFourteenDaysFromTheFirstStartUnlessANumberIsStored()
        {
            using (new Settings())
            {
                Assert.False(LicenseViewModel.IsExpired(new LicenseViewModel()));
                Assert.NotNull(LicenseCore.Details().Activation);

                var license = LicenseCore.Details();
                license.Activation = DateTime.Now.AddDays(-13);
                Store(license);
                Assert.False(LicenseViewModel.IsExpired(new LicenseViewModel()));

                // By these asserts, the trial limit lies after 13 and before 16 days from
                // Activation.
                license.Activation = DateTime.Now.AddDays(-16);
                Store(license);
                Assert.True(LicenseViewModel.IsExpired(new LicenseViewModel()));

                // A stored number makes the same 16-day-old activation count as not expired.
                license.License = new LicenseNumber("AAAAA-AAAAA-AAAAA-AAAAA-AAAAA-AAAAA");
                Store(license);
                Assert.False(LicenseViewModel.IsExpired(new LicenseViewModel()));
            }
        }

        [Fact]
        public void NewsAreFetchedForTheNextTimeAndThenShown()
        {
            // Without the cached Rss.xml, the first view model shows no item. It still fetches the
            // news, which the second view model then shows.
            File.Delete(DictionaryHelper.TempFile("Rss.xml").FullName);
            using (new Settings())
            {
                Assert.Null(new NewsViewModel().Item);
                Assert.Equal("Новый прайс-лист", new NewsViewModel().Item.Title);
            }
        }

        [Fact]
        public void AtStartTheNewerPriceListIsFetchedAndImportedTheTimeAfter()
        {
            // With the cached price list deleted, the first MenuViewModel downloads the newer list
            // into the temp file, and the second imports it.
            File.Delete(DictionaryHelper.TempFile("Pricelist.xml").FullName);
            using (var database = new Database())
            using (new Settings())
            {
                using (var core = new DataCore())
                {
                    var edited = core.ProductGet(Board);
                    edited.PriceSelling = 20m;
                    // Board's selling price is set to 20 by hand with DateUpdate 1. After the
                    // import it keeps 20, and only its suggested price changes, to 13.2.
                    edited.DateUpdate = 1;
                    core.ProductModify(new[] { edited });
                }
                database.Reload();

                new MenuViewModel();
                Assert.True(DictionaryHelper.TempFile("Pricelist.xml").Exists);
                new MenuViewModel();
                database.Reload();

                using (var core = new DataCore())
                {
                    Assert.Equal(2, core.PricelistVersionGet());
                    // Mirror, not edited, gets 41.5 as both selling and suggested price.
                    Assert.Equal(new decimal?[] { 41.5m, 41.5m }, new[] { core.ProductGet(Mirror).PriceSelling, core.ProductGet(Mirror).PriceSuggested });
                    Assert.Equal(new decimal?[] { 20m, 13.2m }, new[] { core.ProductGet(Board).PriceSelling, core.ProductGet(Board).PriceSuggested });
                }
            }
        }

        [Fact]
        public void EachRequestCarriesTheVersionAndAStoredLicence()
        {
            using (new Settings())
            {
                // BeforeSendRequest is called directly with no channel. It adds an HTTP request
                // property whose headers carry the program version and, once a number is stored,
                // the licence number.
                var inspector = new EnvBehavior.EnvMessageInspector();
                Message request = Message.CreateMessage(MessageVersion.Soap11, "Rss");
                inspector.BeforeSendRequest(ref request, null);
                var headers = ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers;
                Assert.Equal("1.0.0.0", headers["Compositor-Version"]);
                // With no number stored, the licence header is absent.
                Assert.Null(headers["Compositor-License"]);

                var license = LicenseCore.Details();
                license.License = new LicenseNumber("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE-FFFFF");
                Store(license);
                request = Message.CreateMessage(MessageVersion.Soap11, "Rss");
                inspector.BeforeSendRequest(ref request, null);
                headers = ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers;
                Assert.Equal("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE-FFFFF", headers["Compositor-License"]);
            }
        }
    }
}
