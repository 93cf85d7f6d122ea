/*
 * Works out where a profile lies on a door and which way it runs. The owning door is found by
 * searching the project's doors for one that holds the given form or profile. The profile's
 * straight line is then matched against the points of every form of that door to get a two-point
 * section. The direction comes from which door edges the section's ends dock to.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Gardano.Models;
using Gardano.Models.Project;
using PointCollection = Gardano.Collections.Specialized.PointCollection;
using StraightCollection = Gardano.Collections.Specialized.StraightCollection;

namespace Gardano.Business.Project
{
    public static class ResolvePerModel
    {
        public static Section? SectionForProfile(ProjectModel project, ProfilModel profile)
        {
            // If no door holds the profile, the null door makes the overload below throw
            // ArgumentNullException.
            return ResolvePerModel.SectionForProfile(ResolvePerModel.DoorFromProfile(project, profile), profile);
        }

        public static Section? SectionForProfile(DoorModel door, ProfilModel profile)
        {
            if (door == null)
            {
                throw new ArgumentNullException("door");
            }
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }
            var straight = profile.Straight;
            // The points of all forms of the door are flattened into one sequence before
            // RootPerAxis picks the points on the profile's line.
            PointCollection points = straight.RootPerAxis(from action in door.Forms
				from point in action.Points
							  select point);
            // A section needs exactly two points; any other count returns null.
            if (points.Count == 2)
            {
                return new Section(points[0], points[1]);
            }
            return null;
        }

        public static Orientation? OrientationForProfile(DoorModel door, ProfilModel profile)
        {
            var section = ResolvePerModel.SectionForProfile(door, profile);
            if (!section.HasValue)
            {
                return null;
            }
            // An end docked to the left or right edge marks a horizontal profile, and every other
            // dock gives vertical.
            var points = Points.SheathAnd(from action in door.Forms
										  from point in action.Points
										  select point);
            var dockA = points.PointDock(section.Value.PointA);
            var dockB = points.PointDock(section.Value.PointB);
            if (dockA.Value == Dock.Right || dockB.Value == Dock.Right || dockA.Value == Dock.Left || dockB.Value == Dock.Left)
            {
                return Orientation.Horizontal;
            }
            return Orientation.Vertical;
        }

		public static DoorModel DoorFromForm(ProjectModel project, FormModel form)
		{
			if (project == null)
			{
				throw new ArgumentNullException("project");
			}
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			// A door matches when one of its forms equals the given form under ==.
			Func<DoorModel, bool> predicate = delegate(DoorModel actionA)
			{
				return actionA.Forms.Any((FormModel actionB) => actionB == form);
			};
			// This returns null when no door holds the form and throws when two or more doors do.
			return project.Doors.SingleOrDefault(predicate);
		}
		public static DoorModel DoorFromProfile(ProjectModel project, ProfilModel join)
		{
			if (project == null)
			{
				throw new ArgumentNullException("project");
			}
			if (join == null)
			{
				throw new ArgumentNullException("join");
			}
			Func<DoorModel, bool> predicate = delegate(DoorModel actionA)
			{
				return actionA.Profiles.Any((ProfilModel actionB) => actionB == join);
			};
			// As with forms, a profile held by two doors makes SingleOrDefault throw.
			return project.Doors.SingleOrDefault(predicate);
		}
	}
}
