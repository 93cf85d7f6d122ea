namespace Zendetor.Services
{
    using System.ServiceModel;
    using Zendetor.License;
    using Zendetor.Models.Pricelist;
    using Zendetor.Models.Register;
    using Zendetor.Models.Rss;

    /// <summary>
    /// The maker's service: price-list updates, licence registration and news. Its configuration
    /// name carries the assembly, so that App.config names it as a type on every runtime.
    /// </summary>
    [ServiceContract(Namespace = @"http://zendetor/", ConfigurationName = @"Zendetor.Services.IRemoteService, Zendetor")]
    public interface IRemoteService
    {
        /// <summary>
        /// The price-list entries of versions newer than <paramref name="last"/>.
        /// </summary>
        [OperationContract]
        ProductModelCollection Pricelist(int last);

        [OperationContract]
        LicenseNumber Register(RegisterModel model);

        [OperationContract]
        RssModel Rss();
    }
}
