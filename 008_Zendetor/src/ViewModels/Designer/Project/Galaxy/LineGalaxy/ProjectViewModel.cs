using System.Xml.Serialization;
using Zendetor.Business.Product;
using Zendetor.Models.Designer.Property;
using Zendetor.ComponentModel;
using Zendetor.Core;
using Zendetor.Core.Project;
using Zendetor.Resources.Designer.Project;

namespace Zendetor.ViewModels.Designer.Project.Galaxy.LineGalaxy
{
    /// <summary>
    /// The designer of the line Galaxy / LineGalaxy: doors on a pathway track.
    /// </summary>
    [DisplayName("LineGalaxy", typeof(LineResource))]
    public class ProjectViewModel : Zendetor.ViewModels.Designer.Project.ProjectViewModel
    {
        /// <summary>
        /// A new project of the line.
        /// </summary>
        public ProjectViewModel()
            : this(new ProjectModel())
        {
        }

        /// <summary>
        /// An opened project of the line.
        /// </summary>
        public ProjectViewModel(ProjectModel project)
            : base(project)
        {
        }

        protected override void InitializeService(Gardano.Models.Project.ProjectModel project)
        {
            _service = new PathwayCore((ProjectModel)project, new Zendetor.Core.Description.Galaxy.LineGalaxy.Definition());
        }

        protected override void InitializeSummary()
        {
            var blisters = ((PathwayCore)_service).DictionaryBlisters();
            InitializeSummary(new ProductCore(this, blisters), new Zendetor.Core.Assembly.Galaxy.LineGalaxy.AssemblyCore(this));
        }
    }

    /// <summary>
    /// A project of the line Galaxy / LineGalaxy.
    /// </summary>
    [XmlType("Galaxy.LineGalaxy", Namespace = "http://visual/")]
    public class ProjectModel : Zendetor.Models.Project.ProjectModel
    {
        public ProjectModel()
        {
            Properties = PathwayProperties(
                new TrackGalaxyModel { Track = ProductHelper.Group.TopTrackGalaxyToCeiling },
                new MaskingGalaxyModel());
        }
    }
}
