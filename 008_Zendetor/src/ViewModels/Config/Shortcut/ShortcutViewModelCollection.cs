/*
 * Observable list of ShortcutViewModel items that notifies bound views of changes.
 */
using Zendetor.ViewModels.Designer.Project;
using System.Collections.ObjectModel;

namespace Zendetor.ViewModels.Config.Shortcut
{
    public class ShortcutViewModelCollection : ObservableCollection<ShortcutViewModel>
    {
    }
}
