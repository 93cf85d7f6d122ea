/*
 * Holds the distributor, language and shortcut sub view models of the settings screen and rebuilds
 * them when the screen takes focus. A PropertyChanged handler attached in the constructor calls
 * Initialize on every IsFocus notification, but Initialize returns early unless IsFocus is true,
 * so losing focus changes nothing. Each rebuild replaces all three objects with fresh instances,
 * discarding any state held by the previous ones, and each replacement raises its own
 * notification.
 */
using Zendetor.ViewModels.Config.Config;
using Zendetor.ViewModels.Config.Shortcut;
using System;

namespace Zendetor.ViewModels.Config
{
    public class ConfigViewModel : FocusViewModel
    {
        static ConfigViewModel()
        {
        }
        public ConfigViewModel()
        {
            PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case "IsFocus": (sender as ConfigViewModel).Initialize(); break;
                }
            };
        }

        protected virtual void Initialize()
        {
            if (!IsFocus) { return; }
            // The array fixes the order as Distributor, then Language, then Shortcut; each
            // initializer is virtual, so a derived class can change what gets created.
            Action[] actions = new Action[] { InitializeDistributor, InitializeLanguage, InitializeShortcut };
            foreach (Action action in actions) { action(); }
        }

        //====DISTRIBUTOR===========================================================
        private DistributorViewModel _distributor;
        public DistributorViewModel Distributor
        {
            get { return _distributor; }
            set
            {
                _distributor = value;
                OnPropertyChanged("Distributor");
            }
        }
        protected virtual void InitializeDistributor()
        {
            Distributor = new DistributorViewModel();
        }


        //====LANGUAGE===========================================================
        private LanguageViewModel _language;
        public LanguageViewModel Language
        {
            get { return _language; }
            set
            {
                _language = value;
                OnPropertyChanged("Language");
            }
        }
        protected virtual void InitializeLanguage()
        {
            Language = new LanguageViewModel();
        }

        //====SHORTCUT===========================================================
        private ShortcutViewModel _shortcut;
        public ShortcutViewModel Shortcut
        {
            get { return _shortcut; }
            set
            {
                _shortcut = value;
                OnPropertyChanged("Shortcut");
            }
        }
        protected virtual void InitializeShortcut()
        {
            Shortcut = new ShortcutViewModel();
        }

        
    }
}
