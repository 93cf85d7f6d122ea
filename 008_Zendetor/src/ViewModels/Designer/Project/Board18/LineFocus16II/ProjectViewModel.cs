using System.Xml.Serialization;
using Zendetor.ComponentModel;
using Zendetor.Core;
using Zendetor.Core.Project;
using Zendetor.Resources.Designer.Project;

namespace Zendetor.ViewModels.Designer.Project.Board18.LineFocus16II
{
    /// <summary>
    /// The designer of the line Board18 / LineFocus16II: sliding doors.
    /// </summary>
    [DisplayName("LineFocus16II", typeof(LineResource))]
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
            _service = new SlidingCore((ProjectModel)project, new Zendetor.Core.Description.Board18.LineFocus16II.Definition());
        }

        protected override void InitializeSummary()
        {
            var blisters = ((SlidingCore)_service).DictionaryBlisters();
            InitializeSummary(new ProductCore(this, blisters), new Zendetor.Core.Assembly.Board18.LineFocusII.AssemblyCore(this));
        }
    }

    /// <summary>
    /// A project of the line Board18 / LineFocus16II.
    /// </summary>
    [XmlType("Board18.LineFocus16II", Namespace = "http://visual/")]
    public class ProjectModel : Zendetor.Models.Project.ProjectModel
    {
        public ProjectModel()
        {
            Properties = SlidingProperties();
        }
    }
}
