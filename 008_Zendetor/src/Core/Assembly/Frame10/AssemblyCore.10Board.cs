/*
 * Fills the project and door previews for the 10-frame assemblies on top of the base core. The
 * project gets a top and a bottom track sized to its width, a rubber finishing piece and the
 * positioner, but no stopper, unlike the Board18 core. Each door gets the frame, two seals, a
 * brush door stop, two bottom carriages and four tappings. The guiding carriages are added by the
 * LineFala and LinePolo subclasses.
 */
using Gardano.ViewModels.Designer.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly.Primitives;
using Zendetor.Business.Product;

namespace Zendetor.Core.Assembly.Frame10
{

    /// <summary>
    /// Ядро сборки профиля
    /// </summary>
    public class AssemblyCore : Services.AssemblyCore
    {
        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {


        }

        protected override void ProjectPreviewRaise(ProjectViewModel project)
        {
            base.ProjectPreviewRaise(project);

            // The Width property has to hold a boxed long for this unboxing cast to succeed.
            var length = (long)project.Project.Properties["Width"];
            var perimetreElement = new ProductViewModel { Product = ProductHelper.Group.TopTrackSimple, Size = length};
          
            project.Elements.Add(perimetreElement);

            var bottomFrameElement = new ProductViewModel { Product = ProductHelper.Group.BottomTrackSimple, Size = length };
            project.Elements.Add(bottomFrameElement);

            
            // The width is divided by 1000 as a decimal, so a width of 1800 gives 1.8.
            var rubberFinishingElement = new ProductViewModel { Product = ProductHelper.Accessory.RubberFinishingBottomTrack, Size = length / (decimal)1000 };
            project.Elements.Add(rubberFinishingElement);

            Product.PositionerRaise(project);
        }


        protected override void DoorPreviewRaise(DoorViewModel door)
        {
            base.DoorPreviewRaise(door);

            Product.FrameRaise(door);
            Product.Seal40Raise(door);
            Product.Seal45Raise(door);
            Product.BrushDoorStopWithoutGlue145per40Raise(door);

            var bottomCarriage = new ProductViewModel { Product = ProductHelper.Accessory.BottomCarriageSimple10, Size = 2 };
            door.Elements.Add(bottomCarriage);

            var tapping63=new ProductViewModel { Product = ProductHelper.Accessory.Tapping63per32, Size = 4 };
            door.Elements.Add(tapping63);

        }
    }
}
