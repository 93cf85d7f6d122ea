namespace Zendetor.ViewModels.Shortcut
{
    /// <summary>
    /// A group of product lines (the part of a line's display name before the slash) with the
    /// lines of a shortcut screen.
    /// </summary>
    public abstract class GroupViewModel<TProjects> : NameViewModel
        where TProjects : new()
    {
        private readonly TProjects _projects = new TProjects();

        public TProjects Projects
        {
            get { return _projects; }
        }
    }
}
