/*
 * A settings-side project entry: the shortcut project view model plus a settable IsUsed flag.
 */
using System;

namespace Zendetor.ViewModels.Config.Shortcut
{
    public class ProjectViewModel : Zendetor.ViewModels.Shortcut.ProjectViewModel
    {
        public ProjectViewModel(Type type)
            : base(type)
        {
        }

        public bool IsUsed { get; set; }
    }
}
