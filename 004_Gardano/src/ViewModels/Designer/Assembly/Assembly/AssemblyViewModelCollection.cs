using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly.Assembly
{
    /// <summary>
    /// Класс предназначен для упорядочения элементов типа <see cref="AssemblyViewModel"/>.
    /// </summary>
    public class AssemblyViewModelCollection : ObservableCollection<AssemblyViewModel>
    {
    }
}
