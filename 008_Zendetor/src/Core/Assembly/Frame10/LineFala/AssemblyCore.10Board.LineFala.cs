/*
 * Completes the 10-frame door preview with the GuidingCarriageSimple10Unsymetric pair: one Left
 * and one Right part with Size 1 each. The project preview and the other door parts come from
 * Frame10.AssemblyCore.
 */
namespace Zendetor.Core.Assembly.Frame10.LineFala
{
	using Gardano.ViewModels.Designer.Assembly;
	using Gardano.ViewModels.Designer.Assembly.Assembly;
	using Zendetor.Business.Product;

	public class AssemblyCore : Frame10.AssemblyCore
	{
		public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
			: base(project)
		{
		}

        protected override void DoorPreviewRaise(DoorViewModel door)
        {
            // The base parts are added first, so these two carriages end up last in door.Elements.
            base.DoorPreviewRaise(door);

            var rightGuide = new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple10UnsymetricLeft, Size = 1 };
            door.Elements.Add(rightGuide);

            var leftGuide = new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple10UnsymetricRight, Size = 1 };
            door.Elements.Add(leftGuide);
        }
	}
}
