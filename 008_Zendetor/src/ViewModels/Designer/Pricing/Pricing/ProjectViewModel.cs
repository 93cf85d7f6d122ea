/*
 * Pricing page model for a designer project, built by the base from that project, with its client
 * and distributor view models set by the designer project's RaisePricing.
 */
using Zendetor.Models.Client;
using Zendetor.Models.Configuration.Distributor;
using Zendetor.ViewModels.Designer.Pricing.Pricing.Project;

namespace Zendetor.ViewModels.Designer.Pricing.Pricing
{
    public class ProjectViewModel : Gardano.ViewModels.Designer.Pricing.Pricing.ProjectViewModel
    {
        public ProjectViewModel(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {
        }

        public ClientViewModel Client { get; set; }
        public DistributorViewModel Distributor { get; set; }
    }
}
