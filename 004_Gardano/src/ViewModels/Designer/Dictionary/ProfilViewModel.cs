/*
 * Lists profiles from a JoinModelCollection, keeping only those the outer open command accepts,
 * and tracks a selected and a hovered profile. Setting Profil forwards its Guid to the outer
 * command through a handler that Initialize installs. Raise reads the collection stored by
 * Initialize, so Initialize must run first. TestCommand only moves the hover.
 */
using Gardano.Models.Dictionary;
using Gardano.Models.Dictionary.Group;
using Gardano.ViewModels.Designer.Dictionary.Profil;
using Gardano.Windows.Input;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace Gardano.ViewModels.Designer.Dictionary
{
    public class ProfilViewModel : INotifyPropertyChanged
    {
        private JoinModelCollection _joins;
        private ICommand _openCommand;
        private ItemViewModel _profile;
        private ItemViewModel _profileHover;

        public ProfilViewModel(ICommand open)
        {
            if (open == null) throw new ArgumentNullException("open");

            _openCommand = open;

            this.TestCommand = new RelayCommand(this.TestExecute, this.TestCanExecute);
            this.OpenCommand = new RelayCommand(this.OpenExecute, this.OpenCanExecute);
            this.Profiles = new ItemViewModelCollection();
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        
        public ItemViewModel Profil
        {
            get { return _profile; }
            // The notification fires even when the same row is assigned again, and each
            // notification reopens the profile through the handler from Initialize.
            set
            {
                _profile = value;
                OnPropertyChanged("Profil");
            }
        }

        public ItemViewModel ProfilHover
        {
            get { return _profileHover; }
            set
            {
                _profileHover = value;
                OnPropertyChanged("ProfilHover");
            }
        }

        public ItemViewModelCollection Profiles
        {
            get;
            private set;
        }

        public ICommand OpenCommand { get; set; }

        public ICommand TestCommand { get; set; }

        public void Initialize(JoinModelCollection joins)
        {
            if (joins == null) throw new ArgumentNullException("joins");

            _joins = joins;

            // Each call to Initialize adds another handler, so repeated calls open the profile
            // once per call.
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler
            (
                (sender, args) =>
                {
                    if (!"Profil".Equals(args.PropertyName)) return;
                    this.OpenExecute(Profil);
                }
            );
        }

        public void Raise(Guid? profil)
        {
            Profiles.Clear();
            // Clearing the selection still notifies; OpenExecute then ignores the null row.
            if (profil == null) Profil = null;
            else
            {
                foreach (ItemViewModel joinmodel in
                    from actJoin in _joins
                    select new ItemViewModel(actJoin))
                {
                    // Through OpenCanExecute, the outer command is asked about the row's Guid.
                    bool canOpen = OpenCommand.CanExecute(joinmodel);
                    if (canOpen)
                    {
                        joinmodel.OpenCommand = this.OpenCommand;
                        joinmodel.TestCommand = this.TestCommand;
                        Profiles.Add(joinmodel);
                    }
                }
                // ProfilHover is assigned first, then Profil, which opens the match. No match
                // yields null for both. More than one kept row with that Guid makes
                // SingleOrDefault throw InvalidOperationException.
                Profil = ProfilHover = Profiles.SingleOrDefault(action => action.Profil == profil);
            }
        }

        protected void OnPropertyChanged(String name)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void TestExecute(object parameter)
        {
            ProfilHover = parameter as ItemViewModel;
            // Listeners receive one ProfilHover notification from the setter and a second from
            // this line.
            OnPropertyChanged("ProfilHover");
        }

        private bool TestCanExecute(object parameter)
        {
            return true;
        }

        private void OpenExecute(object parameter)
        {
            ItemViewModel item = parameter as ItemViewModel;
            // Parameters that are not profile rows, including null, are ignored here, and
            // OpenCanExecute reports them as not executable.
            if (item == null) return;

            _openCommand.Execute(item.Profil);
        }

        private bool OpenCanExecute(object parameter)
        {
            ItemViewModel item = parameter as ItemViewModel;
            if (item == null) return false;

            return _openCommand.CanExecute(item.Profil);
        }
    }
}
