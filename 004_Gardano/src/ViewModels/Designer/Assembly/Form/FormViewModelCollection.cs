/*
 * Observable list of outline form wrappers that reports adds and removes to bound views.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly.Form
{
    public class FormViewModelCollection : ObservableCollection<FormViewModel>
    {
    }
}
