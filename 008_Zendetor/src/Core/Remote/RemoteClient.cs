/*
 * Forwards the price list, registration and news calls to the remote service over a WCF channel
 * whose endpoint comes from configuration.
 */
using System.ServiceModel;
using Zendetor.Models.Pricelist;
using Zendetor.Models.Register;
using Zendetor.Models.Rss;
using Zendetor.License;

namespace Zendetor.Core.Remote
{
    using System.ServiceModel;
    using Zendetor.Models.Pricelist;
    using Zendetor.Models.Register;
    using Zendetor.Models.Rss;
    using Zendetor.License;
    using Zendetor.Services;

    public class RemoteClient : ClientBase<IRemoteService>, IRemoteService
    {
        /// <summary>
        /// Uses the default configured endpoint for IRemoteService; WCF throws if that choice is
        /// ambiguous or missing.
        /// </summary>
        public RemoteClient()
        {
        }
        public RemoteClient(string endpointName)
            : base(endpointName)
        {
        }
        public ProductModelCollection Pricelist(int last)
        {
            return base.Channel.Pricelist(last);
        }
        public LicenseNumber Register(RegisterModel model)
        {
             return base.Channel.Register(model);
        }
        public RssModel Rss()
        {
            return base.Channel.Rss();
        }
    }
}
