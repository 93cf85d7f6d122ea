/*
 * Adjusts the base door sizing for a Pathway project. After the base proposals are made, the
 * project's track width is raised to at least twice the doors' total width. Each proposed door
 * without a fixed width has its form points replaced by the result of Points.Move, given the door
 * count and 1.
 */
using System;
using System.Linq;
using Gardano.Collections.Specialized;
using Gardano.Models.Project;

namespace Gardano.Core.Project
{
    public class PathwayCore : ProjectCore
    {
        public PathwayCore(ProjectModel project)
            : base(project) { }

        public override DoorModelCollection DoorSizeProposalsPreRaise(out Models.Error.ErrorModelCollection errors)
        {
            DoorModelCollection doors = base.DoorSizeProposalsPreRaise(out errors);
            ProjectModel.PathwayModel property = _project.Properties.OfType<ProjectModel.PathwayModel>().FirstOrDefault();

            // Width 800 and Count 2 need a track of at least 3200; a track already wider keeps its
            // value.
            if (property.WidthTrack < property.Width * property.Count * 2)
                property.WidthTrack = property.Width * property.Count * 2;

            return doors;
        }

        protected override DoorModelCollection DoorSizePreRaise(NumberSize surplus)
        {
            Int32 doorCount = (Int32)PropertyGet("Count");
            DoorModelCollection proposal = base.DoorSizePreRaise(surplus);

            foreach (DoorModel door in proposal.Where(action => action.Width == null))
            {
                foreach (FormModel action in door.Forms)
                {
                    Points points = new Points(action.Points);
                    action.Points = points.Move((Decimal)doorCount, 1);
                }
            }

            return proposal;
        }
    }
}
