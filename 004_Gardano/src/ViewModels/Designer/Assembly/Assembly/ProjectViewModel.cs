/*
 * Wraps a designer project view model as an element, so a project can sit in lists typed for
 * elements.
 */
using System;
using Gardano.ViewModels.Designer.Project;
using Gardano.ViewModels.Designer.Assembly.Assembly.Primitives;

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    public class ProjectViewModel : ElementsViewModel
    {
        private readonly Gardano.ViewModels.Designer.Project.ProjectViewModel _project;

        public ProjectViewModel(Gardano.ViewModels.Designer.Project.ProjectViewModel project)
        {
            // A null project is refused here, and the readonly field is set only once, so Project
            // never returns null.
            if (project == null) {
                throw new ArgumentNullException("project");
            }
            _project = project;
        }

        public Gardano.ViewModels.Designer.Project.ProjectViewModel Project {
            get {return _project;}
        }
    }
}
