/*
 * Takes the Board18 door preview and appends the part from BrushDoorStopWithGlue48per40Raise;
 * nothing else about the project preview changes.
 */
namespace Zendetor.Core.Assembly.Board18.LineFocusII
{
    using Gardano.ViewModels.Designer.Assembly.Assembly;
    /// <summary>
    /// Ядро сборки профиля
    /// </summary>
    public class AssemblyCore : Board18.AssemblyCore
    {
        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {
        }

        protected override void DoorPreviewRaise(DoorViewModel door)
        {
            base.DoorPreviewRaise(door);

            // The stop is appended only after the base call has added the frame, guides and bottom
            // carriages.
            Product.BrushDoorStopWithGlue48per40Raise(door);
        }

    }
}
