using System;
using System.Linq;
using Zendetor.ComponentModel;
using Zendetor.Business.Project;
using Zendetor.ViewModels.Designer.Project.Board18.LineFiesta16;
using Zendetor.ViewModels.Designer.Project.Board18.LineFiesta18;
using Zendetor.ViewModels.Designer.Project.Board18.LineFocus16;
using Zendetor.ViewModels.Designer.Project.Board18.LineFocus18;
using Zendetor.ViewModels.Designer.Project.Board18.LineFocus16II;
using Zendetor.ViewModels.Designer.Project.Board18.LineFocus18II;
using Zendetor.ViewModels.Designer.Project.Board18.LineLibra;
using Zendetor.ViewModels.Designer.Project.Frame10.LineFala;
using Zendetor.ViewModels.Designer.Project.Frame10.LinePolo;
using Zendetor.ViewModels.Designer.Project.Frame18.LineLibra;
using Zendetor.ViewModels.Designer.Project.Galaxy.LineGalaxy;
using Zendetor.ViewModels.Designer.Project.Inter.LineInter;
using Zendetor.ViewModels.Config.Shortcut;
using Zendetor.ViewModels.Shortcut;

namespace Zendetor.ViewModels.Home.Shortcut
{
    /// <summary>
    /// Provides view model logic for the <see cref="Zendetor.Views.Menu.ShortcutView"/> class.
    /// </summary>
    public class ShortcutViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortcutViewModel"/> class.
        /// </summary>
        public ShortcutViewModel()
        {
            // Groups are filled once, at construction. Later configuration changes are not
            // reflected.
            InitializeShortcut();
        }

        #endregion Constructor

        #region Groups

        private GroupViewModelCollection _groups = new GroupViewModelCollection();
        /// <summary>
        /// Gets the collection of the <see cref="GroupViewModel"/> instances to be used in the <see cref="Zendetor.Views.Menu.ShortcutView"/> view.
        /// </summary>
        public GroupViewModelCollection Groups
        {
            get
            {
                return _groups;
            }
        }

        private void InitializeShortcut()
        {
            //Opens the list of types to be presented in the list of recently opened projects.
            System.Type[] value = Zendetor.ViewModels.Config.Shortcut.ShortcutViewModel.Open();

            // When no configured list exists, every known product line is offered in this fixed
            // order.
            if (value.Length == 0)
            {
                value = new Type[]
                        {
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFiesta16.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFiesta18.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFocus16.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFocus18.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFocus16II.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineFocus18II.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Board18.LineLibra.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Frame10.LineFala.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Frame10.LinePolo.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Frame18.LineLibra.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Galaxy.LineGalaxy.ProjectViewModel),
                            typeof(Zendetor.ViewModels.Designer.Project.Inter.LineInter.ProjectViewModel),
                        };
            }

            // A display name must split into exactly a group and a project name. Any other shape
            // is skipped silently.
            foreach (Type type in value)
            {
                //Opens group and project names associated with the specified type.
                string[] names = GroupHelper.TryParseTree(TypeDescriptor.GetDisplayName(type));

                if (names.Length == 2)
                {
                    //Creates new project option.
                    ProjectViewModel project = new ProjectViewModel(type) { Name = names[1] };

                    //Provides searching of the group wrapper.
                    GroupViewModel existing = Groups.SingleOrDefault(action => names[0].Equals(action.Name));

                    //Creates new group option if not found.
                    if (existing == null)
                    {
                        // Groups appear in the order their first project is met.
                        existing = new GroupViewModel() { Name = names[0] };
                        Groups.Add(existing);
                    }

                    //Adds new project option.
                    existing.Projects.Add(project);
                }
            }
        }

        #endregion Groups
    }
}
