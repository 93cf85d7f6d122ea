/*
 * Extends the base assembly service for Zendetor projects and holds, in a nested static helper,
 * the rules that add accessory elements to a door's or a project's element list. These accessories
 * include seals, brushes, frame profiles, positioners and stoppers. Each helper reads sizes from
 * the door, its forms or project properties, derives a length or count, and appends a new
 * ProductViewModel. None of the helpers removes or merges existing elements, so calling one twice
 * adds its elements twice. Three of the four overrides call the base implementation.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Gardano;
using Gardano.Collections.ObjectModel;
using Gardano.ComponentModel;
using Gardano.Core;
using Gardano.Models;
using Gardano.Models.Project;
using Gardano.ViewModels;
using Gardano.ViewModels.Designer.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly;
using Zendetor.Business.Product;

namespace Zendetor.Core.Services
{
    public class AssemblyCore : Gardano.Core.Services.AssemblyCore
    {
        /// <summary>
        /// Passes the Zendetor project view model to the base service unchanged.
        /// </summary>
        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {
        }

        protected override void ProjectPreviewRaise(ProjectViewModel project)
        {
            base.ProjectPreviewRaise(project);

            var accessory = (Guid?)project.Project.Properties["Accressory"];
        }

        protected override void DoorPreviewRaise(DoorViewModel door)
        {
            base.DoorPreviewRaise(door);
        }

        /// <summary>
        /// Unlike the other overrides, this one does not call the base implementation; it checks
        /// project for null itself.
        /// </summary>
        protected override void ProjectPostviewRaise(ProjectViewModel project)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            var accessory = (Guid?)project.Project.Properties["Accressory"];
        }

        /// <summary>
        /// doors is checked before the base call, so a null argument never reaches the base class.
        /// </summary>
        protected override void DoorsPostviewRaise(IEnumerable<DoorViewModel> doors)
        {
            if (doors == null)
            {
                throw new ArgumentNullException("doors");
            }

            base.DoorsPostviewRaise(doors);

            var accessory = (Guid?)_project.Properties["Accressory"];
        }

        internal static class Product
        {
            /// <summary>
            /// Product ids of forms that Seal45Raise treats like Glass45 forms; filled once by the
            /// static constructor.
            /// </summary>
            private static Guid[] zendetorGlass;

            static Product()
            {
                zendetorGlass = new[]{
                    new Guid("00000002-00DD-0000-C371-37C9FAF9BB1F"), 
                    new Guid("00000002-00DD-0000-59BB-39A3F73F67C6"),	
                    new Guid("00000002-00DD-0000-CBF0-5E9ABF2C5832"),	
                    new Guid("00000002-00DD-0000-B56D-670D313A92CD"),	
                    new Guid("00000002-00DD-0000-27A2-8D05F8288339"),
                    new Guid("00000002-00DD-0000-111F-96776A36BDD4"),	
                    new Guid("00000002-00DD-0000-99D8-B3FCC01574A5"),	
                    new Guid("00000002-00DD-0000-8354-BC6F3223AE40"),	
                    new Guid("00000002-00DD-0000-F48A-E267F9119FAB")
                };
            }

            /// <summary>
            /// Adds two identical elements of the given product, both sized from the door height: a
            /// height of 2000 gives (2000 + 50) / 1000 = 2.05 each.
            /// </summary>
            internal static void BrushDoorStop(DoorViewModel door, Guid product)
            {
                var size = Gardano.Core.ProjectCore.DoorSize(door.Door);

                var element1 = new ProductViewModel()
                {
                    Product = product,
                    Size = (size.Height + 50) / new decimal(1000)
                };

                door.Elements.Add(element1);

                var element2 = new ProductViewModel()
                {
                    Product = product,
                    Size = (size.Height + 50) / new decimal(1000)
                };

                door.Elements.Add(element2);
            }

            /// <summary>
            /// Adds one element for each place where a door's track differs from the door before
            /// it. So tracks 1, 2, 1 give two elements, while one door, or all doors on one track,
            /// give none. Every element is sized from the first door's height, so the project needs
            /// at least one door.
            /// </summary>
            internal static void BrushAntiDust(ProjectViewModel project, Guid product)
            {
                var doors = project.Project.Doors;
                var tracks = 0;

                for (var i = 1; i < doors.Count; ++i)
                {
                    if (doors[i].Track != doors[i - 1].Track)
                    {
                        tracks++;
                    }
                }

                var size = Gardano.Core.ProjectCore.DoorSize(doors[0]);

                for (var i = 0; i < tracks; i++)
                {
                    var dust = new ProductViewModel()
                    {
                        Product = product,
                        Size = (size.Height + 50) / new decimal(1000)
                    };
                    project.Elements.Add(dust);
                }
            }

            /// <summary>
            /// Adds a Top and a Bottom profile, each only when set on the door model, with a length
            /// equal to the given width and no scaling; the cast requires door.Door to be a
            /// DoorModel.
            /// </summary>
            internal static void FrameRaiseHorizontal(DoorViewModel door, Gardano.Size size)
            {
                var model = (DoorModel)door.Door;

                if (model.Top != null)
                {

                    var element = new ProductViewModel()
                    {
                        Product = model.Top.Value,
                        Size = size.Width
                    };
                    door.Elements.Add(element);
                }

                if (model.Bottom != null)
                {

                    var element = new ProductViewModel()
                    {
                        Product = model.Bottom.Value,
                        Size = size.Width
                    };
                    door.Elements.Add(element);
                }
            }

            /// <summary>
            /// Same as the horizontal case, for Left and Right, using the height as length.
            /// </summary>
            internal static void FrameRaiseVertical(DoorViewModel door, Gardano.Size size)
            {
                var model = (DoorModel)door.Door;

                if (model.Left != null)
                {

                    var element = new ProductViewModel()
                    {
                        Product = model.Left.Value,
                        Size = size.Height
                    };
                    door.Elements.Add(element);
                }

                if (model.Right != null)
                {
                    var element = new ProductViewModel()
                    {
                        Product = model.Right.Value,
                        Size = size.Height
                    };
                    door.Elements.Add(element);
                }
            }

            /// <summary>
            /// The horizontal length is the door width minus the left and right thickness, while
            /// the height stays whole: width 900 with thicknesses 20 and 20 gives 860 for Top and
            /// Bottom.
            /// </summary>
            internal static void FrameRaise(DoorViewModel door)
            {
                var parent = Gardano.Core.ProjectCore.DoorSize(door.Door);
                var size = parent.Width - (door.Door.Thickness.Left + door.Door.Thickness.Right);

                FrameRaise(
                    door,
                    new Gardano.Size(
                        size,
                        parent.Height
                    )
                );
            }

            /// <summary>
            /// Horizontal profiles are added before vertical ones, which fixes their order in
            /// door.Elements.
            /// </summary>
            internal static void FrameRaise(DoorViewModel door, Gardano.Size size)
            {
                FrameRaiseHorizontal(door, size);
                FrameRaiseVertical(door, size);
            }

            /// <summary>
            /// Adds one Seal40 for each form parsed as Glass whose product is not listed in
            /// ProductHelper.Texture.Glasses. The circuit of the form's points plus 50 is divided
            /// by 1000 and passed to ToInteger, so a circuit of 3000 goes in as 3.05.
            /// </summary>
            internal static void Seal40Raise(DoorViewModel door)
            {
                foreach (var form in door.Door.Forms)
                {
                    var value = Gardano.Business.Product.ProductHelper.ParseForm(form.Product);

                    if (value == Form.Glass)
                    {
                        if (!ProductHelper.Texture.Glasses.Any(action => action == form.Product))
                        {
                            decimal circuit = Gardano.Points.Circuit(form.Points);
                            var size = Gardano.Math.ToInteger((circuit + 50) / new decimal(1000));

                            var element = new ProductViewModel()
                            {
                                Product = ProductHelper.Accessory.Seal40,
                                Size = size
                            };

                            door.Elements.Add(element);
                        }
                    }
                }
            }

            internal static void Seal45Raise(DoorViewModel door)
            {
                foreach (var form in door.Door.Forms)
                {
                    var value = Gardano.Business.Product.ProductHelper.ParseForm(form.Product);

                    // A form qualifies when it is parsed as Glass45 or its product id is in
                    // zendetorGlass; every other form is skipped.
                    if (value != Form.Glass45)
                    {
                        if (zendetorGlass.All(action => action != form.Product))
                        {
                            continue;
                        }
                    }

                    // The length follows the same rule as in Seal40Raise.
                    decimal circuit = Gardano.Points.Circuit(form.Points);

                    var size = Gardano.Math.ToInteger((circuit + 50) / new decimal(1000));
                    var element = new ProductViewModel()
                    {
                        Product = ProductHelper.Accessory.Seal45,
                        Size = size
                    };

                    door.Elements.Add(element);
                }
            }

            /// <summary>
            /// Properties["Count"] must hold a boxed int, since the unboxing cast accepts no other
            /// numeric type. The size is two per unit less two: 3 gives 4, 1 gives 0 and 0 gives
            /// -2.
            /// </summary>
            internal static void PositionerRaise(ProjectViewModel project)
            {
                var count = (int)project.Project.Properties["Count"];

                var element = new ProductViewModel()
                {
                    Product = ProductHelper.Accessory.Positioner,
                    Size = (count * 2 - 2)
                };

                project.Elements.Add(element);
            }

            /// <summary>
            /// Same count rule as PositionerRaise, applied to the Stoper product.
            /// </summary>
            internal static void StoperRaise(ProjectViewModel project)
            {
                var count = (int)project.Project.Properties["Count"];

                var element = new ProductViewModel()
                {
                    Product = ProductHelper.Accessory.Stoper,
                    Size = (count * 2 - 2)
                };

                project.Elements.Add(element);
            }


            /// <summary>
            /// Both Glass and Glass45 forms get a ClinToGlass element, sized as the circuit divided
            /// by 200 through ToInteger, so a circuit of 4000 gives 20.
            /// </summary>
            internal static void ClinToGlassRaise(DoorViewModel door)
            {
                foreach (var form in door.Door.Forms)
                {
                    var value = Gardano.Business.Product.ProductHelper.ParseForm(form.Product);

                    if (value != Form.Glass45)
                    {
                        if (value != Form.Glass)
                        {
                            continue;
                        }
                    }

                    decimal circuit = Gardano.Points.Circuit(form.Points);

                    var size = Gardano.Math.ToInteger(circuit / new decimal(200));

                    var element = new ProductViewModel()
                    {
                        Product = ProductHelper.Accessory.ClinToGlass,
                        Size = size
                    };

                    door.Elements.Add(element);
                }
            }

            /// <summary>
            /// Chooses the glued 48per40 brush for BrushDoorStop; the next method does the same
            /// with the unglued 145per40 brush.
            /// </summary>
            internal static void BrushDoorStopWithGlue48per40Raise(DoorViewModel door)
            {

                BrushDoorStop(door, ProductHelper.Accessory.BrushDoorStopWithGlue48per40);

            }

            internal static void BrushDoorStopWithoutGlue145per40Raise(DoorViewModel door)
            {
                BrushDoorStop(door, ProductHelper.Accessory.BrushDoorStopWithoutGlue145per40);
            }
        }
    }
}
