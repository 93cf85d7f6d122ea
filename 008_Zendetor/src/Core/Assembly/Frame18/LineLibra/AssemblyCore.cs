/*
 * Builds the parts list for a Frame18 Libra preview. When the project preview is raised, it adds a
 * top track and a bottom track, both sized to the project width, and a rubber finishing strip,
 * then passes the project to Product.PositionerRaise. When a door preview is raised, it adds the
 * frame and a brush strip through Product helpers, then a fixed set of carriages and tapping
 * items, and calls Product.ClinToGlassRaise last. Both overrides call the base version before they
 * append their own elements.
 */
using System.Windows;

using Zendetor.Core.Services;
using Gardano;
using Gardano.Core;
using Gardano.Data;
using Gardano.Business.Color;
using Zendetor.Business.Product;
using Gardano.ViewModels;
using Gardano.ViewModels.Designer.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly;
using Zendetor.ViewModels.Designer.Project;
using Gardano.Windows.Input;



namespace Zendetor.Core.Assembly.Frame18.LineLibra
{
    public class AssemblyCore : Zendetor.Core.Services.AssemblyCore
    {
        #region Routines

        #region public

        /// <summary>
        /// Hands the designer project straight to the base class and keeps no state of its own.
        /// </summary>
        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {

        }

        #endregion

        #region protected

        protected override void ProjectPreviewRaise(Gardano.ViewModels.Designer.Assembly.Assembly.ProjectViewModel project)
        {
            base.ProjectPreviewRaise(project);



            // The stored value must be a boxed long, or the unboxing cast throws
            // InvalidCastException. It is read through the parameter's Project, not through the
            // _project field that the Galaxy and Inter cores use.
            long width = (long)project.Project.Properties["Width"];

            ProductViewModel trackTop = new ProductViewModel()
            {
                Product = ProductHelper.Group.TopTrackSimple,
                Size = width
            };

            project.Elements.Add(trackTop);


            ProductViewModel trackBottom = new ProductViewModel()
            {
                Product = ProductHelper.Group.BottomTrackSimple,
                Size = width
            };

            project.Elements.Add(trackBottom);

            // The rubber strip's size is the width divided by 1000 in decimal arithmetic, so a
            // width of 2400 gives 2.4 rather than 2400.
            ProductViewModel rubberFinishingBottomTrack = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.RubberFinishingBottomTrack,
                Size = (decimal)width / 1000
            };

            project.Elements.Add(rubberFinishingBottomTrack);

            // This runs only after all three track elements are in the list.
            Product.PositionerRaise(project);

        }

        protected override void DoorPreviewRaise(Gardano.ViewModels.Designer.Assembly.Assembly.DoorViewModel door)
        {
            base.DoorPreviewRaise(door);

            Product.FrameRaise(door);

            Product.BrushDoorStopWithoutGlue145per40Raise(door);

            // The door quantities below are fixed and do not depend on door size: one left guiding
            // carriage, one right guiding carriage, two bottom carriages and four tapping items.
            ProductViewModel guidingCarriageSimple18FrameLeft = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.GuidingCarriageSimple18FrameLeft,
                Size = 1
            };

            door.Elements.Add(guidingCarriageSimple18FrameLeft);

            ProductViewModel guidingCarriageSimple18FrameRight = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.GuidingCarriageSimple18FrameRight,
                Size = 1
            };

            door.Elements.Add(guidingCarriageSimple18FrameRight);



            ProductViewModel bottomCarriageSimple10 = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.BottomCarriageSimple10,
                Size = 2
            };

            door.Elements.Add(bottomCarriageSimple10);


            ProductViewModel tapping63per32 = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.Tapping63per32,
                Size = 4
            };

            door.Elements.Add(tapping63per32);

            // Called last, after every fixed accessory has been added to the door.
            Product.ClinToGlassRaise(door);

        }

        #endregion

        #endregion


    }
}
