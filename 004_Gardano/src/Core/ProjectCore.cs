/*
 * Keeps one door project model and applies the editing rules for its doors, their panels (forms)
 * and their join profiles. Door sizes come from the project's Count, Width and Height properties:
 * DoorSizeProposalsPreRaise builds doors from them and runs the count, height and width checks,
 * and each failed check rewrites the property it checked. FormsPreRaise rebuilds a door's panels
 * from its cutting profiles. JoinsPreRaise picks a product for each profile and fits each
 * profile's line inside the door. Limits, defaults and overlaps come from Description, which a
 * derived class must assign before any member that reads it is called.
 */
using Gardano.Business.Product;
using Gardano.Business.Project;
using Gardano.Collections.Specialized;
using Gardano.Core.Math;
using Gardano.Core.Project.Primitive;
using Gardano.Models;
using Gardano.Models.Dictionary;
using Gardano.Models.Dictionary.Group;
using Gardano.Models.Error;
using Gardano.Models.Project;
using Gardano.Resources.Designer.Project;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Gardano.Core
{
    /// <summary>
    /// Members marked virtual or protected let a derived class change the door, panel and join
    /// rules while keeping the same call paths.
    /// </summary>
    public class ProjectCore
    {
        /// <summary>
        /// Backing field for Project; it is set once by the constructor, and DoorsPreRaise replaces
        /// the contents of its Doors collection.
        /// </summary>
        protected ProjectModel _project;

        /// <summary>
        /// Reads the color array from DataCore.Current, and the using block disposes that context
        /// once the array has been read.
        /// </summary>
        public ColorModelCollection ColorDictionaryPreGet()
        {
            using (DataCore datacontext = DataCore.Current)
            {
                return datacontext.ColorGetArray();
            }
        }

        public byte[] ColorsDefinitionAvailable()
        {
            return Description.ColorsAvailable;
        }

        public bool ColorDefinitionUseRAL()
        {
            return Description.UseRAL;
        }

        public bool ColorDefinitionUseWood()
        {
            return Description.UseWood;
        }

        /// <summary>
        /// A null project is rejected here, so every later use of _project can assume it is set.
        /// </summary>
        public ProjectCore(ProjectModel project)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }
            Project = project;
        }

        /// <summary>
        /// The setter accepts a value only while no project is stored, so the model is fixed for
        /// the life of this instance.
        /// </summary>
        protected ProjectModel Project
        {
            get
            {
                return _project;
            }
            set
            {
                if (Project != null)
                {
                    throw new InvalidOperationException();
                }
                _project = value;
            }
        }

        /// <summary>
        /// Holds every limit, default and overlap used below; it stays unset until a derived class
        /// assigns it, and the constructor does not call InitializeDescription.
        /// </summary>
        protected Definition Description { get; set; }

        protected virtual void InitializeDescription()
        {
        }

        /// <summary>
        /// Returns the width and height of the box that encloses every point of every form of the
        /// door, taken from the minimum and maximum coordinates. For example, x values from 100 to
        /// 1100 and y values from 0 to 2000 give Size(1000, 2000). A door with no points makes LINQ
        /// Min throw InvalidOperationException.
        /// </summary>
        public static Size DoorSize(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            IEnumerable<Point> points = from action in door.Forms
                                        from match in action.Points
                                        select match;
            long xa = points.Min(match => match.X);
            long ya = points.Min(match => match.Y);
            long xb = points.Max(match => match.X);
            long yb = points.Max(match => match.Y);

            return new Size(xb - xa, yb - ya);
        }

        /// <summary>
        /// Returns the sizes in collection order, so result[i] is always the size of doors[i].
        /// </summary>
        public static Size[] DoorSize(DoorModelCollection doors)
        {
            if (doors == null)
            {
                throw new ArgumentNullException("doors");
            }

            Size[] result = new Size[doors.Count];

            for (int i = 0; i < doors.Count; i++)
            {
                result[i] = DoorSize(doors[i]);
            }

            return result;
        }

        public SizeBetween DoorSizeWarning()
        {
            return Description.DoorSizeWarning;
        }

        public SizeBetween DoorSizeCurrent()
        {
            return Description.DoorSize;
        }

        /// <summary>
        /// Puts the door object on the system clipboard, where DoorPrePast reads it back by type.
        /// </summary>
        public virtual void DoorPreCopy(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            Clipboard.SetDataObject(door);
        }

        /// <summary>
        /// Pastes the copied door's layout into the given door. The target keeps its own size, and
        /// the copied panels and profiles are scaled to fit it.
        /// </summary>
        public virtual void DoorPrePast(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            // If the clipboard holds no DoorModel, GetData returns null and the paste does
            // nothing.
            object data = Clipboard.GetDataObject().GetData(typeof(DoorModel));
            if (data == null)
            {
                return;
            }
            // The clipboard object is cloned, so mapping changes the copy and not the data still
            // on the clipboard.
            ICloneable source = data as ICloneable;
            DoorPreMapping(door, (DoorModel)source.Clone());
            // Panels are rebuilt first, and then the joins are checked and fitted against those
            // panels; JoinsPreRaise rebuilds the panels once more when it finishes.
            FormsPreRaise(door);
            JoinsPreRaise(door);
        }

        /// <summary>
        /// Scales src's forms to dsc's size and clips them to that size. dsc takes src's forms and
        /// profiles only if the two point outlines, as produced by Points.Sheath, compare equal
        /// afterwards; otherwise dsc is left unchanged.
        /// </summary>
        public virtual void DoorPreMapping(DoorModel dsc, DoorModel src)
        {
            if (dsc == null)
            {
                throw new ArgumentNullException("door");
            }
            if (src == null)
            {
                throw new ArgumentNullException("source");
            }
            // Both sizes come from the bounding box in DoorSize. A source with zero width or
            // height makes the decimal division below throw DivideByZeroException.
            Size presize = DoorSize(src);
            Size postsize = DoorSize(dsc);
            // For example, a 1000 wide source mapped onto a 500 wide target gives ratioX = 0.5;
            // the height ratio is worked out the same way.
            decimal ratioX = (decimal)postsize.Width / presize.Width;
            decimal ratioY = (decimal)postsize.Height / presize.Height;
            foreach (FormModel form in src.Forms)
            {
                // Rewrites src's form points in place, passing both ratios to MoveAnd and then
                // clipping to the target's 0..Width and 0..Height range.
                form.Points = new Points(form.Points).MoveAnd(ratioX, ratioY).Clipping(0, postsize.Width, 0, postsize.Height);
            }
            PointCollection dsf = Points.Sheath(from action in src.Forms
                                                from match in action.Points
                                                select match);
            PointCollection srf = Points.Sheath(from action in dsc.Forms
                                                from match in action.Points
                                                select match);
            // When the outlines match, dsc takes src's form and profile collections themselves,
            // not copies of them.
            if (dsf.Equals(srf))
            {
                dsc.Forms = src.Forms;
                dsc.Profiles = src.Profiles;
                foreach (ProfilModel profil in dsc.Profiles)
                {
                    // Each profile line is moved by the same ratios and then passed to
                    // Straight.Clear with the target outline.
                    profil.Straight = Straight.Clear(profil.Straight.Move(ratioX, ratioY), srf);
                }
            }
        }

        /// <summary>
        /// Returns the running horizontal offset of each door along the front. Entry i is where
        /// door i starts, and the last entry is the total width. A step between doors on different
        /// tracks is reduced by DoorOverlap. For example, three 1000 wide doors on tracks 1, 2 and
        /// 1 with an overlap of 50 give [0, 950, 1900, 2900].
        /// </summary>
        public virtual long[] DoorsPreWeight(DoorModelCollection doors = null)
        {
            if (doors == null)
            {
                doors = _project.Doors;
            }
            // One extra slot holds the total width after the last door.
            long[] result = new long[doors.Count + 1];
            result[0] = 0;
            // Slot i first stores only the width of door i-1, and the loop at the end turns these
            // widths into running sums.
            for (int i = 1; i < doors.Count; i++)
            {
                int track1 = doors[i - 1].Track;
                int track2 = doors[i].Track;
                result[i] = DoorSize(doors[i - 1]).Width;
                if (track1 != track2)
                {
                    result[i] -= Description.DoorOverlap;
                }
            }
            // The last door's full width is added with no overlap, because no door follows it.
            if (doors.Count != 0)
            {
                DoorModel door = doors[doors.Count - 1];
                result[doors.Count] = DoorSize(door).Width;
            }
            // Prefix sum: each slot becomes the sum of all widths before it.
            for (int i = 1; i < result.Length; i++)
            {
                result[i] += result[i - 1];
            }

            return result;
        }

        /// <summary>
        /// Makes the project's door list match the incoming doors. Extra existing doors are removed
        /// from the end, indexes with no existing door take the incoming door, and at every other
        /// index the incoming door takes the existing door's width, track and layout.
        /// </summary>
        public virtual void DoorsPreRaise(DoorModelCollection doors)
        {
            _project.Doors = _project.Doors ?? new DoorModelCollection();
            // Removes doors from the end until the counts match, so the doors at the lowest
            // indexes keep their layouts.
            while (_project.Doors.Count > doors.Count)
            {
                DoorModel match = _project.Doors.Last();
                _project.Doors.Remove(match);
            }
            for (int i = 0; i < doors.Count; i++)
            {
                DoorModel door = _project.Doors.ElementAtOrDefault(i);
                if (door == null)
                {
                    _project.Doors.Add(doors[i]);
                    continue;
                }
                DoorModel source = doors[i];
                // The existing Width and Track win over the incoming values before mapping, so
                // user-set sizes and track placement survive a resize.
                source.Width = door.Width;
                source.Track = door.Track;
                // The existing door is the mapping source here, so its panels and profiles are
                // scaled onto the new door's size.
                DoorPreMapping(source, door);
                _project.Doors[i] = source;
            }
        }

        public Weight[] Weights()
        {
            return Description.Weights;
        }

        /// <summary>
        /// Rebuilds the panels of every project door in collection order.
        /// </summary>
        public virtual void FormsPreRaise()
        {
            foreach (DoorModel door in _project.Doors)
            {
                FormsPreRaise(door);
            }
        }

        /// <summary>
        /// Rebuilds a door's panels from its cutting profiles. The outline is cut along each
        /// profile of join type Cutting100, each piece with at least three points becomes a new
        /// form, and each new form takes the product and orientation of the old form it overlaps
        /// most. The door's frame top and bottom are then read again from the project properties.
        /// </summary>
        public virtual void FormsPreRaise(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }

            DataCore datacontext = DataCore.Current;
            // Only profiles whose join group type is Cutting100 split panels; other joins leave
            // the panel layout unchanged.
            IEnumerable<ProfilModel> profiles = door.Profiles.Where(split => datacontext.JoinGroupGet(split.Product).Type == Join.Cutting100);
            // The outline is built from the points of all current forms, as produced by
            // Points.Sheath.
            PointCollection outline = Points.Sheath(from action in door.Forms
                                                    from point in action.Points
                                                    select point);
            // Crossings are collected first and added afterwards, so the outline does not change
            // while each line is being intersected with it.
            PointCollection crossings = new PointCollection();
            foreach (Straight straight in from action in profiles
                                          select action.Straight)
            {
                foreach (Point point in straight.RootPerAxis(outline))
                {
                    crossings.Add(point);
                }
            }
            foreach (Point point in crossings)
            {
                outline.Add(point);
            }
            // Points.Cutting splits the extended outline along every cutting line, and any piece
            // with fewer than three points is dropped below.
            PointCollection[] unhomotopic = Points.Cutting(outline, from action in profiles
                                                                    select action.Straight);
            FormModelCollection plates = new FormModelCollection();
            foreach (PointCollection plate in from action in unhomotopic
                                              where action.Count >= 3
                                              select action)
            {
                FormModel input = new FormModel
                {
                    Product = Description.TextureDefault,
                    Orientation = Orientation.Vertical
                };
                input.Points = Points.Sheath(plate);
                plates.Add(input);
            }

            // For each new panel, exact weights the shared measure from Points.Common by the
            // number of vertices the panel shares with the old form. A form with the highest exact
            // score wins, then one with the highest common score, and index 0 if both are zero.
            // For example, common [5, 8] and exact [10, 0] select form 0.
            for (int i = 0; i < plates.Count; i++)
            {
                FormModel plate = plates[i];
                decimal[] common = new decimal[door.Forms.Count];
                decimal[] exact = new decimal[door.Forms.Count];
                for (int j = 0; j < door.Forms.Count; j++)
                {
                    FormModel form = door.Forms[j];
                    common[j] = Points.Common(plate.Points, form.Points);
                    exact[j] = common[j] * plate.Points.Count(actionA => form.Points.Any(actionB => actionA == actionB));
                }
                // -1 marks that no form has scored above zero yet; strict comparison keeps the
                // earliest form on ties.
                int mordinal = -1;
                int ordinal = -1;
                for (int j = 0; j < door.Forms.Count; j++)
                {
                    if (common[j] > 0)
                    {
                        if (mordinal == -1 || common[mordinal] < common[j])
                        {
                            mordinal = j;
                        }
                    }
                    if (exact[j] > 0)
                    {
                        if (ordinal == -1 || exact[ordinal] < exact[j])
                        {
                            ordinal = j;
                        }
                    }
                }
                int selected = ordinal != -1 ? ordinal : mordinal != -1 ? mordinal : 0;
                FormModel source = door.Forms[selected];
                if (source != null)
                {
                    plate.Product = source.Product;
                }
                if (source != null)
                {
                    // An old orientation equal to zero falls back to Vertical, so every new panel
                    // gets an explicit orientation.
                    plate.Orientation = source.Orientation == 0 ? Orientation.Vertical : source.Orientation;
                }
            }
            // The rebuilt panel collection replaces the old one as a whole.
            door.Forms = plates;
            FramePreRaise(door);
        }

        /// <summary>
        /// Hook for derived classes; the base rule accepts every form.
        /// </summary>
        protected virtual bool FormPrePreviewCoerce(FormModel source)
        {
            return true;
        }

        /// <summary>
        /// Checks whether a form's product change still suits the joins of its door. If some
        /// profile fails and has no candidate at all, every form of the door takes the source's
        /// product. In the second pass, each profile that still fails is switched to its first
        /// candidate.
        /// </summary>
        public virtual bool FormPreCoerce(FormModel source)
        {
            bool result = FormPrePreviewCoerce(source);
            // Single requires exactly one door to hold this form, otherwise it throws.
            DoorModel model = _project.Doors.Single(matchA => matchA.Forms.Any(matchB => matchB == source));
            foreach (var profil in model.Profiles)
            {
                Guid[] pAvailable = new Guid[0];
                // An empty array makes PreviewJoinTestProfile fill in the candidates for the
                // profile's orientation itself.
                if (!PreviewJoinTestProfile(profil, ref pAvailable) && pAvailable.Length == 0)
                {
                    result = false;
                    break;
                }
            }
            // When a profile has no fitting join, all forms of the door are made uniform with the
            // source's product.
            if (!result)
            {
                foreach (var form in model.Forms)
                {
                    form.Product = source.Product;
                }
            }
            // This pass runs after any uniform product change, so the join test sees the updated
            // forms.
            foreach (var profil in model.Profiles)
            {
                Guid[] pAvailable = new Guid[0];
                if (!PreviewJoinTestProfile(profil, ref pAvailable))
                {
                    result = false;
                    profil.Product = pAvailable.First();
                }
            }
            return result;
        }

        /// <summary>
        /// Groups the door's glass panels into ground plates. Glass panels that touch are merged
        /// into one family, and each distinct family outline becomes one Plate12 form. When
        /// Description.TextureGround is off, the result is empty.
        /// </summary>
        public FormModelCollection FormsPreGround(DoorModel door)
        {
            if (!Description.TextureGround)
            {
                return new FormModelCollection();
            }
            FormModelCollection glasses = new FormModelCollection();
            // The glass points are copied into new form objects, so the grouping never changes the
            // door's own forms.
            foreach (var glass in from action in door.Forms
                                  where ProductHelper.ParseForm(action.Product) == Form.Glass
                                  select action)
            {
                FormModel result = new FormModel
                {
                    Points = new PointCollection()
                };
                foreach (Point point in glass.Points)
                {
                    result.Points.Add(point);
                }
                glasses.Add(result);
            }
            FormModelCollection groups = new FormModelCollection();
            // The family grows from plateA by adding any glass that shares at least two points
            // with the family, and repeats until a full pass adds nothing. Families therefore
            // follow chains of neighbors, not only direct neighbors of plateA.
            foreach (FormModel plateA in glasses)
            {
                FormModelCollection family = new FormModelCollection { plateA };
                bool done;
                do
                {
                    done = true;
                    foreach (FormModel plateB in glasses)
                    {
                        bool exists = family.Any(action => action == plateB);
                        if (!exists)
                        {
                            IEnumerable<Point> points = from action in family
                                                        from point in action.Points
                                                        select point;
                            // Shared points are counted over every family member's points, so a
                            // vertex present in two members counts twice against plateB.
                            int count = points.Count(actionA => plateB.Points.Any(actionB => actionA == actionB));
                            if (count >= 2)
                            {
                                family.Add(plateB);
                                done = false;
                            }
                        }
                    }
                } while (!done);
                IEnumerable<Point> familyPoints = from action in family
                                             from point in action.Points
                                             select point;
                PointCollection test = Points.Sheath(familyPoints);
                // Each family is built once per member, so identical outlines are skipped here to
                // keep a single ground plate per family.
                if (!groups.Any(action => action.Points.Equals(test)))
                {
                    FormModel result = new FormModel
                    {
                        Orientation = Orientation.Vertical,
                        Product = ProductHelper.Default.Plate12,
                        Points = test
                    };
                    groups.Add(result);
                }
            }
            return groups;
        }

        public Dictionary<Form, Thickness> FormDefinitionClippings()
        {
            return Description.Clippings;
        }

        public FormWeight FormDefinitionTextureScale()
        {
            return Description.TextureScale;
        }

        public Form[] FormDefinitionTextureAvailable()
        {
            return Description.TextureAvailable;
        }

        public virtual void FramesPreRaise()
        {
            foreach (var door in _project.Doors)
            {
                FramePreRaise(door);
            }
        }

        /// <summary>
        /// Copies the frame's Top and Bottom ids from the project properties onto the door; a null
        /// property gives a null id.
        /// </summary>
        public virtual void FramePreRaise(DoorModel door)
        {
            door.Top = (Guid?)PropertyGet("Top");
            door.Bottom = (Guid?)PropertyGet("Bottom");
        }

        /// <summary>
        /// Moves the chosen profiles of several doors onto one common line. The line runs from the
        /// leftmost crossing in the first door to the rightmost crossing in the last door, or is a
        /// level line at the first door's crossing height when horizontal is true. In each door,
        /// the line is shifted into that door's local coordinates, and the profile moves only if it
        /// does not cross the door's other profiles.
        /// </summary>
        public virtual void JoinPreMerge(IEnumerable<ProfilModel> profiles, bool horizontal = false)
        {
            #region .
            if (profiles == null)
            {
                throw new ArgumentNullException("profiles");
            }
            // Running door offsets from DoorsPreWeight turn door-local x values into positions
            // along the whole front.
            long[] weight = DoorsPreWeight();

            // No doors found for the profiles means there is nothing to merge.
            DoorModelCollection doors = Business.Project.Focus.DoorsFromProfiles(_project, profiles);
            if (doors.Count() == 0)
            {
                return;
            }
            DoorModel doorA = doors.First();
            DoorModel doorB = doors.Last();

            Point pointA = Point.Empty;
            Point pointB = Point.Empty;
            // Runs once for the first door and once for the last door. Each door must hold exactly
            // one of the given profiles, and its line must cross the door's points at least twice
            // for ElementAt(1).
            for (int i = 0; i < 2; i++)
            {
                DoorModel door;
                switch (i)
                {
                    case 0: door = doorA; break;
                    case 1: door = doorB; break;
                    default: door = null; break;
                }
                ProfilModel profile = door.Profiles.Single(matchA => profiles.Any(matchB => matchA == matchB));
                Straight straight = profile.Straight;
                PointCollection room = straight.RootPerAxis(from action in door.Forms
                                                            from point in action.Points
                                                            select point);
                Point free1 = room.ElementAt(0);
                Point free2 = room.ElementAt(1);
                if (i == 0)
                {
                    // The first door gives its left crossing and the last door gives its right
                    // crossing, so the line spans the whole selection.
                    pointA = free1.X < free2.X ? free1 : free2;
                }
                if (i == 1)
                {
                    pointB = free1.X > free2.X ? free1 : free2;
                }
            }
            long wa = weight[_project.Doors.IndexOf(doorA)];
            long wb = weight[_project.Doors.IndexOf(doorB)];
            // Moves pointB into the first door's coordinates. For example, door A starting at 0
            // and door B at 1900 adds 1900 to pointB.X.
            pointB = new Point(pointB.X + (wb - wa), pointB.Y);
            // The horizontal case builds the line from pointA.Y alone, while the other case passes
            // through both end points.
            Straight push = horizontal ?
                new Straight(0, 1, -pointA.Y) :
                Straight.Activator(pointA, pointB);
            #endregion
            foreach (DoorModel door in doors)
            {
                #region .
                // The door's offset from the first door; for example, a door at 950 with doorA at
                // 0 shifts the line by -950.
                long currentw = weight[_project.Doors.IndexOf(door)];
                currentw -= weight[_project.Doors.IndexOf(doorA)];
                Straight current = push.Transform(new Point(-currentw, 0));
                PointCollection focus = Points.Sheath(from action in door.Forms
                                                      from point in action.Points
                                                      select point);
                // Clear trims the shifted line against this door's outline from Points.Sheath.
                current = Straight.Clear(current, focus);
                ProfilModel profile = door.Profiles.Single(matchA => profiles.Any(matchB => matchA == matchB));
                IEnumerable<ProfilModel> others = from match in door.Profiles
                                                  where match != profile
                                                  select match;
                // The move is skipped for a door where the new line would cross another profile
                // inside the door.
                bool valid = JoinPreTest(others, current);
                if (valid)
                {
                    profile.Straight = current;
                }
                #endregion
            }
        }

        /// <summary>
        /// Removes the profile from the one door that holds it; Single throws if no door or more
        /// than one door holds it.
        /// </summary>
        public virtual void JoinPreRemove(ProfilModel profil)
        {
            if (profil == null)
            {
                throw new ArgumentNullException("profil");
            }
            DoorModel door = _project.Doors.Single(matchA => matchA.Profiles.Any(matchB => matchB == profil));
            door.Profiles.Remove(profil);
        }

        /// <summary>
        /// Adds a profile with the first available product, then spaces all of the door's profiles
        /// evenly as horizontal lines.
        /// </summary>
        public virtual void JoinPreAppend(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            door.Profiles.Add(new ProfilModel
            {
                Product = Description.ProfilAvailable.First()
            });
            JoinPreSymetric(door, Orientation.Horizontal);
        }

        /// <summary>
        /// Proposes evenly spaced lines, one per profile. The span is the door's Y range for
        /// horizontal and its X range for vertical, and step i + 1 of span / (profiles + 1) goes in
        /// the third coefficient. For example, a Y range of 0..2000 with three profiles gives steps
        /// of 500, 1000 and 1500.
        /// </summary>
        protected virtual Straight[] JoinPreProposalsSymetric(DoorModel door, Orientation orientation)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            Size nsize = DoorSize(door);
            long dx = 0;
            long dy = 0;
            long dw = 0;
            long xmin = 0;
            long xmax = 0;
            IEnumerable<Point> points = from action in door.Forms
                                        from mutch in action.Points
                                        select mutch;
            if (orientation == Orientation.Horizontal)
            {
                xmin = points.Min(action => action.Y);
                xmax = points.Max(action => action.Y);
            }
            else if (orientation == Orientation.Vertical)
            {
                xmin = points.Min(action => action.X);
                xmax = points.Max(action => action.X);
            }

            // Integer division: any remainder of the span is dropped from the step.
            dw = (xmax - xmin) / (door.Profiles.Count + 1);

            // The -1 coefficient is set on y for horizontal lines and on x for vertical ones, and
            // the other axis coefficient stays zero.
            switch (orientation)
            {
                case Orientation.Horizontal:
                    dy = -1;
                    break;
                case Orientation.Vertical:
                    dx = -1;
                    break;
            }
            Straight[] result = new Straight[door.Profiles.Count];
            for (int i = 0; i < door.Profiles.Count; i++)
            {
                Straight straight = new Straight(dx, dy, dw * (i + 1));
                result[i] = straight;
            }
            return result;
        }

        /// <summary>
        /// Places every profile on its evenly spaced line and gives all of them the first product
        /// valid for the orientation and the project color.
        /// </summary>
        public virtual void JoinPreSymetric(DoorModel door, Orientation orientation)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            Straight[] straights = JoinPreProposalsSymetric(door, orientation);
            for (int i = 0; i < straights.Length; i++)
            {
                // Each line is first fitted against the corner no-go zones; a line that fails the
                // test keeps its proposed value.
                PreviewJoinTestPosition(door, ref straights[i]);
                door.Profiles[i].Straight = straights[i];
            }
            Guid[] pAvailable = new Guid[0];
            // pAvailable[0] requires at least one product to fit this orientation and color.
            PreviewJoinProfilePerOrientation(orientation, ref pAvailable);
            for (int i = 0; i < door.Profiles.Count; i++)
            {
                door.Profiles[i].Product = pAvailable[0];
            }
        }

        /// <summary>
        /// Turns the two no-go thicknesses into four corner sizes: top left, top right, bottom
        /// right and bottom left.
        /// </summary>
        protected virtual SizeCorners PreviewJoinDisableCornersPosition(DoorModel door)
        {
            var disables = PreviewJoinDisablePosition(door);
            return new SizeCorners(new Size(disables[0].Left, disables[0].Top), new Size(disables[0].Right, disables[1].Top), new Size(disables[1].Right, disables[1].Bottom), new Size(disables[1].Left, disables[0].Bottom));
        }

        /// <summary>
        /// Returns the two no-go thicknesses from Description.ProfilUnlocation, each widened by the
        /// visible size of the matching frame profile: left frame to Left, top to Top, right to
        /// Right and bottom to Bottom. A missing frame or a null SizeVisible adds 0; for example,
        /// Left 30 with a left frame of visible size 20 gives 50.
        /// </summary>
        protected virtual Thickness[] PreviewJoinDisablePosition(DoorModel door)
        {
            var result = Description.ProfilUnlocation;
            int xa = 0;
            int ya = 0;
            int xb = 0;
            int yb = 0;
            using (var datacontext = DataCore.Current)
            {
                ProfileModel left = door.Left != null ? datacontext.ProfilGroupGet(door.Left.Value) : null;
                ProfileModel right = door.Right != null ? datacontext.ProfilGroupGet(door.Right.Value) : null;
                ProfileModel top = door.Top != null ? datacontext.ProfilGroupGet(door.Top.Value) : null;
                ProfileModel bottom = door.Bottom != null ? datacontext.ProfilGroupGet(door.Bottom.Value) : null;
                // The names do not follow the sides: xa is the left frame, ya the right, xb the
                // top and yb the bottom.
                xa = left != null && left.SizeVisible != null ? left.SizeVisible.Value : 0;
                ya = right != null && right.SizeVisible != null ? right.SizeVisible.Value : 0;
                xb = top != null && top.SizeVisible != null ? top.SizeVisible.Value : 0;
                yb = bottom != null && bottom.SizeVisible != null ? bottom.SizeVisible.Value : 0;
            }
            return new Thickness[]
            {
                new Thickness(result[0].Left+ xa,result[0].Top + xb,result[0].Right + ya,result[0].Bottom + yb),
                new Thickness(result[1].Left+ xa,result[1].Top + xb,result[1].Right + ya,result[1].Bottom + yb)
            };
        }

        /// <summary>
        /// Fits a line into the door while keeping its ends out of the four corner zones. The line
        /// must cross the door outline exactly twice, otherwise it returns false and the line is
        /// unchanged. Ends inside a zone are snapped to the zone's edge, and the line is rebuilt
        /// through the two ends.
        /// </summary>
        public virtual bool PreviewJoinTestPosition(DoorModel door, ref Straight straight)
        {
            Thickness[] disables = PreviewJoinDisablePosition(door);
            PointCollection collection = straight.RootPerAxis((from action in door.Forms
                                                               from point in action.Points
                                                               select point));
            if (collection.Count != 2)
            {
                return false;
            }
            Size size = DoorSize(door);
            // Top-left zone: an end with x < Left and y < Top moves to x = Left with the default
            // Y. For example, Left 40, Top 40 and end (10, 5) give (40, default Y).
            Point pointA = new Point()
            {
                X = disables[0].Left,
                Y = disables[0].Top
            };
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].X < pointA.X && collection[i].Y < pointA.Y)
                {
                    collection[i] = new Point()
                    {
                        X = pointA.X
                    };
                }
            }
            Point pointB = new Point()
            {
                X = size.Width - disables[0].Right,
                Y = disables[1].Top
            };
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].X > pointB.X && collection[i].Y < pointB.Y)
                {
                    // Top-right zone: the end moves to the door's right edge at the zone's top
                    // limit.
                    collection[i] = new Point()
                    {
                        X = size.Width,
                        Y = pointB.Y
                    };
                }
            }
            Point pointC = new Point()
            {
                X = size.Width - disables[1].Right,
                Y = size.Height - disables[1].Bottom
            };
            for (int i = 0; i < collection.Count; i++)
            {
                // Bottom-right zone: the end moves to the bottom edge at the zone's x limit.
                if (collection[i].X > pointC.X && collection[i].Y > pointC.Y)
                {
                    collection[i] = new Point()
                    {
                        X = pointC.X,
                        Y = size.Height
                    };
                }
            }
            Point pointD = new Point()
            {
                X = disables[1].Left,
                Y = size.Height - disables[0].Bottom
            };
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].X < pointD.X && collection[i].Y > pointD.Y)
                {
                    // Bottom-left zone: only Y is set, so X keeps its default value. The zones are
                    // checked in order, so an end already moved can be caught again by a later
                    // zone.
                    collection[i] = new Point()
                    {
                        Y = pointD.Y
                    };
                }
            }
            straight = Straight.Activator(collection[0], collection[1]);
            return true;
        }

        /// <summary>
        /// Applies the fitted line to the profile only when the fit succeeds.
        /// </summary>
        public virtual void PreviewJoinPosition(ProfilModel profil)
        {
            if (profil == null)
            {
                throw new ArgumentNullException("profil");
            }
            var door = _project.Doors.Single(matchA => matchA.Profiles.Any(matchB => matchB == profil));
            var straight = profil.Straight;
            if (PreviewJoinTestPosition(door, ref straight))
            {
                profil.Straight = straight;
            }
        }

        /// <summary>
        /// Lists the join products from Description.ProfilAvailable, in that order, that allow the
        /// orientation (equal value or flag) and whose colors include the project color. The Color
        /// property must hold a boxed Int16 for the unboxing cast.
        /// </summary>
        protected virtual void PreviewJoinProfilePerOrientation(Orientation orientation, ref Guid[] available)
        {
            var property = new Gardano.Business.Property.PropertyHelper(_project.Properties);
            var color = Gardano.Business.Color.ColorHelper.Parse((Int16)property["Color"]);
            var result = new System.Collections.ObjectModel.Collection<Guid>();
            using (var datacontext = DataCore.Current)
            {
                foreach (var item in Description.ProfilAvailable)
                {
                    var profil = datacontext.JoinGroupGet(item);
                    var validO = profil.Orientation == orientation || profil.Orientation.HasFlag(orientation);
                    var validC = profil.Colors.Any(match => match == color);
                    if (validO)
                    {
                        if (validC)
                        {
                            result.Add(item);
                        }
                    }
                }
            }
            available = result.ToArray();
        }

        /// <summary>
        /// Finds the orientation of the profile from the outline edges its line meets, then returns
        /// the candidates for that orientation and whether the current product is among them. An
        /// end docked on the top or bottom edge means Vertical, any other docking means Horizontal,
        /// and fewer than two crossings leave Vertical.
        /// </summary>
        public virtual bool PreviewJoinTestProfilePerOrientation(ProfilModel profil, ref Guid[] available)
        {
            if (profil == null)
            {
                throw new ArgumentNullException("profil");
            }
            Orientation orientation = Orientation.Vertical;
            DoorModel door = _project.Doors.Single(matchA => matchA.Profiles.Any(matchB => matchB == profil));
            IEnumerable<Point> points = from action in door.Forms
                                        from mutch in action.Points
                                        select mutch;
            PointCollection collection = profil.Straight.RootPerAxis(points);
            if (collection.Count >= 2)
            {
                Points polygon = Points.SheathAnd(points);
                Dock? dock1 = polygon.PointDock(collection[0]);
                Dock? dock2 = polygon.PointDock(collection[1]);
                if (dock1.Value == Dock.Bottom || dock2.Value == Dock.Bottom ||
                    dock1.Value == Dock.Top || dock2.Value == Dock.Top)
                {
                    orientation = Orientation.Vertical;
                }
                else
                {
                    orientation = Orientation.Horizontal;
                }
            }
            PreviewJoinProfilePerOrientation(orientation, ref available);
            return available.Any(match => match == profil.Product);
        }

        /// <summary>
        /// Narrows the candidates to joins that suit the panels the profile crosses. A Glued join
        /// also needs all crossed panels to share one product. If nothing passes, the result falls
        /// back to Glued joins that accept the first panel kind. Returns whether the current
        /// product is still allowed.
        /// </summary>
        public virtual bool PreviewJoinTestProfile(ProfilModel profil, ref Guid[] available)
        {
            if (profil == null)
            {
                throw new ArgumentNullException("profil");
            }
            // A caller that passes an empty array gets the orientation candidates filled in first;
            // a non-empty array is used as given.
            if (available.Length == 0)
            {
                PreviewJoinTestProfilePerOrientation(profil, ref available);
            }
            DoorModel door = _project.Doors.Single(matchA => matchA.Profiles.Any(matchB => matchB == profil));
            // A form counts as crossed when any intersection of the line with the form's edges
            // lies inside the form's polygon.
            FormModelCollection forms = new FormModelCollection();
            foreach (var form in door.Forms)
            {
                var polygon = new Points(form.Points);
                var edges = new Straights(polygon.ToStraights());
                var exists = edges.MultiRootOfEquation(profil.Straight).Any(match => polygon.IsPointIn(match));
                if (exists)
                {
                    forms.Add(form);
                }
            }
            var availables = from match in forms
                             select ProductHelper.ParseForm(match.Product);
            // testA combines the distinct panel kinds with bitwise AND, while testB stays the
            // first kind; First needs at least one crossed form.
            Form testA = availables.Distinct().First();
            Form testB = availables.Distinct().First();
            foreach (var test in availables.Distinct())
            {
                if (testA != test)
                {
                    testA = testA & test;
                }
            }
            Collection<Guid> matches = new Collection<Guid>();
            Collection<Guid> gluedMatches = new Collection<Guid>();
            using (DataCore datacontext = DataCore.Current)
            {
                foreach (Guid item in available)
                {
                    JoinModel joinModel = datacontext.JoinGroupGet(item);
                    // A join with no SizeCut table accepts no panel kind.
                    IEnumerable<Form> fillings = joinModel.SizeCut == null ? new Form[0] : joinModel.SizeCut.Keys.Distinct();
                    IEnumerable<Form> fittingA = from filling in fillings
                                                 where filling == testA
                                                 select filling;
                    bool fitsA = fittingA.Count() != 0;
                    bool oneProduct = true;
                    // Glued joins need every crossed panel to carry the same product; for example,
                    // glass on one side and a board on the other rules a glued join out of
                    // matches.
                    if (joinModel.Type == Join.Glued)
                    {
                        var products = forms.GroupBy(form => form.Product);
                        oneProduct = products.Count() == 1;
                    }
                    if (fitsA && oneProduct)
                    {
                        matches.Add(item);
                    }

                    // Glued joins that accept the first panel kind are kept apart as the fallback
                    // list.
                    IEnumerable<Form> fittingB = from filling in fillings
                                                 where filling == testB
                                                 select filling;
                    bool fitsB = fittingB.Count() != 0;
                    if (fitsB && joinModel.Type == Join.Glued)
                    {
                        gluedMatches.Add(item);
                    }
                }
            }
            // The fallback is used only when no join passes the full test.
            available = (matches.Count() == 0 ? gluedMatches : matches).ToArray();
            return available.Any(match => match == profil.Product);
        }

        public virtual void JoinsPreRaise()
        {
            foreach (var door in _project.Doors)
            {
                JoinsPreRaise(door);
            }
        }

        /// <summary>
        /// For each profile, replaces a product that no longer fits with the first candidate, then
        /// fits its line into the corner zones. After all profiles are handled, the door's panels
        /// are rebuilt from the updated cutting joins.
        /// </summary>
        public virtual void JoinsPreRaise(DoorModel door)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            Guid[] pAvailable;
            // The candidate array is reset for every profile, so each one gets its own orientation
            // candidates.
            foreach (var profil in door.Profiles)
            {
                pAvailable = new Guid[0];
                if (!PreviewJoinTestProfile(profil, ref pAvailable))
                {
                    if (pAvailable.Length == 0)
                    {
                        PreviewJoinTestProfilePerOrientation(profil, ref pAvailable);
                    }
                    profil.Product = pAvailable.First();
                }
                PreviewJoinPosition(profil);
            }
            FormsPreRaise(door);
        }

        /// <summary>
        /// Switches the profile to the first candidate on failure and returns the original test
        /// result.
        /// </summary>
        protected virtual bool JoinPreCoerce(ProfilModel profil)
        {
            Guid[] pAvailable = new Guid[0];
            var validation = PreviewJoinTestProfile(profil, ref pAvailable);
            if (!validation)
            {
                profil.Product = pAvailable.First();
            }
            return validation;
        }

        /// <summary>
        /// Returns false when the line meets any of the given profiles at a point inside the door's
        /// 0..Width by 0..Height box. Lines with no intersection point never block, and an empty
        /// list always passes.
        /// </summary>
        public virtual bool JoinPreTest(IEnumerable<ProfilModel> profiles, Straight straight)
        {
            if (profiles == null)
            {
                throw new ArgumentNullException("profiles");
            }
            if (profiles.Count() == 0)
            {
                return true;
            }
            long xa = 0;
            long ya = 0;
            long xb = 0;
            long yb = 0;
            ProfilModel profile = profiles.First();
            // The bounds come from the door that holds the first profile; the other profiles are
            // assumed to be in that same door.
            foreach (DoorModel door in _project.Doors)
            {
                if (door.Profiles.Any(matchB => matchB == profile))
                {
                    Size size = DoorSize(door);
                    xb = size.Width;
                    yb = size.Height;
                    break;
                }
            }
            foreach (var item in profiles)
            {
                Point? point = straight.RootOfEquation(item.Straight);
                if (point.HasValue)
                {
                    // The true argument is passed to Comparable.Between for both axes with the
                    // same 0 lower bound.
                    bool insideX = Comparable.Between(true, point.Value.X, xa, xb);
                    bool insideY = Comparable.Between(true, point.Value.Y, ya, yb);
                    if (insideX && insideY)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Lines up two profiles in neighboring doors so they meet at the same height. With
        /// Side.Left, the first door's profile moves its right end to the height of the second
        /// door's left end. With Side.Right, the second door's profile moves its left end to the
        /// first door's right end. All four section ends must lie on a left or right outline edge,
        /// and the move is applied only if it crosses no other profile in the moved door.
        /// </summary>
        public virtual void PreviewJoinAlign(IEnumerable<ProfilModel> profiles, Side side)
        {
            if (profiles == null)
            {
                throw new ArgumentNullException("profiles");
            }
            if (profiles.Count() != 2)
            {
                return;
            }
            #region .
            DoorModel doorA = null;
            DoorModel doorB = null;
            ProfilModel profileA = null;
            ProfilModel profileB = null;
            // Doors are scanned in project order, and only the first matching profile of each door
            // is taken, so doorA is always the earlier door.
            foreach (var door in Project.Doors)
            {
                var profile = door.Profiles.FirstOrDefault(actionA => profiles.Any(actionB => actionB == actionA));
                if (profile != null)
                {
                    if(doorA == null)
                    {
                        doorA = door;
                    }
                    else if(doorB == null)
                    {
                        doorB = door;
                    }
                    if (profileA == null)
                    {
                        profileA = profile;
                    }
                    else if (profileB == null)
                    {
                        profileB = profile;
                    }
                }
            }
            Section? sectionA = Business.Project.ResolvePerModel.SectionForProfile(doorA, profileA);
            Section? sectionB = Business.Project.ResolvePerModel.SectionForProfile(doorB, profileB);
            // A profile with no resolvable section stops the alignment.
            if (sectionA == null || sectionB == null)
            {
                return;
            }
            Point sectionA1 = sectionA.Value.PointA;
            Point sectionA2 = sectionA.Value.PointB;
            Point sectionB1 = sectionB.Value.PointA;
            Point sectionB2 = sectionB.Value.PointB;
            var outlineA = new Points(from action in doorA.Forms
                                      from point in action.Points
                                      select point);
            var outlineB = new Points(from action in doorB.Forms
                                      from point in action.Points
                                      select point);
            Dock? dockA1 = outlineA.PointDock(sectionA1);
            Dock? dockA2 = outlineA.PointDock(sectionA2);
            Dock? dockB1 = outlineB.PointDock(sectionB1);
            Dock? dockB2 = outlineB.PointDock(sectionB2);
            // Every end must sit on a Left or Right edge, so only profiles that run side to side
            // are aligned.
            if (dockA1 == null ||
                (dockA1.Value != Dock.Left && dockA1.Value != Dock.Right))
            {
                return;
            }
            if (dockA2 == null ||
                (dockA2.Value != Dock.Left && dockA2.Value != Dock.Right))
            {
                return;
            }
            if (dockB1 == null ||
                (dockB1.Value != Dock.Left && dockB1.Value != Dock.Right))
            {
                return;
            }
            if (dockB2 == null ||
                (dockB2.Value != Dock.Left && dockB2.Value != Dock.Right))
            {
                return;
            }
            #endregion
            Straight straight = Straight.Activator(Point.Empty, Point.Empty);
            long xp = 0;

            // xp is the target height, taken from the end of the other door's profile that faces
            // the moved door.
            if (side == Side.Left)
            {
                xp = dockB1.Value == Dock.Left ? sectionB1.Y : sectionB2.Y;
            }
            else
            {
                xp = dockA1.Value == Dock.Right ? sectionA1.Y : sectionA2.Y;
            }

            // Only the end on the side facing the neighbor is moved; the far end keeps its height,
            // so the line tilts if the heights differ.
            if (side == Side.Left)
            {
                if (dockA1.Value == Dock.Right)
                {
                    sectionA1 = new Point(sectionA1.X, xp);
                }
                else
                {
                    sectionA2 = new Point(sectionA2.X, xp);
                }
                straight = Straight.Activator(sectionA1, sectionA2);
            }
            else if (side == Side.Right)
            {
                if (dockB1.Value == Dock.Left)
                {
                    sectionB1 = new Point(sectionB1.X, xp);
                }
                else
                {
                    sectionB2 = new Point(sectionB2.X, xp);
                }
                straight = Straight.Activator(sectionB1, sectionB2);
            }

            // With Side.Left the first door's profile moves; otherwise the second door's profile
            // moves.
            var movedDoor = side == Side.Left ? doorA : doorB;
            var movedProfile = side == Side.Left ? profileA : profileB;
            var others = from match in movedDoor.Profiles
                         where match != movedProfile
                         select match;
            var validation = JoinPreTest(others, straight);
            if (validation)
            {
                movedProfile.Straight = straight;
            }
        }

        /// <summary>
        /// True only when the profiles lie in exactly two doors and the second door directly
        /// follows the first in the project's door list.
        /// </summary>
        public virtual bool PreviewJoinCanAlign(IEnumerable<ProfilModel> profiles)
        {
            var doors = Business.Project.Focus.DoorsFromProfiles(Project, profiles);
            if (doors.Count == 2)
            {
                int indexA = _project.Doors.IndexOf(doors[0]);
                int indexB = _project.Doors.IndexOf(doors[1]);
                return (indexA - indexB == -1 || indexB - indexA == 1);
            }
            return false;
        }

        public int Overlap()
        {
            return Description.DoorOverlap;
        }

        /// <summary>
        /// Each call wraps the project's Properties in a new PropertyHelper, so reads and writes
        /// share no cached state here.
        /// </summary>
        public object PropertyGet(string name)
        {
            var helper = new Business.Property.PropertyHelper(_project.Properties);
            return helper[name];
        }

        public void PropertySet(string name, object value)
        {
            var helper = new Business.Property.PropertyHelper(_project.Properties);
            helper[name] = value;
        }

        /// <summary>
        /// Builds doors from the size properties and repeats until the count, height and width
        /// checks all pass in the same round. Each failed check rewrites its property, so the next
        /// round builds from the corrected values. An error entry is added for every failure in
        /// every round, in the order Count, Width, Height.
        /// </summary>
        public virtual DoorModelCollection DoorSizeProposalsPreRaise(out ErrorModelCollection errors)
        {
            #region .
            errors = new ErrorModelCollection();
            DoorModelCollection doors = new DoorModelCollection();
            while (true)
            {
                doors = DoorSizePreRaise();
                bool isCount = true;
                bool isHeight = true;
                bool isWidth = true;
                // The checks run in this order and stop at the first failure, so a later check
                // keeps its true flag and gives no error in that round.
                if (isCount = SizeCountCoerce(doors))
                {
                    if (isHeight = SizeHeightCoerce(doors))
                    {
                        if (isWidth = SizeWidthCoerce(doors))
                        {
                            break;
                        }
                    }
                }

                // Empty entries stand for checks that passed and are skipped, so only failed
                // checks produce error entries.
                foreach (var item in new String[]
                {
                     isCount? string.Empty:"Count",
                     isWidth? string.Empty:"Width",
                     isHeight? string.Empty:"Height"
                })
                {
                    if (item == string.Empty)
                    {
                        continue;
                    }
                    var message = (item.Equals("Count") ? ErrorResource.ErrorPropertyCount :
                                   item.Equals("Width") ? ErrorResource.ErrorPropertyWidth :
                                   item.Equals("Height") ? ErrorResource.ErrorPropertyHeight : string.Empty);
                    var error = new ErrorModel(message, new[] { item });
                    errors.Add(error);
                }
            }
            return doors;
            #endregion
        }

        public DoorModelCollection DoorSizePreRaise()
        {
            return DoorSizePreRaise(new NumberSize(Description.DoorSurplusWidth, Description.DoorSurplusHeight));
        }

        /// <summary>
        /// Builds count doors of equal size, each with one rectangular form from the origin. The
        /// width per door is (Width - surplus.Width[count]) / count and the height is Height -
        /// surplus.Height. For example, Width 3000 with a surplus of 60 for three doors gives 2940
        /// / 3 = 980.
        /// </summary>
        protected virtual DoorModelCollection DoorSizePreRaise(NumberSize surplus)
        {
            // The unboxing casts require the properties to hold an int Count and long Width and
            // Height.
            int count = (int)PropertyGet("Count");
            long width = (long)PropertyGet("Width");
            long height = (long)PropertyGet("Height");
            DoorModelCollection result = new DoorModelCollection();
            if (count == 0)
            {
                return result;
            }
            // The width surplus is looked up by door count, while the height surplus is a single
            // value.
            long proposalW = width - surplus.Width[count];
            long proposalH = height - (long)surplus.Height;
            #region .
            for (int i = 0; i < count; i++)
            {
                var door = new DoorModel()
                {
                    Forms = new FormModelCollection(),
                    Profiles = new ProfilModelCollection(),
                };
                result.Add(door);
                // Integer division drops any remainder of the width, so the doors together can be
                // slightly narrower than proposalW.
                var points = PointsActivator.Activator(new Point(), new Point(proposalW / count, proposalH));
                var form = new FormModel()
                {
                    Points = points,
                    Product = Description.TextureDefault
                };
                door.Forms.Add(form);
            }
            #endregion
            return result;
        }

        public bool SizeHeightCoerce(DoorModelCollection doors)
        {
            return SizeHeightCoerce(doors, (long)Description.DoorSurplusHeight);
        }

        /// <summary>
        /// Compares the common door height with Description.DoorSize.Height. On -1 the Height
        /// property becomes Min plus surplus, on 1 it becomes Max plus surplus, and any nonzero
        /// result makes the check fail.
        /// </summary>
        protected virtual bool SizeHeightCoerce(DoorModelCollection doors, long surplus)
        {
            SizeBetween slimit = Description.DoorSize;
            Size[] shape = DoorSize(doors);
            // Single over distinct heights requires at least one door, and all doors must share
            // one height.
            long sheight = shape.Select(match => match.Height).Distinct().Single();
            bool valid = true;
            int compareH = slimit.Height.CompareTo(sheight);
            if (compareH != 0)
            {
                var limitH = slimit.Height;
                if (compareH == -1)
                {
                    PropertySet("Height", limitH.Min.Value + surplus);
                }
                if (compareH == 1)
                {
                    PropertySet("Height", limitH.Max.Value + surplus);
                }
                valid = false;
            }
            return valid;
        }

        public bool SizeWidthCoerce(DoorModelCollection doors)
        {
            return SizeWidthCoerce(doors, (long)Description.DoorSurplusWidth);
        }

        /// <summary>
        /// Sums, over doors with no fixed Width, how far each must move to reach the limit: Min
        /// minus width on -1, Max minus width on 1. A nonzero total is added to the Width property
        /// and the check fails; a width limit with no Min always passes. For example, Min 500, a
        /// 450 door and a -1 comparison add 50.
        /// </summary>
        protected virtual bool SizeWidthCoerce(DoorModelCollection doors, decimal surplus)
        {
            IntegerBetween limitW = Description.DoorSize.Width;
            if (limitW.Min == null)
            {
                return true;
            }
            #region .
            long dx = 0;
            foreach (var door in doors.Where(action => action.Width == null))
            {
                var size = DoorSize(door);
                switch (limitW.CompareTo(size.Width))
                {
                    case -1:
                        dx += limitW.Min.Value - size.Width;
                        break;
                    case 1:
                        dx += limitW.Max.Value - size.Width;
                        break;
                }
            }

            // Corrections in opposite directions can cancel out, and a total of zero passes.
            if (dx == 0)
            {
                return true;
            }
            var width = (long)PropertyGet("Width");
            PropertySet("Width", width + dx);
            return false;
            #endregion
        }

        /// <summary>
        /// Sets the Count property to the Min of DoorCountCurrent on -1 or to its Max on 1 and
        /// fails; any other comparison result passes.
        /// </summary>
        public virtual bool SizeCountCoerce(DoorModelCollection doors)
        {
            IntegerBetween count = Description.DoorCountCurrent;
            switch (count.CompareTo(doors.Count))
            {
                case -1: PropertySet("Count", (int)count.Min.Value); return false;
                case 1: PropertySet("Count", (int)count.Max.Value); return false;
            }
            return true;
        }


        internal static class Storyboard
        {

        }
    }
}
