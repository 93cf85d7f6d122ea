/*
 * Observable list of price view models, which PriceExecute places into the catalog's Details.
 */
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Dictionary.Price
{
    public class PriceViewModelCollection : ObservableCollection<PriceViewModel>
    {
    }
}
