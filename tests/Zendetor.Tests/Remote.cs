using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;

namespace Zendetor.Tests
{
    /// <summary>
    /// The remote service stand-in, started for a test on the local port that the tests' "en"
    /// endpoint names (App.config; not the program's, so a stand-in started by hand may run too).
    /// </summary>
    public sealed class Remote : IDisposable
    {
        private readonly ServiceHost _host;

        public Remote()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var endpoint = client.Endpoints.Cast<ChannelEndpointElement>().Single(action => action.Name == "en");
            _host = RemoteService.RemoteService.Start(endpoint.Address.Port);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
        }

        public void Dispose()
        {
            _host.Close();
        }
    }
}
