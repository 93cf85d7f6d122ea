namespace Zendetor.Services
{
    using System.ServiceModel;
    using Zendetor.License;
    using Zendetor.Models.Pricelist;
    using Zendetor.Models.Register;
    using Zendetor.Models.Rss;

    /// <summary>
    /// The maker's service: price-list updates, licence registration and news.
    /// </summary>
    [ServiceContract(Namespace = @"http://zendetor/")]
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
