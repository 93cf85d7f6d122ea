using System;
using System.Linq;
using Gardano.Collections.Specialized;
using Gardano.Models.Project;

namespace Gardano.Core.Project
{
    public class SlidingCore : ProjectCore
    {
        public SlidingCore(ProjectModel project)
            : base(project) { }

        /// <summary>
        /// Splits the opening width among the doors. Doors with a fixed width keep it, and the rest
        /// share what is left evenly.
        /// </summary>
        protected override DoorModelCollection DoorSizePreRaise(NumberSize surplus)
        {
            Int32 count = (Int32)PropertyGet("Count");
            Int64 width = (Int64)PropertyGet("Width");
            Int64 height = (Int64)PropertyGet("Height");

            // A zero count gives an empty result and also avoids dividing by zero below.
            if (count == 0)
                return new DoorModelCollection();

            DoorModelCollection doors = _project.Doors != null ? _project.Doors : new DoorModelCollection();
            // With no usable previous layout, doors are assumed to alternate tracks, so there are
            // count - 1 track changes.
            Int32 track = count - 1;

            // An existing layout is reused only when its door count matches; then the track
            // changes are counted between neighbours.
            if (doors.Count == count)
            {
                track = 0;
                for (Int32 current = 1;
                    current < count; current++)
                {
                    DoorModel lhs = doors[current - 1];
                    DoorModel rhs = doors[current];

                    if (lhs.Track != rhs.Track)
                        track++;
                }
            }

            // Total width already taken by doors with a fixed width. The first doors of an old
            // layout keep theirs, even when the count has changed.
            Int64 overlapMax = 0;
            for (Int32 current = 0;
                current < count && current < doors.Count; current++)
                overlapMax += doors[current].Width ?? 0;

            // Number of doors that share the free width: every door without a fixed width.
            Int32 overlapCount = count;
            for (Int32 current = 0;
                current < count && current < doors.Count; current++)
                overlapCount -= doors[current].Width != null ? 1 : 0;

            Int64 overlapHeight = height - (Int64)Description.DoorSurplusHeight;
            // Each overlap adds width to share. Width 3000, surplus 0, 2 changes, overlap 30, no
            // fixed widths, 3 doors gives (3000+60)/3 = 1020. Integer division drops the
            // remainder. Where the fixed widths leave no room, a shared door is 1 wide (not
            // negative, which would measure as positive), so the width check widens the opening.
            // Where every door has a fixed width, none shares and the quotient goes unused.
            Int64 overlapWidth = System.Math.Max(1, ((width - (Int64)Description.DoorSurplusWidth) + (track * Description.DoorOverlap) - overlapMax) / System.Math.Max(1, overlapCount));
            DoorModelCollection proposal = new DoorModelCollection();

            for (int current = 0;
                current < count; current++)
            {
                // Past the end of the old layout this gives null, so the door is treated as new.
                DoorModel door = doors.ElementAtOrDefault(current);

                Int64 width_ = door == null || door.Width == null ? overlapWidth : door.Width.Value;
                Int64 height_ = overlapHeight;

                DoorModel model;
                proposal.Add(model = new DoorModel()
                {
                    Track = door == null ? 0 : door.Track,
                    Width = door == null ? null : door.Width,
                    Forms = new FormModelCollection(),
                    Profiles = new ProfilModelCollection()
                });

                // Each door gets one rectangular form from the origin to its size, filled with the
                // default texture.
                Points points = new Points(PointsActivator.Activator(new Point(), new Point(width_, height_)));
                model.Forms.Add(new FormModel()
                {
                    Points = new PointCollection(points.Sources),
                    Product = Description.TextureDefault
                });

                // New doors take the other track from the previous door, so tracks alternate 0, 1,
                // 0; the first door starts on track 0.
                if (door == null)
                {
                    DoorModel lhs = current != 0 ? proposal.ElementAt(current - 1) : null;
                    model.Track = lhs == null ? 0 : lhs.Track == 1 ? 0 : 1;
                }
                else
                    model.Track = door.Track;
            }

            return proposal;
        }
    }
}
