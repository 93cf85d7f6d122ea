/*
 * Wraps a JoinModel as a row in a profile list. It exposes the model's group Guid as Profil and
 * its name, both read-only. It also holds two commands that the owning ProfilViewModel assigns
 * once, so each row can open or preview itself.
 */
using Gardano.Models.Dictionary.Group;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Gardano.ViewModels.Designer.Dictionary.Profil
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private JoinModel _join;
        private ICommand _openCommand;
        private ICommand _testCommand;

        public ItemViewModel(JoinModel join)
        {
            if (join == null) throw new ArgumentNullException("join");

            _join = join;
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        
        /// <summary>
        /// This Guid is what ProfilViewModel passes to its outer open command and matches against
        /// when Raise picks the selected row.
        /// </summary>
        public Guid Profil
        {
            get
            {
                return _join.Group;
            }
            // Rows are rebuilt from the models rather than edited, so writes are rejected.
            set
            {
                throw new NotSupportedException();
            }
        }

        public String Name
        {
            get
            {
                return _join.Name;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public ICommand OpenCommand
        {
            get { return _openCommand; }
            // Set-once like TestCommand: a second non-null assignment throws, while null leaves it
            // open.
            set
            {
                if (this.OpenCommand != null) throw new NotSupportedException();

                _openCommand = value;
            }
        }

        public ICommand TestCommand
        {
            get { return _testCommand; }
            set
            {
                if (this.TestCommand != null) throw new NotSupportedException();

                _testCommand = value;
            }
        }
    }
}
