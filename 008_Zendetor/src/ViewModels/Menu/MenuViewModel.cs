using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Gardano.Windows.Input;
using Zendetor.Core;
using Zendetor.Helper;
using Zendetor.Models.Pricelist;
using Zendetor.ViewModels.About;
using Zendetor.ViewModels.Config;
using Zendetor.ViewModels.Designer.Project;
using Zendetor.ViewModels.Dictionary;
using Zendetor.ViewModels.Home;
using Zendetor.ViewModels.License;
using Zendetor.Views.Designer;

namespace Zendetor.ViewModels.Menu
{
    /// <summary>
    /// The main window: its screens, the one shown, and the start. At the start the price list
    /// downloaded last time is imported and the next one is asked for. While the trial has
    /// expired and no licence is registered, only the licence screen is offered, and no designer
    /// is started.
    /// </summary>
    public class MenuViewModel : INotifyPropertyChanged
    {
        #region Field
        private const string PRICELIST = @"Pricelist.xml";
        private readonly ICommand _showCommand;
        private FocusViewModel _current;
        #endregion

        #region Constructor
        public MenuViewModel()
        {
            Home = new HomeViewModel();
            Catalog = new CatalogViewModel();
            Config = new ConfigViewModel();
            License = new LicenseViewModel();
            About = new AboutViewModel();
            _showCommand = new RelayCommand(ShowExecute, ShowCanExecute);
            // The licence screen closes itself (IsFocus false) once a licence is registered.
            License.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "IsFocus" && !License.IsFocus && Current == License)
                    Show(Home);
            };
            InitializePricelist();
            Show(IsExpired ? (FocusViewModel)License : Home);
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion

        #region Screens
        public HomeViewModel Home { get; private set; }

        public CatalogViewModel Catalog { get; private set; }

        public ConfigViewModel Config { get; private set; }

        public LicenseViewModel License { get; private set; }

        public AboutViewModel About { get; private set; }

        /// <summary>
        /// The screen shown.
        /// </summary>
        public FocusViewModel Current
        {
            get { return _current; }
        }

        /// <summary>
        /// The trial is over and no licence is registered. The stored licence decides, not the
        /// number typed into the licence screen.
        /// </summary>
        public bool IsExpired
        {
            get { return LicenseViewModel.IsExpired(new LicenseViewModel()); }
        }
        #endregion

        #region ShowCommand
        /// <summary>
        /// Shows the screen given as the parameter.
        /// </summary>
        public ICommand ShowCommand
        {
            get { return _showCommand; }
        }

        private bool ShowCanExecute(object parameter)
        {
            FocusViewModel screen = parameter as FocusViewModel;
            return screen != null && (screen == License || !IsExpired);
        }

        private void ShowExecute(object parameter)
        {
            if (ShowCanExecute(parameter))
                Show((FocusViewModel)parameter);
        }

        /// <summary>
        /// The screen shown loses its focus and the new one gets it, which loads it.
        /// </summary>
        private void Show(FocusViewModel screen)
        {
            if (Current == screen)
                return;
            FocusViewModel previous = _current;
            _current = screen;
            PropertyChanged(this, new PropertyChangedEventArgs("Current"));
            if (previous != null)
                previous.IsFocus = false;
            screen.IsFocus = true;
        }
        #endregion

        #region Start
        /// <summary>
        /// Opens the designer for a new project of the product line.
        /// </summary>
        public static void Start(Type projectType)
        {
            ProjectViewModel viewmodel = Create(projectType);
            if (viewmodel == null)
                return;
            DesignerView view = new DesignerView { DataContext = viewmodel };
            view.Show();
        }

        /// <summary>
        /// A new project of the product line, or null while the trial has expired.
        /// </summary>
        internal static ProjectViewModel Create(Type projectType)
        {
            if (projectType == null)
                throw new ArgumentNullException("projectType");
            if (LicenseViewModel.IsExpired(new LicenseViewModel()))
                return null;
            return (ProjectViewModel)Activator.CreateInstance(projectType);
        }

        /// <summary>
        /// Imports the price list downloaded last time, then downloads the next one, newer than the
        /// dictionary's, for the next start.
        /// </summary>
        protected virtual void InitializePricelist()
        {
            FileInfo file = DictionaryHelper.TempFile(PRICELIST);
            ProductModelCollection products = PricelistCore.ImportFromFile(file);
            using (DataCore core = (DataCore)Gardano.Core.DataCore.Current)
            {
                if (products != null && products.Any())
                    core.PricelistImport(products);
                PricelistCore.ImportFromService(file, core.PricelistVersionGet());
            }
        }
        #endregion
    }
}
