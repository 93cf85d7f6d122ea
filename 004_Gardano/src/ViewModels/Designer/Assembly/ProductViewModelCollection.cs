/*
 * Plain list of product entries; it can also hold form and profile entries, since they derive from
 * it.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class ProductViewModelCollection : Collection<ProductViewModel>
    {
    }
}
