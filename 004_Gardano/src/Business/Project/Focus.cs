/*
 * Reads and clears the selection state of a project view model's joins, forms and doors. The Joins
 * and Forms queries filter on IsSelected and are re-evaluated on each enumeration, so they reflect
 * the current flags. Doors maps selected items back to models and then to door view models. The
 * singular methods pass these sequences to Helper.SingelOrDefault, so they return a value only
 * when exactly one item matches. Conversions between view models and models are explicit casts,
 * and door lookups compare models with ==.
 */
using Gardano.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using V = Gardano.ViewModels.Designer.Profile;
using P = Gardano.ViewModels.Designer.Project;
using FormViewModel = Gardano.ViewModels.Designer.Form.FormViewModel;
using JoinViewModel = Gardano.ViewModels.Designer.Profile.ProfilViewModel;
using Gardano.Models.Project;

namespace Gardano.Business.Project
{
    /// <summary> Aide</summary>
    public static class Focus
    {
        #region No Enumeration

        /// <summary> Déselection </summary>
        public static void UnJoins(P.ProjectViewModel viewmodel)
        {
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");

            foreach (var join in viewmodel.Joins)
            {
                join.IsSelected = false;
            }
        }

        /// <summary> Déselection </summary>
        public static void UnForms(P.ProjectViewModel viewmodel)
        {
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");

            foreach (var form in viewmodel.Forms)
            {
                form.IsSelected = false;
            }
        }
        #endregion No Enumeration

        #region Enumeration

        /// <summary>
        /// The null check runs at call time, but the filter is deferred and runs each time the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<JoinViewModel> Joins(P.ProjectViewModel viewmodel)
        {
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");

            var query = from match in viewmodel.Joins where match.IsSelected == true select match;
            return query;
        }

        /// <summary>
        /// Gives null when no join or more than one join is selected; two selected joins give a
        /// count of 2 and thus null.
        /// </summary>
        public static JoinViewModel Join(P.ProjectViewModel viewmodel)
        {
            return Helper.SingelOrDefault(Joins(viewmodel));
        }

        public static IEnumerable<FormViewModel> Forms(P.ProjectViewModel viewmodel)
        {
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");

            var query = from match in viewmodel.Forms where match.IsSelected == true select match;
            return query;
        }

        public static FormViewModel Form(P.ProjectViewModel viewmodel)
        {
            return Helper.SingelOrDefault(Forms(viewmodel));
        }

        /// <summary>
        /// This is an iterator, so the null check and casts run only when enumeration starts. The
        /// forms and profiles queries are also deferred and run again for every door they are
        /// tested against.
        /// </summary>
        public static IEnumerable<P.Project.DoorViewModel> Doors(P.ProjectViewModel viewmodel)
        {
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");

            var project = (Models.Project.ProjectModel)viewmodel;
            // Join | Form selected
            var forms = viewmodel.Forms.Where(match => match.IsSelected).Select(action => (FormModel)action);
            var profiles = viewmodel.Joins.Where(match => match.IsSelected).Select(action => (ProfilModel)action);

            foreach (var door in project.Doors)
            {
                // One doors have one join
                var joined = door.Profiles.Any(matchA => profiles.Any(matchB => matchA == matchB));
                // One doors have one form
                var formed = door.Forms.Any(matchA => forms.Any(matchB => matchA == matchB));

                // A door qualifies if any of its profiles or forms is selected. Single throws if
                // no door view model, or more than one, converts to that door.
                if (joined || formed)
                {
                    var viewdoor = viewmodel.Doors.Single(match => (Models.Project.DoorModel)match == door);
                    yield return viewdoor;
                }
            }
        }

        /// <summary>
        /// Gives null when the selection touches no door or several doors.
        /// </summary>
        public static P.Project.DoorViewModel Door(P.ProjectViewModel viewmodel)
        {
            return Helper.SingelOrDefault(Doors(viewmodel));
        }

        // SINGLE SELECTIONS
        public static P.Project.DoorViewModel DoorFromForm(P.ProjectViewModel project, FormViewModel form)
        {
            if (project == null) throw new ArgumentNullException("project");
            if (form == null) throw new ArgumentNullException("form");

            // Single throws when no door view model, or several, match the resolved model.
            var model = ResolvePerModel.DoorFromForm((Models.Project.ProjectModel)project, (FormModel)form);
            return project.Doors.Single(action => (Models.Project.DoorModel)action == model);
        }

        public static P.Project.DoorViewModel DoorFromProfile(P.ProjectViewModel project, JoinViewModel profile)
        {
            if (project == null) throw new ArgumentNullException("project");
            if (profile == null) throw new ArgumentNullException("profile");

            var model = ResolvePerModel.DoorFromProfile((Models.Project.ProjectModel)project, (ProfilModel)profile);
            return project.Doors.Single(action => (Models.Project.DoorModel)action == model);
        }

        /// <summary> La récupération des portes avec la liste des profiles </summary>
        /// <param name="profiles">The profiles. MUST FROM THE PROJECT</param>
        public static Models.Project.DoorModelCollection DoorsFromProfiles(Models.Project.ProjectModel project
            , IEnumerable<Models.Project.ProfilModel> profiles)
        {
            if (project == null)
                throw new ArgumentNullException("project");
            if (profiles == null)
                throw new ArgumentNullException("profiles");

            // Keeps only doors where exactly one of their profiles is in the list. A door holding
            // profiles A and B with the list {A, B} gives a count of 2 and is left out, as is a
            // door with no match.
            var doors = new Models.Project.DoorModelCollection();
            foreach (var door in project.Doors)
            {
                // Find the join in each doors from profile  (join == join)
                var profilescount = door.Profiles.Count(matchA => profiles.Any(matchB => matchA == matchB));
                if (profilescount == 1)
                    doors.Add(door);
            }

            return doors;
        }

        internal static class Helper
        {
            // SEQUENCE OF 1
            internal static T SingelOrDefault<T>(IEnumerable<T> list)
            {
                // Walks the whole sequence, keeping the last item and a count, and returns that
                // item only when the count is 1. A longer sequence is fully enumerated before
                // default is returned.
                var assembly = default(T);
                int count = 0;
                foreach (var item in list)
                {
                    assembly = item;
                    count++;
                }
                return count == 1 ? assembly : default(T);
            }
        }
        #endregion Enumeration
    }
}
