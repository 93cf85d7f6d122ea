/*
 * Plain list of profile product entries; it gives bindings no change notices.
 */
using System.Collections.ObjectModel;

namespace Gardano.ViewModels.Designer.Assembly
{
    public class ProfilViewModelCollection : Collection<ProfilViewModel>
    {
    }
}
