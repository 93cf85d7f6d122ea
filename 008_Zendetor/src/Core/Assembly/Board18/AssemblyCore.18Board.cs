/*
 * Appends the parts shared by the 18-board assemblies to the previews the base core builds.
 * ProjectPreviewRaise adds a top and a bottom track sized to the project width, a rubber finishing
 * piece, and the positioner and stopper. DoorPreviewRaise adds the frame, a left and a right
 * guiding carriage and two bottom carriages. Each override runs the base step first, and the
 * LineFiesta, LineFocus, LineFocusII and LineLibra cores extend DoorPreviewRaise with a brush door
 * stop.
 */
using Gardano.ViewModels.Designer.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly.Primitives;
using Zendetor.Business.Product;
using Zendetor.Core.Services;

namespace Zendetor.Core.Assembly.Board18
{

    /// <summary>
    /// Ядро сборки профиля
    /// </summary>
    public abstract class AssemblyCore : Services.AssemblyCore
    {
        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {


        }

        protected override void ProjectPreviewRaise(ProjectViewModel project)
        {
            base.ProjectPreviewRaise(project);

            // Width must be stored as a boxed long, because unboxing to long fails for any other
            // boxed type.
            var length = (long)project.Project.Properties["Width"];
            var perimetreElement = new ProductViewModel { Product = ProductHelper.Group.TopTrackSimple, Size = length };

            project.Elements.Add(perimetreElement);

            var bottomFrameElement = new ProductViewModel { Product = ProductHelper.Group.BottomTrackSimple, Size = length };
            project.Elements.Add(bottomFrameElement);

            // The size is the width over 1000 as a decimal, so a width of 2400 gives a Size of
            // 2.4.
            var rubberFinishingElement = new ProductViewModel { Product = ProductHelper.Accessory.RubberFinishingBottomTrack, Size = length/(decimal)1000 };
            project.Elements.Add(rubberFinishingElement);

            Product.PositionerRaise(project);
            Product.StoperRaise(project);
        }

        protected override void DoorPreviewRaise(DoorViewModel door)
        {
            base.DoorPreviewRaise(door);

            Product.FrameRaise(door);

            var rightGuide=new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple18BoardLeft, Size = 1};
			door.Elements.Add(rightGuide);

            var leftGuide=new ProductViewModel { Product = ProductHelper.Accessory.GuidingCarriageSimple18BoardRight, Size = 1};
            door.Elements.Add(leftGuide);

            var bottomCarriage = new ProductViewModel { Product = ProductHelper.Accessory.BottomCarriageSimple18Board, Size = 2};
            door.Elements.Add(bottomCarriage);

        }
    }
}
