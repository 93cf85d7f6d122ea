/*
 * Keeps a stored list of project view-model types and lets the user choose which concrete project
 * types belong in it. Open and Save read and write that list through RegisterModelBinder as a
 * ShortcutModel whose Shortcut text holds one type name per line. The constructor builds Groups
 * from every non-abstract subtype of the designer ProjectViewModel, then marks the entries whose
 * type is in the stored list. SaveCommand writes back only the marked entries, replacing the
 * stored list.
 */
using Gardano.Helper;
using Gardano.Windows.Input;
using Zendetor.Business.Project;
using Zendetor.ComponentModel;
using Zendetor.Helper;
using Zendetor.Models.Shortcut;
using Zendetor.ViewModels.Shortcut;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Zendetor.ViewModels.Config.Shortcut
{
    public class ShortcutViewModel
    {
        #region DIRECTION
        internal static Type[] Open()
        {
            using (RegisterModelBinder binder = new RegisterModelBinder(typeof(ShortcutModel)))
            {
                // A missing Shortcut text reads as empty and gives an empty array. Type.GetType
                // returns null for a name it cannot resolve, so the array can hold nulls, and
                // these match no listed entry later.
                IEnumerable<Type> types = ((binder.Deserialize() as ShortcutModel).Shortcut ?? string.Empty)
                    .SplitPerLine()
                    .Select(action =>
                    {
                        return Type.GetType(action);
                    });

                return types.ToArray();
            }
        }

        internal static void Save(IEnumerable<Type> types)
        {
            if (types == null)
                throw new ArgumentNullException("types");

            // Each type is written by its ToString, one per line, which is the text Open splits
            // and passes back to Type.GetType.
            string arguments = string.Join(Environment.NewLine, types);
            using (RegisterModelBinder binder = new RegisterModelBinder(typeof(ShortcutModel)))
                binder.Serialize(new ShortcutModel() { Shortcut = arguments });
        }
        #endregion

        #region Models

        private GroupViewModelCollection _groups = new GroupViewModelCollection();
        #endregion

        #region Commands

        public ShortcutViewModel()
        {
            InitializeShortcut();

            _saveCommand = new RelayCommand(SaveExecute);
        }

        public GroupViewModelCollection Groups
        {
            get { return _groups; }
        }

        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get { return _saveCommand; }
        }
        #endregion

        #region METHODS

        protected virtual void InitializeShortcut()
        {
            // Sorting by full name fixes the order in which groups and entries are added.
            IOrderedEnumerable<Type> projects = typeof(Zendetor.ViewModels.Designer.Project.ProjectViewModel)
                .SubTypes()
                .OrderBy(action => action.FullName);

            foreach (var item in projects.Where(action => !action.IsAbstract))
            {
                // Only display names that split into exactly two parts are listed: the first names
                // the group, the second the entry inside it. Any other shape is skipped.
                string[] names = GroupHelper.TryParseTree(TypeDescriptor.GetDisplayName(item));
                if (names.Length == 2)
                {
                    {
                        // A group is created only when none of that name exists, so at most one
                        // matches and SingleOrDefault does not throw.
                        GroupViewModel group = Groups.SingleOrDefault(action =>
                        {
                            return names[0].Equals(action.Name);
                        });

                        if (group == null)
                        {
                            group = new GroupViewModel() { Name = names[0] };
                            Groups.Add(group);
                        }

                        group.Projects.Add(new ProjectViewModel(item) { Name = names[1] });
                    }
                }
            }

            {
                Type[] types = Open();
                // Runs after all groups are built, so every listed entry is checked against the
                // stored types.
                foreach (ProjectViewModel item in Groups.SelectMany(action => action.Projects))
                {
                    Type type = (Type)item;
                    if (types.Any(action => action == type))
                    {
                        item.IsUsed = true;
                    }
                }
            }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Collects the marked entries from all groups, and unmarked ones are left out of the
        /// stored list.
        /// </summary>
        protected virtual void SaveExecute(object parameter)
        {
            IEnumerable<ProjectViewModel> projects = Groups
                .SelectMany(action => action.Projects)
                .Where(action => (action as ProjectViewModel).IsUsed);

            Save(projects.Select(action => (Type)action));
        }
        #endregion
    }
}
