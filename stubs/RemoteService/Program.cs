// Stand-in for the maker's remote service, which cannot be had here: a console program that hosts
// Zendetor.Services.IRemoteService over basicHttpBinding on 127.0.0.1. The port comes from
// App.config (appSettings "port") or the first argument. Price lists and news are read from the
// data files Data/Pricelist.xml and Data/News.xml; it is no licence server, so registration is
// always refused.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using Zendetor.License;
using Zendetor.Models.Pricelist;
using Zendetor.Models.Register;
using Zendetor.Models.Rss;
using Zendetor.Services;

namespace RemoteService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class RemoteService : IRemoteService
    {
        private static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(RemoteService).Assembly.Location), "Data");

        /// <summary>
        /// The price-list entries of versions newer than <paramref name="last"/>.
        /// </summary>
        public ProductModelCollection Pricelist(int last)
        {
            var result = new ProductModelCollection();
            foreach (var product in Read<ProductModelCollection>("Pricelist.xml").Where(action => action.Pricelist > last))
                result.Add(product);
            return result;
        }

        public LicenseNumber Register(RegisterModel model)
        {
            throw new FaultException("Registration refused: this stand-in is not a licence server.");
        }

        public RssModel Rss()
        {
            return Read<RssModel>("News.xml");
        }

        private static T Read<T>(string name)
        {
            using (var stream = File.OpenRead(Path.Combine(Data, name)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        /// <summary>
        /// Starts the service on 127.0.0.1 and the given port.
        /// </summary>
        public static ServiceHost Start(int port)
        {
            var host = new ServiceHost(typeof(RemoteService));
            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(IRemoteService), binding, "http://127.0.0.1:" + port + "/RemoteService");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["port"]);
            using (ServiceHost host = Start(port))
            {
                Console.WriteLine("Remote service stand-in on http://127.0.0.1:{0}/RemoteService; Enter stops it.", port);
                Console.ReadLine();
                host.Close();
            }
        }
    }
}
