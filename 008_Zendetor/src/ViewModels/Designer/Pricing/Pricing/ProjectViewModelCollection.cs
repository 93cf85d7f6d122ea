/*
 * Observable list of pricing ProjectViewModel items that notifies bound views of changes.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Designer.Pricing.Pricing
{
    public class ProjectViewModelCollection : ObservableCollection<ProjectViewModel>
    {
    }
}
