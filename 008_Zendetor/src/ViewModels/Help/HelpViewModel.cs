using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Input;
using Gardano.Windows.Input;

namespace Zendetor.ViewModels.Help
{
    /// <summary>
    /// Provides view model logic for the <see cref="Zendetor.Views.Help.HelpView"/> class.
    /// </summary>
    public class HelpViewModel
    {
        #region Field

        /// <summary>
        /// This folder is relative to the folder of the executing assembly, not to the working
        /// directory.
        /// </summary>
        private const string PATH = "Content\\Assembly";

        private string _assembly = string.Empty;

        #endregion Field

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HelpViewModel"/> class.
        /// </summary>
        /// <param name="assembly">The name of the file to be opened.</param>
        /// <exception cref="ArgumentNullException">assembly is null reference.</exception>
        public HelpViewModel(string assembly)
        {
            // An empty name is rejected the same way as null, so a later command never points at
            // the bare folder.
            if (string.IsNullOrEmpty(assembly))
            {
                throw new ArgumentNullException("assembly");
            }

            _assemblyCommand = new RelayCommand(AssemblyExecute);
            _assembly = assembly;
        }

        #endregion Constructor

        #region AssemblyCommand

        private ICommand _assemblyCommand;
        /// <summary>
        /// Gets the <see cref="System.Windows.Input.ICommand"/> instance of <see cref="RelayCommand"/> class that abstracts the business logic to be executed
        /// between this class instance and <see cref="UserControl"/>.
        /// </summary>
        public ICommand AssemblyCommand
        {
            get
            {
                return _assemblyCommand;
            }
        }

        private void AssemblyExecute(object parameter)
        {
            FileInfo information = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // For example, the name "guide.pdf" resolves to <install
            // folder>\Content\Assembly\guide.pdf.
            String path = Path.Combine(information.Directory.FullName, PATH, this._assembly);

            // Starting a file path opens it with the program Windows associates with its
            // extension.
            ProcessStartInfo startinfo = new ProcessStartInfo(path);
            Process process = Process.Start(startinfo);
            if (process != null)
                process.Dispose();
        }

        #endregion AssemblyCommand
    }
}
