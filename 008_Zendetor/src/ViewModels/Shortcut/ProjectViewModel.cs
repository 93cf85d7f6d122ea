/*
 * Abstract named view model wrapping a System.Type fixed at construction; both the constructor and
 * the explicit conversion back to Type throw ArgumentNullException on null input.
 */
using System;

namespace Zendetor.ViewModels.Shortcut
{
    public abstract class ProjectViewModel : NameViewModel
    {
        protected Type _type;
        static ProjectViewModel()
        {
        }
        public static explicit operator Type(ProjectViewModel viewmodel)
        {
            if (viewmodel == null) { throw new ArgumentNullException("viewmodel"); }
            return viewmodel._type;
        }

        public ProjectViewModel(Type type)
            : base()
        {
            if (type == null) { throw new ArgumentNullException("type"); }
            _type = type;
        }
    }
}
