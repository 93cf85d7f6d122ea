/*
 * Observable list of the element-side project wrappers, empty or filled from a sequence, reporting
 * adds and removes to bindings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    public class ProjectViewModelCollection : ObservableCollection<ProjectViewModel>
    {
        public ProjectViewModelCollection() : base()
        {
        }

        public ProjectViewModelCollection(IEnumerable<ProjectViewModel> list) : base(list)
        {
        }
    }
}
