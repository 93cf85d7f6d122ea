/*
 * Observable list of ClientViewModel items that notifies bound views of changes.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Designer.Pricing.Pricing.Project
{
    public class ClientViewModelCollection : ObservableCollection<ClientViewModel>
    {
    }
}
