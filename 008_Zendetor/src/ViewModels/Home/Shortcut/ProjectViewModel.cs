using System;
using Zendetor.ComponentModel;
using Zendetor.Business.Project;
using Zendetor.ViewModels.Shortcut;
using Zendetor.ViewModels.Menu;
using System.Windows.Input;
using Gardano.Windows.Input;

namespace Zendetor.ViewModels.Home.Shortcut
{
    /// <summary>
    /// Wrapper of the <see cref="System.Type"/> instance for the second type shortcut command.
    /// </summary>
    public class ProjectViewModel : Zendetor.ViewModels.Shortcut.ProjectViewModel
    {
        #region Field

        private ICommand _openCommand;

        #endregion Field

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectViewModel"/> class.
        /// </summary>
        /// <param name="type">The <see cref="System.Type"/> instance to be the source fot the view model.</param>
        public ProjectViewModel(Type type)
            : base(type)
        {
            // The command parameter is ignored. The type given to the constructor decides what is
            // started.
            _openCommand = new RelayCommand((object parameter) => { OpenExecute(); });
        }

        #endregion Constructor

        #region OpenCommand


        /// <summary>
        /// Gets the <see cref="System.Windows.Input.ICommand"/> instance of <see cref="RelayCommand"/> class that abstracts the execution logic between this class instance and a UI class.
        /// </summary>
        public ICommand OpenCommand
        {
            get
            {
                return _openCommand;
            }
        }

        private void OpenExecute()
        {
            // The designer is started for the project type this shortcut wraps.
            MenuViewModel.Start(this._type);
        }

        #endregion OpenCommand
    }
}
