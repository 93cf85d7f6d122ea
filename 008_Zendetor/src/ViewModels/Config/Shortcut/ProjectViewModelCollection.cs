namespace Zendetor.ViewModels.Config.Shortcut
{
    /// <summary>
    /// Has no members yet; the constructor takes no arguments and does nothing.
    /// </summary>
    public class ProjectViewModelCollection
    {
        public ProjectViewModelCollection()
        {
        }
    }
}
