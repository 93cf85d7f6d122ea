/*
 * Plain list of product form entries; unlike the observable lists, it raises no change notices.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class FormViewModelCollection : Collection<FormViewModel>
    {
    }
}
