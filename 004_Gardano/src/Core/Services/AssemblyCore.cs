/*
 * Builds the pages of the assembly list for a designer project: one page for the project itself
 * and one for each door. Raise first fills every page through the Raise and PreviewRaise steps,
 * then runs the per-page post-view hook and names each element through a DataCore instance. It
 * then calls the hook for all doors together and finally stores the pages on the project. In this
 * base class only the door pages get elements: one per form, with its size and weight, and one per
 * profile, with its cut length. The project and post-view hooks are empty and are left for
 * subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardano.Collections.Specialized;
using Gardano.Models;
using DoorViewModel = Gardano.ViewModels.Designer.Assembly.Assembly.DoorViewModel;

namespace Gardano.Core.Services
{
    public class AssemblyCore
    {
        public AssemblyCore(ViewModels.Designer.Project.ProjectViewModel project)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }
            this._project = project;
        }

        /// <summary>
        /// Метод вычисления списка изделий
        /// </summary>
        public void Raise()
        {
            // Index 0 holds the project page and index i + 1 holds door i, so the array has one
            // slot more than there are doors.
            var pages = new ViewModels.Designer.Assembly.Assembly.Primitives.ElementsViewModel[this._project.Doors.Count +1];

            var project = new ViewModels.Designer.Assembly.Assembly.ProjectViewModel(this._project)
            {
                No = 1
            };
            this.ProjectRaise(project);

            pages[0] = project;

            for (int i = 0; i < this._project.Doors.Count; ++i)
            {

                var door = new DoorViewModel(this._project.Doors[i])
                {
                    No = i + 1 + pages[0].No
                };
                this.DoorRaise(door);

                pages[i+1] = door;
            }

            // Post-view hooks and naming run only after every page exists, so a hook can rely on
            // all pages being filled.
            for (int i = 0; i < pages.Length; ++i)
            {
                if (i == 0)
                {
                    this.ProjectPostviewRaise((ViewModels.Designer.Assembly.Assembly.ProjectViewModel)pages[i]);
                }
                else
                {
                    this.DoorPostviewRaise((DoorViewModel)pages[i]);
                }

                // Each page opens its own DataCore and disposes it as soon as its elements are
                // named.
                using (var access = DataCore.Current)
                {
                    foreach (var product in pages[i].Elements)
                    {
                        product.Name = access.NameGet(product.Product);
                    }
                }
            }

            // OfType passes only the door pages to the hook for all doors.
            this.DoorsPostviewRaise(pages.OfType<DoorViewModel>());

            // The pages are assigned last, so the project sees them only once they are complete
            // and named.
            this._project.Assembly.Pages = pages;
        }

        protected readonly ViewModels.Designer.Project.ProjectViewModel _project;

        protected void ProjectRaise(ViewModels.Designer.Assembly.Assembly.ProjectViewModel project)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            // Clearing first keeps a repeated Raise from adding the same elements twice.
            project.Elements.Clear();

            this.ProjectPreviewRaise(project);
        }

        protected void DoorRaise(DoorViewModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }

            // As for the project page, old elements are dropped before the door's forms and
            // profiles are added again.
            door.Elements.Clear();

            this.DoorPreviewRaise(door);
        }

        protected virtual void ProjectPreviewRaise(ViewModels.Designer.Assembly.Assembly.ProjectViewModel project)
        {

        }

        protected virtual void DoorPreviewRaise(DoorViewModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }

            // Candidate weights for each form kind; the project's chosen weights later select one
            // from the list.
            var gilds = new[]
            {
                default(Weight),
                Weight.Plate16,
                Weight.Plate18,
                Weight.Plate18and16,
                Weight.Plate18to22,
                Weight.Plate18to40
            };
            var plate = new[]
            {
                Weight.Plate12
            };
            var glass = new[]
            {
                Weight.Glass40
            };
            var glass45 = new[]
            {
                Weight.Glass45
            };

            foreach (var form in door.Door.Forms)
            {
                var size = form.Points.Size();
                var action = new ViewModels.Designer.Assembly.FormViewModel
                {
                    Product = form.Product,
                    Form = form.Form
                };

                // A vertical form swaps the measured width and height, so points measuring 300 by
                // 700 give a size of 700 by 300; any other orientation leaves Size unset.
                if (form.Orientation == Orientation.Horizontal)
                {
                    action.Size = new Size(size.Width, size.Height);
                }
                else if (form.Orientation == Orientation.Vertical)
                {
                    action.Size = new Size(size.Height, size.Width);
                }

                var model = Business.Product.ProductHelper.ParseForm(form.Product);
                Weight[] weights;
                switch (model)
                {
                    case Form.Glass:
                        weights = glass;
                        break;
                    case Form.Glass45:
                        weights = glass45;
                        break;
                    case Form.Plate:
                        weights = gilds;
                        break;
                    case Form.Plate12:
                        weights = plate;
                        break;
                    default:
                        weights = new Weight[] { };
                        break;
                }

                // Exactly one candidate must be among the project's weights; none or several make
                // Single throw InvalidOperationException.
                action.Weight = weights.Single(actionA => this._project.Weights.Any(actionB => actionB == actionA));

                door.Elements.Add(action);
            }

            // pointA and pointB bound the inner area of the door; a 1000 by 2000 door with a
            // thickness of 20 on every side gives (20, 20) and (980, 1980).
            var doorSize = ProjectCore.DoorSize(door.Door);

            var border = door.Door.Thickness;
            var pointA = new Point(border.Left, door.Door.Thickness.Top);
            var pointB = new Point(doorSize.Width - door.Door.Thickness.Right, doorSize.Height - door.Door.Thickness.Bottom);

            foreach (var join in door.Door.Profiles)
            {
                var collection = new StraightCollection
                {
                    join.Section.ToStraight()
                };
                var size = join.Size;
                if (size.HasValue)
                {
                    // Only a sized profile whose line has both A and B nonzero gets two more
                    // lines, from PassTheLength with plus and minus the size.
                    if (collection[0].A != 0L)
                    {
                        if (collection[0].B != 0L)
                        {
                            collection.Add(collection[0].PassTheLength(join.Size.Value));
                            collection.Add(collection[0].PassTheLength(-join.Size.Value));
                        }
                    }
                }

                var points = new PointCollection();
                foreach (var line in collection)
                {
                    // Each line is crossed with the inner area, and only lines that give exactly
                    // two crossings add their points.
                    var crossings = line.RootPerAxis(new Point[]
                    {
                        pointA,
                        pointB
                    });
                    if (crossings.Count == 2)
                    {
                        foreach (var point in crossings)
                        {
                            points.Add(point);
                        }
                    }
                }
                // All pairs of the collected points are formed, including each point paired with
                // itself.
                var enumerable = from p1 in points
                                 from p2 in points
                                 select new Section(p1, p2);

                // The longest of those pairs is the profile's length; when no line crossed the
                // area the length stays 0.
                long length = 0L;
                if (points.Count != 0)
                {
                    length = enumerable.Max((Section action) => (long)action.Length());
                }
                // The length is passed through Gardano.Math.ToInteger before it is stored on the
                // element.
                length = Gardano.Math.ToInteger(length);

                var element = new ViewModels.Designer.Assembly.ProfilViewModel
                {
                    Size = length,
                    Product = join.Product,
                    Profil = join.Profil
                };
                door.Elements.Add(element);
            }
        }

        /// <summary>
        /// Empty in this class; subclasses can add project elements after all pages are built.
        /// </summary>
        protected virtual void ProjectPostviewRaise(ViewModels.Designer.Assembly.Assembly.ProjectViewModel project)
        {

        }

        /// <summary>
        /// Runs once per door page before that page's elements are named.
        /// </summary>
        protected virtual void DoorPostviewRaise(DoorViewModel door)
        {

        }

        /// <summary>
        /// Runs once, after every page has been named.
        /// </summary>
        protected virtual void DoorsPostviewRaise(IEnumerable<DoorViewModel> doors)
        {

        }
    }
}
