/*
 * Opens a short-lived RemoteClient for each call, on the endpoint named after the current
 * language, and returns the service's answer. LicenseCore uses Register, PricelistCore uses
 * Pricelist and RssCore uses Rss. Each client is disposed when its call returns.
 */
using System.ServiceModel;
using System.Windows;
using System.Windows.Resources;
using Gardano.Helper;
using Zendetor.Helper;
using Zendetor.Models.Pricelist;
using Zendetor.Models.Register;
using Zendetor.Models.Rss;
using Framework;

namespace Zendetor.Core
{
    using System.ServiceModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Resources;
    using Framework;
    using Gardano.Helper;
    using Zendetor.Core.Remote;
    using Zendetor.License;
    using Zendetor.Models.Pricelist;
    using Zendetor.Models.Register;
    using Zendetor.Models.Rss;

    internal static class RemoteCore
    {
        static RemoteCore()
        {
        }
        private static string EndpointName
        {
            get
            {
                string language = Thread.CurrentThread
                    .With(x => x.CurrentCulture)
                    .With(x => x.TwoLetterISOLanguageName);
                // This gives "pl" under Polish, and "en" only when the language can't be read. The
                // name is used as is, with no second lookup, so configuration must define an
                // endpoint under that name.
                return language ?? @"en";
            }
        }

        internal static LicenseNumber Register(RegisterModel model)
        {
            LicenseNumber number;
            using (RemoteClient remote = new RemoteClient(RemoteCore.EndpointName))
            {
                number = remote.Register(model);
            }
            return number;
        }
        internal static ProductModelCollection Pricelist(int? last)
        {
            // Calling Details also stamps the activation date on first use and saves the license
            // record; the model itself is not sent.
            LicenseModel license = LicenseCore.Details();
            ProductModelCollection collection;

            using (RemoteClient client = new RemoteClient(RemoteCore.EndpointName))
            {
                // A null last is sent as 0.
                collection = client.Pricelist(last ?? 0);
            }
            return collection;
        }
        internal static RssModel Rss()
        {
            using (RemoteClient client = new RemoteClient(RemoteCore.EndpointName))
            {
                return client.Rss();
            }
        }
    }
}
