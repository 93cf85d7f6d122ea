using System;
using Zendetor.ViewModels.Home.News;
using Zendetor.ViewModels.Home.Open;
using Zendetor.ViewModels.Home.Shortcut;

namespace Zendetor.ViewModels.Home
{
    /// <summary>
    /// Provides view model logic for the <see cref="Zendetor.Views.Home.HomeView"/> class.
    /// </summary>
    public class HomeViewModel : FocusViewModel
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeViewModel"/> class.
        /// </summary>
        public HomeViewModel()
        {
            // Any IsFocus notification rebuilds all sections, whether focus is gained or lost.
            // Every rebuild replaces the section instances, so state held in the old ones is
            // dropped.
            PropertyChanged += (sender, args) =>
                {
                    switch (args.PropertyName)
                    {
                        case "IsFocus":
                            Initialize();
                            break;
                    }
                };
        }

        /// <summary>
        /// Initializes structure of the home view.
        /// </summary>
        protected virtual void Initialize()
        {
            // The sections are built in this order: news, open, shortcut. Each setter raises its
            // own notification, so bindings update once per section.
            Action[] invokers = new Action[]
                    { 
                        InitializeNews,
                        InitializeOpen,
                        InitializeShortcut
                    };

            foreach (var invoker in invokers)
            {
                invoker.Invoke();
            }
        }

        #endregion Constructor

        #region News

        private NewsViewModel _news;
        /// <summary>
        /// Gets a value that represents the news section.
        /// </summary>
        /// <remarks>When new value is set, then property changed notification is raised.</remarks>
        public NewsViewModel News
        {
            get
            {
                return _news;
            }
            protected set
            {
                _news = value;
                OnPropertyChanged("News");
            }
        }

        /// <summary>
        /// Initializes the news section.
        /// </summary>
        protected virtual void InitializeNews()
        {
            // A new instance is created on every initialization. It is not reused.
            News = new NewsViewModel();
        }

        #endregion News

        #region Open

        private OpenViewModel _open;
        /// <summary>
        /// Gets a value that represents the open project section.
        /// </summary>
        /// <remarks>When new value is set, then property changed notification is raised.</remarks>
        public OpenViewModel Open
        {
            get
            {
                return _open;
            }
            private set
            {
                _open = value;
                OnPropertyChanged("Open");
            }
        }

        /// <summary>
        /// Initializes the open project section.
        /// </summary>
        protected virtual void InitializeOpen()
        {
            // A new instance is created on every initialization, so the command is recreated as
            // well.
            Open = new OpenViewModel();
        }

        #endregion Open

        #region Shortcut

        private ShortcutViewModel _shortcut;
        /// <summary>
        /// Gets a value that represents the shortcut section.
        /// </summary>
        /// <remarks>When new value is set, then property changed notification is raised.</remarks>
        public ShortcutViewModel Shortcut
        {
            get
            {
                return this._shortcut;
            }
            set
            {
                this._shortcut = value;
                this.OnPropertyChanged("Shortcut");
            }
        }

        /// <summary>
        /// Initializes the shortcut section.
        /// </summary>
        protected virtual void InitializeShortcut()
        {
            // The shortcut groups are read again from configuration each time this runs.
            Shortcut = new ShortcutViewModel();
        }

        #endregion Shortcut
    }
}
