/*
 * Observable list of pricing project wrappers that adds nothing to ObservableCollection, so
 * bindings get its add, remove and reset notifications; the second constructor copies the given
 * items in order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

using Gardano;
using Gardano.Models;

namespace Gardano.ViewModels.Designer.Pricing.Pricing
{
    public class ProjectViewModelCollection : ObservableCollection<ProjectViewModel>
    {
        public ProjectViewModelCollection()
        {
            ;
        }

        public ProjectViewModelCollection(IEnumerable<ProjectViewModel> list)
            : base(list)
        {
            ;
        }
    }
}
