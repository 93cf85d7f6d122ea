using Framework.Core;
using Framework.Models;
using Zendetor.Core;
using Zendetor.License;
using Zendetor.Resources.Register;
using Zendetor.Models.Register;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Input;
using Gardano.Windows.Input;

namespace Zendetor.ViewModels.License
{
    /// <summary>
    /// Provides view model for the <see cref="LicenseView"/> class.
    /// </summary>
    public class LicenseViewModel : FocusViewModel,
        IDataErrorInfo
    {
        #region Field

        /// <summary>
        /// The trial length in days, measured from Activation.
        /// </summary>
        private const Int32 MAXDAY = 14;

        private LicenseModel register;

        #endregion

        #region License

        /// <summary>
        /// Gets or sets a value that represents License child instance.
        /// </summary>
        public LicenseNumber License
        {
            get
            {
                return LicenseMethod();
            }

            set
            {
                LicenseMethod(value);
            }
        }

        private LicenseNumber LicenseMethod()
        {
            return register.License;
        }

        /// <summary>
        /// Each of the six blocks is merged separately. A block given as "00000" keeps its current
        /// value, and any other block replaces it. For example, a new value of
        /// 00000-ABCDE-00000-... changes only the second block.
        /// </summary>
        private void LicenseMethod(LicenseNumber license)
        {
            /*
             * Blocks given as "00000" keep their current value.
             */
            Char[][] value = new Char[][] { this.License.BlockA, this.License.BlockB, this.License.BlockC, this.License.BlockD, this.License.BlockE, this.License.BlockF };
            Char[][] parameter = new Char[][] { license.BlockA, license.BlockB, license.BlockC, license.BlockD, license.BlockE, license.BlockF };

            // Exactly six blocks are read, matching the six constructor arguments of
            // LicenseNumber.
            for (int index = 0; index < 6; index++)
            {
                String block = new String(parameter[index]);
                if (!block.Equals("00000"))
                {
                    value[index] = parameter[index];
                }
            }

            // A new LicenseNumber is always stored and notified, even when no block changed.
            register.License = new LicenseNumber(value[0], value[1], value[2], value[3], value[4], value[5]);
            OnPropertyChanged("License");
        }

        #endregion

        #region Constructor

        static LicenseViewModel()
        {
        }

        /// <summary>
        /// Determines whether the license registration is still valid or it has completely expired.
        /// </summary>
        /// <param name="license">An instance of the <see cref="LicenseViewModel"/> class.</param>
        public static Boolean IsExpired(LicenseViewModel license)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }

            //First check is completed when property License is empty
            if (license.License == LicenseNumber.Empty)
            {
                //Second check is completed when property Activation has some value.
                if (license.register.Activation.HasValue)
                {
                    //Provides calculation of the remaining days.
                    return (DateTime.Now - license.register.Activation.Value).Days > MAXDAY;
                }
            }

            //If no expired is reported, either license is blank or setup is reinstalled.
            return false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseViewModel"/> class.
        /// </summary>
        public LicenseViewModel()
        {
            InitializeLicense();
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets the invalid information of the view.
        /// </summary>
        public String Error
        {
            get
            {
                // The whole-object error is always empty. Errors are reported per property through
                // the indexer.
                return String.Empty;
            }
        }

        #endregion

        #region SaveCommand

        private ICommand _saveCommand;
        /// <summary>
        /// Gets the <see cref="System.Windows.Input.ICommand"/> instance of <see cref="RelayCommand"/> class that abstracts the business logic to be executed
        /// between this class instance and <see cref="UserControl"/>.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                return this._saveCommand;
            }
        }

        ///<summary>
        ///Gets error message indicating what is wrong with this object.
        ///</summary>
        ///<returns>
        ///An error message indicating what is wrong with this object. The default is an empty string ("").
        ///</returns>
        public String this[String column]
        {
            get
            {
                // Validation runs against the attributes of the named property only. A null result
                // means the property is valid.
                ErrorModel error = ValidateCore.Validate(this, column);
                if (error != null)
                {
                    return error.Message;
                }

                return String.Empty;
            }
        }
        /// <summary>
        /// Provides the main logic for executing the command.
        /// </summary>
        public void SaveExecute(Object parameter)
        {
            try
            {
                // The wait cursor is restored even when registration throws.
                using (new WaitCursor())
                {
                    LicenseCore.Register(register);
                }

                //Closes window when registration has correctly been registered
                IsFocus = false;
            }
            catch (Exception exception)
            {
                // Any failure is shown as a message and the window stays open with its data
                // intact.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Gets the value indicating whether the <see cref="SaveCommand"/> command will be 
        /// available for execution or it will be disabled.
        /// </summary>
        public Boolean SaveCanExecute(Object parameter)
        {
            /*
             *When correct license number has been assigned all properties got their readonly status
             */
            if (this.register.License == LicenseNumber.Empty)
            {
                return (!String.IsNullOrEmpty(Name) &&
                        !String.IsNullOrEmpty(Corporation) &&
                        !String.IsNullOrEmpty(Street) &&
                        !String.IsNullOrEmpty(NoBuilding) &&
                        !String.IsNullOrEmpty(City) &&
                        !String.IsNullOrEmpty(Postcode) &&
                        !String.IsNullOrEmpty(Email));
            }
            else
            {
                // Once a licence number is set, only its own validity decides whether the command
                // is enabled.
                return this.register.License.IsCorrect();
            }
        }

        /// <summary>
        /// Initializes Save command.
        /// </summary>
        protected virtual void InitializeLicense()
        {
            // The command is created before register is loaded. CanExecute reads register, so a
            // query before this line completes would fail.
            this._saveCommand = new RelayCommand(
                        (Object parameter) => { this.SaveExecute(parameter); },
                        (Object parameter) => { return this.SaveCanExecute(parameter); });

            // Every property of this view model reads and writes this model directly.
            register = LicenseCore.Details();
        }

        #endregion

        #region Name

        /// <summary>
        /// Gets or sets a value that represent the name of the context user.
        /// </summary> 
        [Required(ErrorMessageResourceName = "RequiredName", ErrorMessageResourceType = typeof(ErrorResource))]
        public String Name
        {
            get
            {
                return register.Name;
            }
            set
            {
                // Setting an equal value raises no notification. The same rule applies to every
                // registration field below.
                if (Name == value)
                {
                    return;
                }

                register.Name = value;
                OnPropertyChanged("Name");
            }

        }

        #endregion

        #region Corporation

        /// <summary>
        /// Gets or sets a value that represent the name of the work company.
        /// </summary> 
        [Required(ErrorMessageResourceName = "RequiredCorporation", ErrorMessageResourceType = typeof(ErrorResource))]
        public String Corporation
        {
            get
            {
                return register.Corporation;
            }
            set
            {
                if (Corporation == value)
                {
                    return;
                }

                register.Corporation = value;
                OnPropertyChanged("Corporation");
            }

        }

        #endregion

        #region Tax

        /// <summary>
        /// Gets or sets a value that represent the identification number of the work company.
        /// </summary> 
        public String Tax
        {
            get
            {
                return register.Tax;
            }
            set
            {
                if (Tax == value)
                {
                    return;
                }

                register.Tax = value;
                OnPropertyChanged("Tax");
            }

        }

        #endregion

        #region Street

        /// <summary>
        /// Gets or sets a value that represent the street of the address.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredStreet", ErrorMessageResourceType = typeof(ErrorResource))]
        public String Street
        {
            get
            {
                return register.Street;
            }
            set
            {
                if (Street == value)
                {
                    return;
                }

                register.Street = value;
                OnPropertyChanged("Street");
            }

        }

        #endregion

        #region NoBuilding

        /// <summary>
        /// Gets or sets a value that represent the building number of the address.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredNoBuilding", ErrorMessageResourceType = typeof(ErrorResource))]
        public String NoBuilding
        {
            get
            {
                return register.NoBuilding;
            }
            set
            {
                if (NoBuilding == value)
                {
                    return;
                }

                register.NoBuilding = value;
                OnPropertyChanged("NoBuilding");
            }

        }

        #endregion

        #region NoApartment

        /// <summary>
        /// Gets or sets a value that represent the apartment number of the address.
        /// </summary>
        public String NoApartment
        {
            get
            {
                return register.NoApartment;
            }
            set
            {
                if (NoApartment == value)
                {
                    return;
                }

                register.NoApartment = value;
                OnPropertyChanged("NoApartment");
            }

        }

        #endregion

        #region City

        /// <summary>
        /// Gets or sets a value that represent the city of the address.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredCity", ErrorMessageResourceType = typeof(ErrorResource))]
        public String City
        {
            get
            {
                return register.City;
            }
            set
            {
                if (City == value)
                {
                    return;
                }

                register.City = value;
                OnPropertyChanged("City");
            }

        }

        #endregion

        #region Postcode

        /// <summary>
        /// Gets or sets a value that represent the postcode of the address.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredPostcode", ErrorMessageResourceType = typeof(ErrorResource))]
        public String Postcode
        {
            get
            {
                return register.Postcode;
            }
            set
            {
                if (Postcode == value)
                {
                    return;
                }

                register.Postcode = value;
                OnPropertyChanged("Postcode");
            }

        }

        #endregion

        #region Email

        /// <summary>
        /// Gets or sets a value that represent the e-mail address.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredEmail", ErrorMessageResourceType = typeof(ErrorResource))]
        public String Email
        {
            get
            {
                return register.Email;
            }
            set
            {
                if (Email == value)
                {
                    return;
                }

                register.Email = value;
                OnPropertyChanged("Email");
            }

        }

        #endregion

        #region Phone

        /// <summary>
        /// Gets or sets a value that represent the phone number.
        /// </summary>
        public String Phone
        {
            get
            {
                return register.Phone;
            }
            set
            {
                if (Phone == value)
                {
                    return;
                }

                register.Phone = value;
                OnPropertyChanged("Phone");
            }

        }

        #endregion
    }
}
