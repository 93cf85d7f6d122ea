/*
 * Completes the 10-frame door preview with the GuidingCarriageSimple10Symetric pair: one Left and
 * one Right part with Size 1 each. Everything else comes from Frame10.AssemblyCore.
 */
namespace Zendetor.Core.Assembly.Frame10.LinePolo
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
            // The frame, seals, brush stop, bottom carriages and tappings are added before these
            // carriages are appended.
            base.DoorPreviewRaise(door);

            var rightGuide = new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple10SymetricLeft, Size = 1 };
            door.Elements.Add(rightGuide);

            var leftGuide = new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple10SymetricRight, Size = 1 };
            door.Elements.Add(leftGuide);
        }
	}
}
