/*
 * Binds a settings form to one distributor record. The constructor loads the stored
 * DistributorModel through ConfigCore. Each string property reads and writes that same model
 * instance, and it raises PropertyChanged only when the value really changes. SaveCommand writes
 * the instance back through ConfigCore. Because edits go straight into the held model, a save
 * stores whatever the form shows at that moment, with no separate copy step.
 */
using System.ComponentModel;
using System.Windows.Input;
using Gardano.Windows;
using Gardano.Windows.Input;


using Zendetor.Models.Configuration;
using Zendetor.Models.Configuration.Distributor;
using Zendetor.Core;

namespace Zendetor.ViewModels.Config.Config
{
    /// <summary>
    /// 販売者
    /// </summary>
    public class DistributorViewModel : INotifyPropertyChanged
    {
        #region 関連メソッド

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DistributorViewModel()
        {
            // The command is created before the load attempt, so SaveCommand is set even when
            // loading throws.
            this._saveCommand = new RelayCommand(
                this.SaveExecute,
                this.SaveCanExecute);

            try
            {
                // If this call throws, the exception is dropped and the empty DistributorModel
                // from the field initializer stays in place. The form then opens blank instead of
                // failing.
                _distributor = ConfigCore.Distributor();

            }
            catch
            {

            }
        }

 
        #endregion

        #endregion






        #region プロパティ

        #region Distributor
        /// <summary>
        /// The field initializer runs before the constructor body, so this is set before the load
        /// attempt. Every property below reads and writes this one instance, which SaveExecute also
        /// passes to ConfigCore.
        /// </summary>
        private DistributorModel _distributor = new DistributorModel();
        #endregion



        #region Name

        public string Name 
        {
            set 
            {
                // The check compares through the getter with string value equality. Assigning the
                // same text, or null over null, changes nothing and raises no event.
                if (this.Name == value) return;
                this._distributor.Name = value;
                this.OnPropertyChanged("Name");
            }
            get { return this._distributor.Name; }
        }

        #endregion

        #region Corporation

        public string Corporation
        {
            set
            {
                if (this.Corporation == value) return;
                this._distributor.Corporation = value;
                this.OnPropertyChanged("Corporation");
            }
            get { return this._distributor.Corporation; }
        }

        #endregion

        #region Street

        public string Street
        {
            set
            {
                if (this.Street == value) return;
                // The model is changed before the notification, so handlers that read Street see
                // the new value.
                this._distributor.Street= value;
                this.OnPropertyChanged("Street");
            }
            get { return this._distributor.Street; }
        }

        #endregion

        #region City

        public string City
        {
            set
            {
                if (this.City == value) return;
                this._distributor.City = value;
                this.OnPropertyChanged("City");
            }
            get { return this._distributor.City; }
        }

        #endregion

        #region Postcode

        public string Postcode
        {
            set
            {
                if (this.Postcode == value) return;
                this._distributor.Postcode = value;
                this.OnPropertyChanged("Postcode");
            }
            get { return this._distributor.Postcode; }
        }

        #endregion

        #region Phone

        public string Phone
        {
            set
            {
                if (this.Phone == value) return;
                this._distributor.Phone = value;
                this.OnPropertyChanged("Phone");
            }
            get { return this._distributor.Phone; }
        }

        #endregion
        #endregion



        #region コマンド
        private ICommand _saveCommand;
            
        /// <summary>
        /// 保存
        /// </summary>
        public ICommand SaveCommand
        {
            get { return this._saveCommand; }
        }

        #region SaveExecute / SaveCanExecute 
        /// <summary>
        /// 保存
        /// </summary>
        public void SaveExecute(object parameter)
        {
            // The wait cursor is disposed when the save returns or throws. A failure is not
            // swallowed: the program's handler of unhandled errors shows its message, and the
            // form keeps what was typed.
            using (new WaitCursor())
                ConfigCore.Distributor(this._distributor);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool SaveCanExecute(object parameter)
        {
            // This always returns true, so saving is offered even when nothing was edited or the
            // load failed.
            return true;
        }
        #endregion


        #endregion


        #region INotifyPropertyChanged
        /// <summary>
        /// Starting with an empty handler lets OnPropertyChanged invoke the event without a null
        /// check when no view has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };


        /// <summary>
        /// 指定したプロパティの更新通知を送信する
        /// </summary>
        private void OnPropertyChanged(params string[] names)
        {
            // One event is raised per name, in the order given. Called with no names, it raises
            // nothing.
            foreach (string name in names)
            {
                var args = new PropertyChangedEventArgs(name);

                this.PropertyChanged(this, args);
            }
        }
        #endregion
    }
}
