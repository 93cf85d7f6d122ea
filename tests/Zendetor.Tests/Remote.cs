using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Xunit;

namespace Zendetor.Tests
{
    /// <summary>
    /// The remote service stand-in, started once for the tests of the program on the local port
    /// that the tests' "en" endpoint names (App.config; not the program's, so a stand-in started by
    /// hand may run too).
    /// </summary>
    [CollectionDefinition("Program")]
    public sealed class Remote : IDisposable, ICollectionFixture<Remote>
    {
        private readonly ServiceHost _host;

        public Remote()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var endpoint = client.Endpoints.Cast<ChannelEndpointElement>().Single(action => action.Name == "en");
            _host = RemoteService.RemoteService.Start(endpoint.Address.Port);
        }

        public void Dispose()
        {
            _host.Close();
        }
    }
}
