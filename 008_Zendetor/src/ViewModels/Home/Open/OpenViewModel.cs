using System.Windows.Input;
using Gardano.Windows.Input;
using Gardano.ViewModels.Designer.Project;
using Zendetor.Views.Designer;

namespace Zendetor.ViewModels.Home.Open
{
    /// <summary>
    /// Provides view model logic for the open project section of the home view.
    /// </summary>
    public class OpenViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenViewModel"/> class.
        /// </summary>
        public OpenViewModel()
        {
            // This virtual call runs inside the constructor, so an override executes before the
            // constructor body of any derived class.
            InitializeOpen();
        }

        #endregion Constructor

        #region OpenCommand

        private ICommand _openCommand;
        /// <summary>
        /// Gets the <see cref="System.Windows.Input.ICommand"/> instance of <see cref="RelayCommand"/> class that abstracts the business logic to be executed
        /// between this class instance and <see cref="UserControl"/>.
        /// </summary>
        public ICommand OpenCommand
        {
            get
            {
                return _openCommand;
            }
        }

        /// <summary>
        /// Provides the main logic for executing the command.
        /// </summary>
        public void OpenExecute(object parameter)
        {
            //Load existing project into designer.
            ProjectViewModel viewmodel = ProjectViewModel.Open();

            //Interrupted when no project has been loaded.
            if (viewmodel == null)
            {
                return;
            }

            //Creates the main application window.
            DesignerView view = new DesignerView { DataContext = viewmodel };

            //Shows the window.
            view.Show();
        }

        /// <summary>
        /// Provides initialization of the open command.
        /// </summary>
        protected virtual void InitializeOpen()
        {
            // An override must assign _openCommand, or OpenCommand returns null.
            _openCommand = new RelayCommand(OpenExecute);
        }

        #endregion OpenCommand

    }
}
