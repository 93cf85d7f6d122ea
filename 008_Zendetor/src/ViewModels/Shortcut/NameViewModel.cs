/*
 * Base view model carrying one settable Name, null until assigned.
 */
using System.ComponentModel.DataAnnotations;

namespace Zendetor.ViewModels.Shortcut
{
    public class NameViewModel
    {
        public NameViewModel()
        {
        }

        public string Name { get; set; }
    }
}
