/*
 * Wraps a ProjectModel for a WPF designer and exposes its doors, forms, joins, project properties,
 * colors, textures, pricing and shopping as bindable collections and commands. The constructor
 * stores the model and calls InitializeService, where a subclass must set _service. It then runs a
 * fixed list of Initialize methods. Most edits follow one path: a command or change handler asks
 * _service to change the model, and the Raise methods then rebuild the view models from the model
 * in order: doors, forms, frames, joins, measures. OnPropertyChanged is the hub for this.
 * "Properties" triggers a full rebuild, "Scale" rebuilds textures, and handlers added in
 * InitializeProfil and InitializeSummary react to "Join" and to every other name. Validation joins
 * the errors kept from the last rebuild with warnings that are worked out again from the data
 * store on each read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Gardano.Collections.Specialized;
using ValidationResultCollection = Framework.ComponentModel.DataAnnotations.ValidationResultCollection;
using Framework.Linq;
using Gardano.Models;
using Gardano.Models.Error;
using Gardano.Models.Project;
using Gardano.Business.Color;
using Gardano.Business.Product;
using Gardano.Business.Project;
using Gardano.Core;
using Gardano.Core.Services;
using Gardano.Resources.Designer.Project;
using Gardano.Models.Dictionary;
using Gardano.Models.Dictionary.Group;
using Gardano.Windows.Input;
using Gardano.ViewModels.Designer.Form;
using Gardano.ViewModels.Designer.Product;
using Gardano.ViewModels.Designer.Profile;
using Gardano.ViewModels.Designer.Project.Project;
using ColorViewModel = Gardano.ViewModels.Designer.Dictionary.ColorViewModel;
using ItemColorViewModel = Gardano.ViewModels.Designer.Dictionary.Color.ItemViewModel;
using TextureViewModel = Gardano.ViewModels.Designer.Dictionary.TextureViewModel;
using ProjectModel = Gardano.Models.Project.ProjectModel;

namespace Gardano.ViewModels.Designer.Project
{
    /// <summary>
    /// Abstract base: it does not create its own _service or summary view models, so a subclass
    /// must supply them through the InitializeService and InitializeSummary hooks.
    /// </summary>
    public abstract class ProjectViewModel : INotifyPropertyChanged, IValidatableObject, IDataErrorInfo
    {

        #region Definitions

        /// <summary>
        /// Holds the errors reported by the service during the last OnPropertiesChanged; it is
        /// cleared and refilled there, and Warnings yields these entries first.
        /// </summary>
        protected readonly ValidationResultCollection _errors = new ValidationResultCollection();
        /// <summary>
        /// Rebuilt from scratch by RaiseTexture; the collection instance itself never changes, so
        /// bindings to Textures stay valid.
        /// </summary>
        private readonly Texture.TextureViewModelCollection _textures = new Texture.TextureViewModelCollection();
        /// <summary>
        /// Starts as an empty lambda, so _PropertyChanged can be invoked without a null check even
        /// when nobody has subscribed.
        /// </summary>
        private PropertyChangedEventHandler _PropertyChanged = (instance, args) => { };
        /// <summary>
        /// Not assigned in this class. InitializeProperties raises "Properties", and that reaches
        /// OnPropertiesChanged, which calls _service, so an InitializeService override must set it.
        /// </summary>
        protected ProjectCore _service;
        /// <summary>
        /// The wrapped model; every view model here reads from or writes back into it, and the
        /// explicit operator returns this same instance.
        /// </summary>
        protected ProjectModel _project;

        #endregion


        #region Constructors

        /// <exception cref="ArgumentNullException">
        /// project is null.
        /// </exception>
        public ProjectViewModel(ProjectModel project)
        {
            // The model must exist before InitializeService and the initializers run, because both
            // read it right away.
            if (project == null)
                throw new ArgumentNullException("project");
            _project = project;
            // Runs before the initializers so that _service is ready when InitializeProperties
            // triggers the first full rebuild.
            InitializeService(project);
            // Order matters. InitializeProperties creates Properties before InitializeDictionary
            // reads Properties["Color"]. InitializeColor, InitializeForm and InitializeProfil
            // create ColorCommand, FormCommand and JoinCommand before InitializeDictionary hands
            // them to the dictionaries. InitializeSummary subscribes only after the first rebuild
            // has already happened.
            Action[] initializers =
            {
                InitializeSize,
                InitializeProperties,
                InitializeColor,
                InitializeClose,
                InitializeDoor,
                InitializeForm,
                InitializeProfil,
                InitializeOrientation,
                InitializeSave,
                InitializeTexture,
                InitializeSummary,
                InitializeDictionary,
            };
            // Each initializer runs exactly once; most of them are virtual, so subclass overrides
            // take part in this same sequence.
            foreach (var initializer in initializers)
                initializer();
        }

        #endregion


        #region Events

        /// <summary>
        /// Custom accessors forward to the _PropertyChanged field, which keeps its empty starting
        /// delegate when handlers are removed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _PropertyChanged += value; }
            remove { _PropertyChanged -= value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Each name is handled in turn. Internal reactions run first and subscribers are notified
        /// afterwards, so handlers already see the rebuilt collections. The sender passed to
        /// subscribers is always this; the instance argument is ignored.
        /// </summary>
        protected virtual void OnPropertyChanged(object instance, params string[] properties)
        {
            foreach (var property in properties)
            {
                switch (property)
                {
                    // A change in any project property rebuilds doors, forms, frames, joins and
                    // measures from the model.
                    case "Properties":
                        OnPropertiesChanged();
                        break;

                    // Texture paths are moved by Scale, so they must be rebuilt whenever the scale
                    // changes.
                    case "Scale":
                        RaiseTexture();
                        break;
                }
                // Raised even for the names handled above, so the handlers from InitializeProfil
                // and InitializeSummary also see "Properties" and "Scale".
                var args = new PropertyChangedEventArgs(property);
                _PropertyChanged(this, args);
            }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Rebuilt by DoorsRaise in the same order as _project.Doors. FormUpdate and JoinUpdate use
        /// index positions, so both lists must line up.
        /// </summary>
        private readonly DoorViewModelCollection _doors = new DoorViewModelCollection();
        public DoorViewModelCollection Doors
        {
            get { return _doors; }
        }

        /// <summary>
        /// The focused door. CopyCommand, PasteCommand and SymetricCommand depend on it, and
        /// DoorsRaise resets it to null because the old instances no longer exist.
        /// </summary>
        public DoorViewModel Door
        {
            get { return _door; }
            protected set
            {
                // Setting the same instance again raises no "Door" notification.
                if (Door == value)
                    return;
                _door = value;
                OnPropertyChanged(this, "Door");
            }
        }

        #endregion


        #region CloseCommand

        private ICommand _closeCommand;
        public ICommand CloseCommand
        {
            get { return _closeCommand; }
        }

        /// <summary>
        /// CloseCommand has no CanExecute, so it is always enabled.
        /// </summary>
        protected void InitializeClose()
        {
            _closeCommand = new RelayCommand(CloseExecute);
        }

        /// <summary>
        /// Closes nothing itself. It asks whether to save and, only on Yes, runs SaveCommand with
        /// the same parameter. It returns quietly if SaveCommand has not been created yet.
        /// </summary>
        private void CloseExecute(object parameter)
        {
            ICommand saveCommand = SaveCommand;
            if (saveCommand == null)
                return;
            string title = string.Empty;
            MessageBoxResult result = MessageBox.Show(MessageResource.MessageClose, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
                return;
            saveCommand.Execute(parameter);
        }

        #endregion


        #region ColorCommand

        /// <summary>
        /// Finds the dictionary item whose color code equals Properties["Color"]. It searches
        /// Anode, then RAL, then Wood, and returns the first match or null. It also returns null
        /// before InitializeDictionary has set Colors.
        /// </summary>
        public ItemColorViewModel Color
        {
            get
            {
                if (this.Colors == null)
                    return null;
                // Each item's code is built from two bytes: {parent color, own color} when there
                // is a parent, otherwise {own color, 0}. BitConverter reads them in machine byte
                // order. On a little-endian machine, parent 3 and own 5 give 0x0503 = 1283. Items
                // that do not convert to a ColorModel are skipped.
                return
                (
                    from action in
                        this.Colors.Anode.Concat(
                        this.Colors.Ral).Concat(
                        this.Colors.Wood)
                    let entity = (ColorModel)action
                    where entity != null
                    let types = entity.Parent != null ? new [] { entity.Parent.Color, entity.Color } : new byte[] { entity.Color, 0 }
                    let parsed = BitConverter.ToInt16(types, 0)
                    where parsed == (short)Properties["Color"]
                    select action
                ).FirstOrDefault();
            }
        }

        private ICommand _colorCommand;
        public ICommand ColorCommand
        {
            get { return _colorCommand; }
        }

        /// <summary>
        /// Dictionary color items receive this command in InitializeDictionary, so it must exist
        /// before that runs.
        /// </summary>
        protected virtual void InitializeColor()
        {
            _colorCommand = new RelayCommand(ColorExecute, ColorCanExecute);
        }

        /// <summary>
        /// The parameter must be a boxed short in the same two-byte encoding the Color getter uses.
        /// "Color" is raised so bindings read the getter again.
        /// </summary>
        private void ColorExecute(object parameter)
        {
            using (new WaitCursor())
            {
                Properties["Color"] = (short)parameter;
                OnPropertyChanged(this, "Color");
            }
        }

        /// <summary>
        /// The short is split into two bytes, low byte first on a little-endian machine. Byte 0
        /// must appear in the service's list of available color definitions. Byte 1 picks the type
        /// through ColorHelper.RalOrWood. Anode is always allowed. Wood is allowed only when the
        /// service enables wood. RAL is allowed only when the service enables RAL and byte 0 equals
        /// ColorHelper.Silver. Both checks must pass.
        /// </summary>
        private bool ColorCanExecute(object parameter)
        {
            byte[] type = BitConverter.GetBytes((short)parameter);
            bool available = _service.ColorsDefinitionAvailable().Any(match => match == type[0]);
            ColorHelper.Type target = ColorHelper.RalOrWood(type[1]);
            bool allowed = false;
            if (target == ColorHelper.Type.Anode)
                allowed = true;
            else if (_service.ColorDefinitionUseWood() && target == ColorHelper.Type.Wood)
                allowed = true;
            else if (_service.ColorDefinitionUseRAL() && target == ColorHelper.Type.RAL && type[0] == ColorHelper.Silver)
                allowed = true;
            // Without an allowed type, or with a code outside the available list, the command
            // stays disabled.
            return available && allowed;
        }

        #endregion


        #region ColorsProperty

        /// <summary>
        /// Set once in InitializeDictionary; it is null before that, which the Color getter
        /// handles.
        /// </summary>
        public ColorViewModel Colors { get; protected set; }

        public Dictionary.ProfilViewModel Profiles { get; protected set; }

        public TextureViewModel Plate { get; protected set; }

        /// <summary>
        /// One DataCore context loads all three dictionaries. Each dictionary view model is given
        /// the command its items run, so those commands must already exist. After the context is
        /// disposed, the current color is highlighted through ColorHelper.Parse.
        /// </summary>
        protected virtual void InitializeDictionary()
        {
            using (var context = DataCore.Current)
            {
                this.Colors = new ColorViewModel(ColorCommand);
                this.Profiles = new Dictionary.ProfilViewModel(JoinCommand);
                this.Plate = new TextureViewModel(FormCommand);
                Colors.Initialize(context.ColorGetArray());
                Profiles.Initialize(context.GroupJoinGetArray());
                Plate.Initialize(context.ProductTextureGetArray());
            }
            // Properties["Color"] must hold a boxed short; any other boxed type makes this
            // unboxing throw.
            short color = (short)Properties["Color"];
            byte target = ColorHelper.Parse(color);
            Colors.Raise(target);
        }

        #endregion


        #region GetErrors

        /// <summary>
        /// Returns the message of the first warning whose MemberNames contains member, or an empty
        /// string. Warnings are worked out again on every call, so each binding lookup queries the
        /// data store again.
        /// </summary>
        public string this[string member]
        {
            get
            {
                // Warnings without member names, such as the texture, profile and door size
                // messages, never match here; they come out only through Validate.
                var error = Warnings().FirstOrDefault(actionA => actionA.MemberNames != null && actionA.MemberNames.Any(actionB => actionB == member));
                return error == null ? string.Empty : error.ErrorMessage;
            }
        }

        /// <summary>
        /// Always empty; only messages for single members are reported through IDataErrorInfo.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The validation context is ignored; the result is the same sequence as Warnings.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext context)
        {
            return Warnings();
        }

        /// <summary>
        /// Lazy: nothing runs until the caller enumerates. The order is stored errors, project
        /// rules, forms, profiles, doors. Each enumeration repeats the data store lookups.
        /// </summary>
        protected virtual IEnumerable<ValidationResult> Warnings()
        {

            var errors = _errors.Concat(WarningsProjectRaise()).Concat(WarningsFormsRaise()).Concat(WarningsProfilesRaise()).Concat(WarningsDoorsRaise());
            foreach (var error in errors)
                yield return error;
        }

        /// <summary>
        /// For each form it takes the bounding size of its points and checks that the product's
        /// texture is at least that large on both axes. The DataCore context stays open while the
        /// caller enumerates, and it is disposed when enumeration ends or is abandoned.
        /// </summary>
        protected virtual IEnumerable<ValidationResult> WarningsFormsRaise()
        {
            using (var datacontext = DataCore.Current)
            {
                foreach (var form in Forms)
                {
                    var texture = datacontext.ProductTextureGet(form.Product);
                    // These points are the final scaled and shifted points set by FormUpdate, not
                    // the raw model points.
                    Size size = Points.Size(form.Points);
                    long
                        w = size.Width,
                        h = size.Height;
                    // For Orientation.X the texture is laid across the form, so width and height
                    // are swapped. For example, a 500 by 1200 form becomes w = 1200, h = 500. A
                    // 1000 by 2000 texture then fails, because 1000 < 1200.
                    if (form.Orientation == Orientation.X)
                    {
                        h = size.Width;
                        w = size.Height;
                    }
                    // A texture without a Size gives no warning for that form.
                    if (texture.Size != null)
                    {
                        if (texture.Size.Value.Width < w
                            || texture.Size.Value.Height < h)
                        {
                            string message = string.Format(ErrorResource.ErrorTextureSize, texture.Name);
                            yield return new ValidationResult(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A join is flagged only when every available length of its join group is shorter than the
        /// join's section. With lengths {2000, 3000}, a 3200 section gives a warning and a 2500
        /// section does not. An empty length list also gives a warning, because All is true on
        /// empty input.
        /// </summary>
        protected virtual IEnumerable<ValidationResult> WarningsProfilesRaise()
        {
            using (var context = DataCore.Current)
            {
                foreach (var viewmodel in Joins)
                {
                    var group = context.JoinGroupGet(viewmodel.Product);
                    decimal length = viewmodel.Section.Length();
                    if (group.Length.All(to => to < length))
                    {
                        string message = string.Format(ErrorResource.ErrorProfileSize, group.Name);
                        yield return new ValidationResult(message);
                    }
                }
            }
        }

        /// <summary>
        /// Each door's size is compared with the service's warning range. Width is checked first,
        /// and height only when the width comparison is 0, so each door gives at most one size
        /// message.
        /// </summary>
        protected virtual IEnumerable<ValidationResult> WarningsDoorsRaise()
        {
            SizeBetween warning = _service.DoorSizeWarning();
            foreach (var door in Doors.Select(action => (DoorModel)action))
            {
                Size size = ProjectCore.DoorSize(door);
                // Any non-zero CompareTo result counts as outside the range; the message shows the
                // range bounds rather than the door's value.
                if (warning.Width.CompareTo(size.Width) != 0)
                {
                    string message = string.Format(ErrorResource.ErrorDoorWidth, warning.Width.Min, warning.Width.Max);
                    yield return new ValidationResult(message);
                }
                else if (warning.Height.CompareTo(size.Height) != 0)
                {
                    string message = string.Format(ErrorResource.ErrorDoorHeight, warning.Height.Min, warning.Height.Max);
                    yield return new ValidationResult(message);
                }
            }
            // Separate project-wide rule, checked only when the model has a door array.
            if (_project.Doors != null)
            {
                // Applies only when a SlidingModel is among the project properties.
                if (_project.Properties.Any(action => action is ProjectModel.SlidingModel))
                {
                    // At least one door must sit on a different track from the first door. If all
                    // doors share door 0's track, the warning is yielded. An empty door array also
                    // yields it, because Any is false and the lambda never indexes door 0.
                    bool allow = _project.Doors.Any(action => action.Track != _project.Doors[0].Track);
                    if (allow == false)
                    {
                        string message = ErrorResource.ErrorSlidingDoor;
                        yield return new ValidationResult(message);
                    }
                }
            }
        }

        /// <summary>
        /// The only project rule shown: a pathway's track width must be exactly twice its width.
        /// Width 40 needs WidthTrack 80; 79 or 81 gives the warning.
        /// </summary>
        protected virtual IEnumerable<ValidationResult> WarningsProjectRaise()
        {
            // SingleOrDefault throws if the properties hold more than one PathwayModel, and gives
            // null, and so no warning, if they hold none.
            object property = _project.Properties.SingleOrDefault(action => action is ProjectModel.PathwayModel);
            ProjectModel.PathwayModel pathway = property as ProjectModel.PathwayModel;
            if (pathway != null && pathway.WidthTrack != pathway.Width * 2)
                yield return new ValidationResult(ErrorResource.ErrorPathwayTrack);
        }

        #endregion


        #region FrameProperty

        /// <summary>
        /// Updates every door's frame; commands that change joins on several doors call it between
        /// FormsRaise and JoinsRaise.
        /// </summary>
        public virtual void FramesRaise()
        {
            foreach (var door in Doors)
                FrameRaise(door);
        }

        /// <summary>
        /// This method updates the dimension of the door's frame.
        /// </summary>
        /// <param name="door">The entry.</param>
        public virtual void FrameRaise(DoorViewModel door)
        {
            // For each side that has a profile group, the group's visible size becomes that side's
            // frame width. A missing side, a missing group or a null SizeVisible leaves 0.
            // JoinUpdate and RaiseMeasure read the resulting Thickness.
            DoorModel model = door;
            int up = 0;
            int down = 0;
            int left = 0;
            int right = 0;
            // The context is disposed before Thickness is assigned, so any handlers that run on
            // that assignment do not run while the lookup context is still open.
            using (DataCore context = DataCore.Current)
            {
                ProfileModel profileTop = model.Top != null ? context.ProfilGroupGet(model.Top.Value) : null;
                if (profileTop != null && profileTop.SizeVisible != null)
                    up = profileTop.SizeVisible.Value;
                ProfileModel profileBottom = model.Bottom != null ? context.ProfilGroupGet(model.Bottom.Value) : null;
                if (profileBottom != null && profileBottom.SizeVisible != null)
                    down = profileBottom.SizeVisible.Value;
                ProfileModel profileLeft = model.Left != null ? context.ProfilGroupGet(model.Left.Value) : null;
                if (profileLeft != null && profileLeft.SizeVisible != null)
                    left = profileLeft.SizeVisible.Value;
                ProfileModel profileRight = model.Right != null ? context.ProfilGroupGet(model.Right.Value) : null;
                if (profileRight != null && profileRight.SizeVisible != null)
                    right = profileRight.SizeVisible.Value;
            }
            // Thickness takes left, top, right, bottom in that order; here top is up and bottom is
            // down.
            door.Thickness = new Thickness(left, up, right, down);
        }

        #endregion


        #region LoadCommand

        /// <summary>
        /// Static entry point: it shows an open dialog and, only when the user confirms, builds a
        /// view model through SaveCore.Open. Null is returned on cancel and after any error.
        /// </summary>
        public static ProjectViewModel Open()
        {
            try
            {
                var dialog = new OpenFileDialog
                {
                    Filter = "SimpleBlue Compositor|*.sbdrzwi",
                };
                // ShowDialog returns a nullable bool, so both null and false count as not
                // confirmed.
                var value = dialog.ShowDialog();
                using (new WaitCursor())
                {

                    if (value != null && value.Value)
                        return SaveCore.Open(dialog.FileName);
                }
            }
            catch (Exception exception)
            {
                // Any exception, from the dialog or from loading, is reduced to a message box with
                // its text.
                MessageBox.Show(exception.Message);
            }
            return null;
        }

        #endregion


        #region SummaryProperty

        /// <summary>
        /// Read from the service on every access; nothing here raises a change notification for it.
        /// </summary>
        public int Overlap
        {
            get { return _service.Overlap(); }
        }

        /// <summary>
        /// Stored in the model as a percentage; PriceMethod applies it.
        /// </summary>
        public decimal? Discount
        {
            get { return DiscountMethod(); }
            set { DiscountMethod(value); }
        }
        /// <summary>
        /// Reading gives the manual price or the computed total, after discount. Writing stores a
        /// manual price and clears the discount.
        /// </summary>
        public decimal? Price
        {
            get { return PriceMethod(); }
            set { PriceMethod(value); }
        }

        private decimal? DiscountMethod()
        {
            return _project.Discount;
        }

        private void DiscountMethod(decimal? value)
        {
            _project.Discount = value;
            // Price is raised too, because the total depends on the discount; the summary handler
            // skips both names.
            OnPropertyChanged(this, "Discount", "Price");
        }

        /// <summary>
        /// Without a manual price, the total is the sum of Selling times Count over every product
        /// page in Pricing. A null Selling counts as 0, and a missing Pricing gives 0. The discount
        /// percentage is then subtracted from either kind of price, so the result is never null.
        /// </summary>
        private decimal? PriceMethod()
        {
            decimal price = 0;
            if (this._project.Price == null)
            {
                if (this.Pricing != null && this.Pricing.Pages != null)
                {
                    var products = from action in this.Pricing.Pages.OfType<Pricing.Pricing.ProductsViewModel>()
                                   from product in action.Products
                                   select product;

                    // For example, two products at 100 by 3 and 200 by 2 give 700.
                    price = products.Sum(action => (action.Selling ?? 0) * action.Count);
                }
            }
            else
                price = this._project.Price.Value;
            // A 15 discount on 700 gives 700 - 105 = 595.
            if (this._project.Discount != null)
                price = price - (price * (this._project.Discount.Value / 100M));
            return price;
        }

        /// <summary>
        /// Setting null brings back the computed sum. The value goes straight into the model
        /// without a notification of its own.
        /// </summary>
        private void PriceMethod(decimal? value)
        {
            this._project.Price = value;
            // Going through the Discount property raises both "Discount" and "Price", which is the
            // only notification a Price change produces.
            this.Discount = null;
        }

        /// <summary>
        /// Empty hook; a subclass sets _service here from the project before any initializer runs.
        /// </summary>
        protected virtual void InitializeService(ProjectModel project)
        {
        }

        #endregion


        #region ShoppingProperty

        public Shopping.ShoppingViewModel Shopping { get; protected set; }

        public Pricing.PricingViewModel Pricing { get; protected set; }

        public Assembly.Assembly.AssemblyViewModel Assembly { get; protected set; }

        /// <summary>
        /// Empty hook in the base class; subclasses override it to call the overload below with
        /// their product and assembly cores.
        /// </summary>
        protected virtual void InitializeSummary()
        {
        }

        /// <exception cref="ArgumentNullException">
        /// product is null.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// assembly is null.
        /// </exception>
        protected void InitializeSummary(ProductCore product, AssemblyCore assembly)
        {
            // Both cores are required; they are captured by the handler below and kept for the
            // life of this view model.
            if (product == null)
                throw new ArgumentNullException("product");
            if (assembly == null)
                throw new ArgumentNullException("assembly");
            // New instances replace any created earlier, so bindings need the later property
            // notifications to pick them up.
            this.Assembly = new Assembly.Assembly.AssemblyViewModel();
            this.Shopping = new Shopping.ShoppingViewModel();
            this.Pricing = new Pricing.PricingViewModel();
            // The same four steps as the handler below, run once so the summary is filled before
            // any change happens.
            assembly.Raise();
            product.Raise();
            RaisePricing(product.ToPricing);
            RaiseShopping(product.ToShopping);
            // Price and Discount only affect the total, so they are skipped. Any other change of
            // this view model rebuilds assembly, products, pricing and shopping, in that order,
            // and then raises the new total.
            this.PropertyChanged += (sender, args) => 
            {
                // Handles every property name raised by OnPropertyChanged, including "Door",
                // "Form", "Join" and "Properties", and rebuilds all four parts each time.
                if (string.Equals(args.PropertyName, "Price") || string.Equals(args.PropertyName, "Discount"))
                    return;
                assembly.Raise();
                product.Raise();
                RaisePricing(product.ToPricing);
                RaiseShopping(product.ToShopping);
                // The handler's own "Price" notification comes back here and is stopped by the
                // check above, so it does not call itself again.
                OnPropertyChanged(this, "Price");
            };
        }

        /// <exception cref="ArgumentNullException">
        /// products is null.
        /// </exception>
        protected virtual void RaisePricing(ProductViewModelCollection products)
        {
            // The products are required. Pricing is created if missing, so this also works when it
            // runs before InitializeSummary.
            if (products == null)
                throw new ArgumentNullException("products");
            if (this.Pricing == null)
                this.Pricing = new Pricing.PricingViewModel();
            var productsViewModel = new Pricing.Pricing.ProductsViewModel(products);
            foreach (var item in products)
            {
                ProductViewModel product = item;
                // Any change to a product drops a manual price, so the total falls back to the
                // computed sum. A new handler is added to the products passed in on each call.
                product.PropertyChanged += (sender, args) => { Price = null; };
            }
            // PriceMethod finds the products page by its type, so its position after the project
            // page does not affect the total.
            this.Pricing.Pages = new object[]
            {
                new Pricing.Pricing.ProjectViewModel(this),
                productsViewModel,
            };
        }

        /// <exception cref="ArgumentNullException">
        /// products is null.
        /// </exception>
        protected virtual void RaiseShopping(ProductViewModelCollection products)
        {
            if (products == null)
                throw new ArgumentNullException("products");
            if (this.Shopping == null)
                this.Shopping = new Shopping.ShoppingViewModel();
            // The whole page array is replaced with one page built from the project and the given
            // products.
            this.Shopping.Pages = new[] 
            {
                new Shopping.Shopping.PageViewModel(this, products)
            };
        }

        #endregion


        #region SizeCommand

        private ICommand _sizeCommand;

        public ICommand SizeCommand
        {
            get { return _sizeCommand; }
        }

        /// <summary>
        /// No CanExecute, so the command is always enabled.
        /// </summary>
        protected virtual void InitializeSize()
        {
            _sizeCommand = new RelayCommand(SizeExecute);
        }

        /// <summary>
        /// The parameter must be a boxed Size; the result grows Properties Width and Height.
        /// </summary>
        private void SizeExecute(object parameter)
        {
            using (new WaitCursor())
            {
                Size size = (Size)parameter;
                long
                    width = (long)Properties["Width"],
                    height = (long)Properties["Height"];
                // Both deltas are divided by Scale. Width is counted twice and height once. With
                // Scale 0.11 and a Size of 11 by 11, factor1 = 22 / 0.11 = 200 and factor2 = 100,
                // so a width of 2000 becomes 2200.
                decimal
                    factor1 = (2 * size.Width) / this.Scale,
                    factor2 = (decimal)size.Height / this.Scale;
                // Convert.ToInt64 rounds decimals to the nearest whole number, with halves going
                // to the even value, rather than cutting off the fraction.
                width = Convert.ToInt64((decimal)width + factor1);
                height = Convert.ToInt64((decimal)height + factor2);
                // These entries must hold boxed longs, both when read above and for later readers.
                Properties["Width"] = width;
                Properties["Height"] = height;
            }
        }

        #endregion


        #region TextureProperty

        public Texture.TextureViewModelCollection Textures
        {
            get { return _textures; }
        }

        /// <summary>
        /// Rebuilds Textures from Forms, with one entry for each distinct product and orientation
        /// that has at least one form. Point paths are moved by Scale on both axes.
        /// </summary>
        protected virtual void RaiseTexture()
        {
            this.Textures.Clear();
            var products = this.Forms.Select(action => action.Product);
            foreach (var product in products.Distinct())
            {
                var form = ProductHelper.ParseForm(product);
                // Products whose form type parses to Plate12 get no texture entry at all.
                if (form != Models.Form.Plate12)
                {
                    foreach (var orientation in new[] { Orientation.X, Orientation.Y })
                    {
                        var formsPerOrientation = from match in this.Forms where match.Product == product && match.Orientation == orientation select match;
                        var textureViewModel = new Texture.TextureViewModel
                        {
                            Product = product,
                            Orientation = orientation,
                        };
                        foreach (var item in formsPerOrientation)
                        {
                            // Move gets Scale for both axes, so paths follow the zoom and
                            // RaiseTexture must run again after Scale changes.
                            PointCollection points = new Points(item.Points).Move(this.Scale, this.Scale);
                            Texture.Texture.Path path = new Texture.Texture.Path { Points = points };
                            textureViewModel.Forms.Add(path);
                        }
                        // Empty product and orientation pairs are left out, so a product whose
                        // forms all share one orientation gives one entry.
                        if (textureViewModel.Forms.Count != 0)
                            this.Textures.Add(textureViewModel);
                    }
                }
            }
        }

        protected virtual void InitializeTexture()
        {
        }

        #endregion

        #region Operators

        /// <exception cref="ArgumentNullException">
        /// viewmodel is null.
        /// </exception> 
        public static explicit operator ProjectModel(ProjectViewModel viewmodel)
        {
            // Returns the model held by this view model itself, so changes made through it show up
            // here without a rebuild.
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");
            return viewmodel._project;
        }
        #endregion

        #region DoorProperty

        private DoorViewModel _door;
        private ICommand _copyCommand;
        private ICommand _pasteCommand;

        public ICommand CopyCommand
        {
            get { return _copyCommand; }
        }

        public ICommand PasteCommand
        {
            get { return _pasteCommand; }
        }

        /// <summary>
        /// Copy and paste are enabled only while a door is focused through the Door property.
        /// </summary>
        protected virtual void InitializeDoor()
        {
            _copyCommand = new RelayCommand(CopyExecute, DoorCanExecute);
            _pasteCommand = new RelayCommand(PasteExecute, DoorCanExecute);
        }

        /// <summary>
        /// Replaces all door view models with new ones built from _project.Doors, in the same
        /// order. One handler delegate is created lazily and shared by every door.
        /// </summary>
        protected virtual void DoorsRaise()
        {
            this.Doors.Clear();
            // Null until the first door exists, so an empty door array adds no handler at all.
            PropertyChangedEventHandler handler = null;
            foreach (var door in _project.Doors.Select(action => new DoorViewModel(action)))
            {
                DoorRaise(door);
                if (handler == null)
                    handler = (sender, args) => DoorChanged(sender, args);
                door.PropertyChanged += handler;
                _doors.Add(door);
            }
            // The old focused instance is gone, so focus is dropped; this raises "Door" when a
            // door had been focused.
            this.Door = null;
        }

        /// <summary>
        /// Copies width and track from the model into the view model. In DoorsRaise this runs
        /// before the change handler is attached, so the copy does not lead to DoorChanged.
        /// </summary>
        protected virtual void DoorRaise(DoorViewModel door)
        {
            DoorModel model = door;
            door.Width = model.Width;
            door.Track = model.Track;
        }

        /// <summary>
        /// Routes width and track edits to their handlers, then raises "Door" for any door property
        /// change, which also reaches the summary handler.
        /// </summary>
        private void DoorChanged(object sender, PropertyChangedEventArgs args)
        {
            var door = sender as DoorViewModel;
            switch (args.PropertyName)
            {
                case "Width":
                    DoorChanged_Width(door);
                    break;

                case "Track":
                    DoorChanged_Track(door);
                    break;
            }
            // Raised even when a width edit was clamped and returned early, so each step of the
            // clamp sends its own notification.
            OnPropertyChanged(this, "Door");
        }

        private void DoorChanged_Width(DoorViewModel viewmodel)
        {
            DoorModel model = viewmodel;
            // If every door already has a width, the one just set is cleared instead, leaving at
            // least one door without a width. Otherwise the width is clamped to the current range:
            // a CompareTo of -1 snaps it to Min and 1 snaps it to Max. For example, with a range
            // of 400 to 1200, entering 1500 gives 1200. The clamped value raises this change
            // again, which applies it; applying it twice would clear the warnings of the first.
            if (this._doors.All(action => action.Width != null))
                viewmodel.Width = null;
            else
            {
                // The range comes from the service's current door size, not from the warning range
                // used in WarningsDoorsRaise.
                IntegerBetween width = this._service.DoorSizeCurrent().Width;
                if (viewmodel.Width != null)
                {
                    int compare = width.CompareTo(viewmodel.Width.Value);
                    switch (compare)
                    {
                        case -1:
                            viewmodel.Width = width.Min.Value;
                            return;

                        case 1:
                            viewmodel.Width = width.Max.Value;
                            return;
                    }
                }
                // Only a width inside the range, or null, reaches the model; a clamped value
                // arrives here on its second pass.
                model.Width = viewmodel.Width;
            }
            OnPropertyChanged(this, "Properties");
        }

        /// <summary>
        /// Writes the track to the model and rebuilds directly through OnPropertiesChanged, without
        /// raising "Properties". Subscribers hear only the "Door" raised by DoorChanged.
        /// </summary>
        private void DoorChanged_Track(DoorViewModel viewmodel)
        {
            DoorModel model = viewmodel;
            model.Track = viewmodel.Track;
            OnPropertiesChanged();
        }

        /// <summary>
        /// Focus.Door supplies the door to copy; the service gets its model, and no view models are
        /// rebuilt afterwards.
        /// </summary>
        private void CopyExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var viewmodel = Focus.Door(this);
                if (viewmodel == null)
                    return;
                DoorModel model = viewmodel;
                // A second null check after the conversion to the model.
                if (model != null)
                    this._service.DoorPreCopy(model);
            }
        }

        /// <summary>
        /// Lets the service apply the copied data to the focused door, then refreshes that one
        /// door's width and track, forms, joins and measures.
        /// </summary>
        private void PasteExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var viewmodel = Focus.Door(this);
                if (viewmodel == null)
                    return;
                // The service gets the view model itself here, while CopyExecute passes the
                // converted model.
                _service.DoorPrePast(viewmodel);
                DoorRaise(viewmodel);
                FormsRaise(viewmodel);
                JoinsRaise(viewmodel);
                RaiseMeasure(viewmodel);
            }
        }

        /// <summary>
        /// Copy and paste both follow the Door property, not Focus.Door, for being enabled.
        /// </summary>
        private bool DoorCanExecute(object parameter)
        {
            return Door != null;
        }

        #endregion


        #region FormProperty

        /// <summary>
        /// Flat list of form view models for all doors; each door also keeps its own Forms, holding
        /// the same instances.
        /// </summary>
        private FormViewModelCollection _forms = new FormViewModelCollection();
        private ICommand _formCommand;

        public FormViewModelCollection Forms
        {
            get { return _forms; }
        }

        public ICommand FormCommand
        {
            get { return _formCommand; }
        }

        /// <summary>
        /// Worked out by the service on every read.
        /// </summary>
        public Weight[] Weights
        {
            get { return _service.Weights(); }
        }

        protected virtual void FormsRaise()
        {
            foreach (var action in this.Doors)
                FormsRaise(action);
        }

        /// <exception cref="ArgumentNullException">
        /// input is null.
        /// </exception>
        protected virtual void FormsRaise(DoorViewModel input)
        {
            // Rebuilds the forms of one door. It drops entries in the project-wide list that no
            // longer belong to any door, removes this door's old entries, then adds new view
            // models to both lists. Textures and names are refreshed at the end.
            if (input == null)
                throw new ArgumentNullException("input");
            input.Forms.Clear();
            long horizontal = this._service.DoorsPreWeight(null)[this.Doors.IndexOf(input)];
            var projectForms = _project.Doors.SelectMany(action => action.Forms);
            // The index moves on only when an entry is kept, so RemoveAt never skips the next
            // element. Entries match by comparing models with ==.
            for (int offset = 0; offset < this._forms.Count(); )
            {
                FormModel form = this._forms[offset];
                if (projectForms.Any(match => match == form))
                    offset++;
                else
                    this._forms.RemoveAt(offset);
            }
            DoorModel model = input;
            // Removes the view models for this door's forms so that adding them again below leaves
            // no duplicates.
            foreach (var action in model.Forms)
            {
                var form = this.Forms.SingleOrDefault(match => action == (FormModel)match);
                if (form != null)
                    this.Forms.Remove(form);
            }
            // Forms from the service's FormsPreGround come first, followed by the door's own
            // forms, and both kinds get view models.
            var forms = this._service.FormsPreGround(model).Concat(model.Forms);
            foreach (var action in forms.Select(action => new FormViewModel(action)))
            {
                input.Forms.Add(action);
                this.Forms.Add(action);
                // FormUpdate sets product, orientation and points before the change handler is
                // attached, so those assignments do not go back through OnFormChanged.
                FormUpdate(action, model);
                input.RaisePoints();
                // Attached once for each new instance; removed instances keep their handler but
                // are no longer in either list.
                action.PropertyChanged += OnFormChanged;
            }
            // Textures depend on the whole Forms list, so they are rebuilt even when only this
            // door changed.
            RaiseTexture();
            using (var context = DataCore.Current)
            {
                foreach (var form in input.Forms)
                {
                    var product = context.ProductGet(form.Product);
                    if (product != null)
                        form.Name = product.Name;
                }
            }
        }

        /// <summary>
        /// Works out a form's final points in door coordinates. First each split join scales the
        /// points along its own line. Then the four frame cuts plus fixed clippings trim the shape.
        /// Last, the texture scale for the form type is applied.
        /// </summary>
        protected virtual PointCollection FormUpdateOverPoints(FormViewModel form, DoorModel door, PointCollection points)
        {
            Models.Form type = ProductHelper.ParseForm(form.Product);
            decimal? factorUp = 0;
            decimal? factorDown = 0;
            decimal? factorLeft = 0;
            decimal? factorRight = 0;
            using (DataCore context = DataCore.Current)
            {
                foreach (var split in door.Profiles)
                {
                    JoinModel join = context.JoinGroupGet(split.Product);
                    // First requires the join group to have at least one SizeCut entry. Half of
                    // that value is the scale factor.
                    var item = join.SizeCut.First();
                    decimal factor = item.Value / 2;
                    points = new Points(points).Scale(factor, default(Points.ScaleMode), section => section.ToStraight().Equals(split.Straight));
                }
                ProfileModel profileTop = door.Top != null ? context.ProfilGroupGet(door.Top.Value) : null;
                if (profileTop != null)
                    factorUp = profileTop.SizeCut[type];
                ProfileModel profileBottom = door.Bottom != null ? context.ProfilGroupGet(door.Bottom.Value) : null;
                if (profileBottom != null)
                    factorDown = profileBottom.SizeCut[type];
                ProfileModel profileLeft = door.Left != null ? context.ProfilGroupGet(door.Left.Value) : null;
                if (profileLeft != null)
                    factorLeft = profileLeft.SizeCut[type];
                ProfileModel profileRight = door.Right != null ? context.ProfilGroupGet(door.Right.Value) : null;
                if (profileRight != null)
                    factorRight = profileRight.SizeCut[type];
            }
            // The fixed clippings and texture scale are looked up by form type, so every type used
            // must have an entry in both tables.
            var dim = _service.FormDefinitionClippings()[type];
            var size = ProjectCore.DoorSize(door);
            // Each side's cut adds to its clipping. For example, a right cut of 20 plus a clipping
            // of 5 on a 1000 wide door gives a right bound of 1000 - 25 = 975.
            factorLeft = factorLeft + dim.Left;
            factorUp = factorUp + dim.Top;
            factorRight = factorRight + dim.Right;
            factorDown = factorDown + dim.Bottom;
            factorRight = size.Width - factorRight;
            factorDown = size.Height - factorDown;
            // Clipping takes left, right, bottom, top. If any term above was null, the nullable
            // sum is null and that bound falls back to 0.
            points = new Points(points).Clipping((long)(factorLeft ?? 0), (long)(factorRight ?? 0), (long)(factorDown ?? 0), (long)(factorUp ?? 0));
            points = new Points(points).Scale(_service.FormDefinitionTextureScale()[type], default(Points.ScaleMode));
            return points;
        }

        /// <summary>
        /// Copies product and orientation into the view model. It then works out the door's
        /// horizontal offset and moves the clipped points by that offset, so all forms share one
        /// coordinate space.
        /// </summary>
        protected virtual void FormUpdate(FormViewModel form, DoorModel door)
        {
            FormModel model = form;
            form.Product = model.Product;
            form.Orientation = model.Orientation;
            var offsets = _service.DoorsPreWeight(null);
            // The door is looked up by its position in _project.Doors, which must match the order
            // of the offsets the service returns.
            long offset = offsets[_project.Doors.IndexOf(door)];
            form.Transform = offset;
            PointCollection points = new PointCollection(model.Points);
            points = FormUpdateOverPoints(form, door, points);
            // Every point is shifted by the door offset on X only, then passed through Sheath.
            form.Points = new Points(points).TransformAnd(new Point(offset, 0)).Sheath();
        }

        /// <summary>
        /// Handles the edit first, then raises "Form" so the summary handler rebuilds pricing and
        /// shopping.
        /// </summary>
        private void OnFormChanged(object sender, PropertyChangedEventArgs args)
        {
            OnFormChanged((FormViewModel)sender, args.PropertyName);
            OnPropertyChanged(this, "Form");
        }

        /// <summary>
        /// Product and orientation edits are written back to the model. A product edit also
        /// rebuilds the door. When a form becomes selected, its door is focused.
        /// </summary>
        private void OnFormChanged(FormViewModel viewmodel, string property)
        {
            FormModel model = viewmodel;
            if (property == "Product" || property == "Orientation")
            {
                model.Product = viewmodel.Product;
                model.Orientation = viewmodel.Orientation;
            }
            if (property == "Product")
            {
                var door = Focus.DoorFromForm(this, viewmodel);
                // If FormPreCoerce returns false, the service rebuilds the door's forms and joins;
                // otherwise it only rebuilds the frame. The view models are refreshed in both
                // cases.
                if (!_service.FormPreCoerce(model))
                {
                    _service.FormsPreRaise(door);
                    _service.JoinsPreRaise(door);
                }
                else
                    _service.FramePreRaise(door);
                // The frame first: each join copies the door's frame thickness.
                FrameRaise(door);
                JoinsRaise(door);
                FormsRaise(door);
                RaiseMeasure(door);
            }
            // Only selection, not deselection, moves the door focus.
            if (property == "IsSelected" && viewmodel.IsSelected)
                this.Door = Focus.DoorFromForm(this, viewmodel);

            switch (property)
            {
                case "IsSelected":
                    FormSelectedChanged(viewmodel);
                    break;
            }
        }

        /// <summary>
        /// Mirrors JoinSelectedChanged: selecting a form calls Focus.UnJoins, and selecting a join
        /// calls Focus.UnForms.
        /// </summary>
        private void FormSelectedChanged(FormViewModel viewmodel)
        {
            if (viewmodel.IsSelected)
                Focus.UnJoins(this);
        }

        protected virtual void InitializeForm()
        {
            _formCommand = new RelayCommand(FormExecute, FormCanExecute);
        }

        /// <summary>
        /// The parameter must be a boxed Guid. It is enabled only when the product's form type is
        /// in the service's list of available textures.
        /// </summary>
        protected virtual bool FormCanExecute(object parameter)
        {
            Models.Form type = ProductHelper.ParseForm((Guid)parameter);
            return this._service.FormDefinitionTextureAvailable().Any(match => match == type);
        }

        /// <summary>
        /// Only the first focused form gets the product. The rebuild then runs through
        /// OnFormChanged when Product changes.
        /// </summary>
        protected virtual void FormExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var result = Focus.Forms(this).FirstOrDefault();
                if (result != null)
                    result.Product = (Guid)parameter;
            }
        }

        #endregion


        #region OrientationCommand

        private ICommand _orientationCommand;

        public ICommand OrientationCommand
        {
            get { return _orientationCommand; }
        }

        protected virtual void InitializeOrientation()
        {
            _orientationCommand = new RelayCommand(OrientationExecute);
        }

        /// <summary>
        /// Non-string parameters and strings that do not parse leave the forms as they are, but
        /// textures are still rebuilt.
        /// </summary>
        private void OrientationExecute(object parameter)
        {
            using (new WaitCursor())
            {
                Orientation value = Orientation.X;
                if (Enum.TryParse(parameter as string, out value))
                {
                    foreach (var action in Focus.Forms(this))
                        action.Orientation = value;
                }
                RaiseTexture();
            }
        }

        #endregion


        #region JoinProperty

        /// <summary>
        /// Flat list of join view models for all doors; an instance can be in this list and in a
        /// door's Profiles at the same time.
        /// </summary>
        private ProfilViewModelCollection _joins = new ProfilViewModelCollection();
        private ICommand _joinCommand;
        private ICommand _appendCommand;
        private ICommand _removeCommand;
        private ICommand _mergeCommand;
        private ICommand _symetricCommand;
        private ICommand _alignCommand;

        public ProfilViewModelCollection Joins
        {
            get { return _joins; }
        }

        public ICommand JoinCommand
        {
            get { return _joinCommand; }
        }

        public ICommand AppendCommand
        {
            get { return _appendCommand; }
        }

        public ICommand RemoveCommand
        {
            get { return _removeCommand; }
        }

        public ICommand MergeCommand
        {
            get { return _mergeCommand; }
        }

        public ICommand SymetricCommand
        {
            get { return _symetricCommand; }
        }

        public ICommand AlignCommand
        {
            get { return _alignCommand; }
        }

        /// <summary>
        /// Refreshes the joins of every door, in door order.
        /// </summary>
        protected virtual void JoinsRaise()
        {
            foreach (var input in Doors)
                JoinsRaise(input);
        }

        /// <exception cref="ArgumentNullException">
        /// viewmodel is null.
        /// </exception>
        protected virtual void JoinsRaise(DoorViewModel viewmodel)
        {
            // Joins are matched by their Profil value. Both the global list and the door's list
            // are pruned to what the model still holds. Existing view models are reused and
            // refreshed, and missing ones are created. Names and visible sizes come from the data
            // store.
            if (viewmodel == null)
                throw new ArgumentNullException("viewmodel");
            DoorModel door = viewmodel;
            var projectIndexes = _project.Doors.SelectMany(action => action.Profiles).Select(action => action.Profil);
            var indexes = door.Profiles.Select(action => action.Profil);
            for (int i = 0; i < Joins.Count; )
            {
                // A join stays in the global list as long as any door in the project still has a
                // profile with that Profil value.
                if (projectIndexes.Any(action => action == Joins[i].Profil))
                    i++;
                else
                    Joins.RemoveAt(i);
            }
            for (int i = 0; i < viewmodel.Profiles.Count; )
            {
                if (indexes.Any(action => action == viewmodel.Profiles[i].Profil))
                    i++;
                else
                    viewmodel.Profiles.RemoveAt(i);
            }
            foreach (var join in door.Profiles)
            {
                var profile = viewmodel.Profiles.FirstOrDefault(action => action.Profil == join.Profil);
                var shared = Joins.FirstOrDefault(action => action.Profil == join.Profil);
                // Only a Profil found in neither list gets a new view model, and the change
                // handler is attached only to these.
                if (profile == null && shared == null)
                {
                    var result = JoinRaise(join);
                    result.PropertyChanged += JoinChanged;
                    viewmodel.Profiles.Add(result);
                    Joins.Add(result);
                }
                else
                {
                    if (profile == null)
                        viewmodel.Profiles.Add(shared);
                    if (shared == null)
                        Joins.Add(profile);
                    // The door's own instance is preferred; a shared instance is added to
                    // whichever list lacks it before being refreshed.
                    JoinUpdate(profile ?? shared);
                }
            }
            // Profile.Size set here is the visible size that RaiseMeasure halves to offset each
            // join's lines.
            using (var context = DataCore.Current)
            {
                foreach (var profile in viewmodel.Profiles)
                {
                    var model = context.JoinGroupGet(profile.Product);
                    profile.Name = model.Name;
                    profile.Size = model.SizeVisible;
                }
            }
        }

        /// <exception cref="ArgumentNullException">
        /// profile is null.
        /// </exception>
        protected virtual void JoinUpdate(ProfilViewModel profile)
        {
            // Needs the door to be in Doors already and its Thickness set by FrameRaise. The
            // section is worked out against the door's full rectangle from (0, 0) to (width,
            // height).
            if (profile == null)
                throw new ArgumentNullException("profile");
            ProfilModel model = profile;
            profile.Product = model.Product;
            var door = Focus.DoorFromProfile(this, profile);
            // Uses the same per-door horizontal offset as FormUpdate, so joins and forms line up.
            long offset = this._service.DoorsPreWeight(null)[this.Doors.IndexOf(door)];
            profile.Transform = offset;
            var size = ProjectCore.DoorSize((DoorModel)door);
            profile.Thickness = door.Thickness;
            profile.Width = size.Width;
            profile.Height = size.Height;
            Point p1 = new Point(0, 0);
            Point p2 = new Point(size.Width, size.Height);
            // RootPerAxis of the join's line against the door's two corners gives the two points
            // used as the section's ends.
            var collection = model.Straight.RootPerAxis(new[] { p1, p2 });
            profile.Section = new Section(collection[0], collection[1]);
        }

        /// <exception cref="ArgumentNullException">
        /// model is null.
        /// </exception>
        protected virtual ProfilViewModel JoinRaise(ProfilModel model)
        {
            // Creates the view model and fills it through JoinUpdate; the caller attaches the
            // change handler.
            if (model == null)
                throw new ArgumentNullException("model");
            ProfilViewModel viewmodel = new ProfilViewModel(model);
            JoinUpdate(viewmodel);
            return viewmodel;
        }

        /// <summary>
        /// Handles the edit first, then raises "Join", which refreshes the dictionary highlight and
        /// the summary.
        /// </summary>
        private void JoinChanged(object sender, PropertyChangedEventArgs args)
        {
            JoinChanged((ProfilViewModel)sender, args.PropertyName);
            OnPropertyChanged(this, "Join");
        }

        /// <summary>
        /// The door is focused again after a product change, on selection, and when editing ends.
        /// </summary>
        private void JoinChanged(ProfilViewModel viewmodel, string property)
        {
            switch (property)
            {
                case "Section":
                    JoinSectionChanged(viewmodel);
                    break;

                case "Product":
                    JoinProductChanged(viewmodel);
                    break;

                case "IsEdited":
                    JoinEditedChanged(viewmodel);
                    break;

                case "IsSelected":
                    JoinSelectedChanged(viewmodel);
                    break;
            }
            if (property == "Product"
                || (property == "IsSelected" && viewmodel.IsSelected)
                || (property == "IsEdited" && viewmodel.IsEdited == false))
                this.Door = Focus.DoorFromProfile(this, viewmodel);
        }

        /// <summary>
        /// Moving a join only changes measurements, so only that door's measure points are rebuilt.
        /// </summary>
        private void JoinSectionChanged(ProfilViewModel viewmodel)
        {
            RaiseMeasure(Focus.DoorFromProfile(this, viewmodel));
        }

        /// <summary>
        /// Writes the product to the model, then rebuilds the door's forms and joins. The join view
        /// model is then found again by Profil and selected.
        /// </summary>
        private void JoinProductChanged(ProfilViewModel viewmodel)
        {
            var model = (ProfilModel)viewmodel;
            model.Product = viewmodel.Product;
            Storyboard.RaiseFormsAndJoins(this, Focus.DoorFromProfile(this, viewmodel));
            var newViewModel = Joins.FirstOrDefault(action => action.Profil == model.Profil);
            if (newViewModel != null)
                newViewModel.IsSelected = true;
        }

        private void JoinSelectedChanged(ProfilViewModel viewmodel)
        {
            if (viewmodel.IsSelected)
                Focus.UnForms(this);
        }

        /// <summary>
        /// Acts only when editing ends. The line from the edited section may be corrected by the
        /// service. It is then tested against the door's other joins and given the first product
        /// that fits. If no product fits, the join keeps its old line.
        /// </summary>
        private void JoinEditedChanged(ProfilViewModel sender)
        {
            if (sender.IsEdited == true)
                return;
            var viewmodel = Focus.DoorFromProfile(this, sender);
            DoorModel door = viewmodel;
            Straight current = default(Straight);
            Straight target = sender.Section.ToStraight();
            // If the position test fails, current stays default(Straight), and that value is what
            // JoinPreTest receives.
            if (_service.PreviewJoinTestPosition(door, ref target))
                current = target;
            var profil = (ProfilModel)sender;
            var model = door.Profiles.Where(action => action != profil);
            if (_service.JoinPreTest(model, current))
            {
                var action = profil.Straight;
                profil.Straight = current;
                Guid[] productsV = new Guid[0];
                // The product list is filled through ref; an empty result means no product suits
                // the new line.
                _service.PreviewJoinTestProfilePerOrientation(profil, ref productsV);
                if (productsV.Length == 0)
                    profil.Straight = action;
                else
                    profil.Product = productsV[0];
            }
            // Rebuilt in every case, so the view shows the section snapped back or moved,
            // depending on the test.
            Storyboard.RaiseFormsAndJoins(this, viewmodel);
            var newViewModel = Joins.FirstOrDefault(action => action.Profil == sender.Profil);
            if (newViewModel != null)
                newViewModel.IsSelected = true;
        }

        /// <summary>
        /// Creates the six join commands and a handler that refreshes the profile dictionary's
        /// highlight on every "Join" notification.
        /// </summary>
        protected virtual void InitializeProfil()
        {
            _appendCommand = new RelayCommand(AppendExecute, AppendCanExecute);
            _removeCommand = new RelayCommand(RemoveExecute, RemoveCanExecute);
            _joinCommand = new RelayCommand(JoinExecute, JoinCanExecute);
            _mergeCommand = new RelayCommand(MergeExecute, MergeCanExecute);
            _symetricCommand = new RelayCommand(SymetricExecute, SymetricCanExecute);
            _alignCommand = new RelayCommand(AlignExecute, AlignCanExecute);
            PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case "Join":
                        JoinPropertyChanged();
                        break;
                }
            };
        }

        /// <summary>
        /// Highlights the focused join's product in the profile dictionary, or clears the highlight
        /// when no join is focused.
        /// </summary>
        private void JoinPropertyChanged()
        {
            var target = Focus.Join(this);
            this.Profiles.Raise(target == null ? null : (Guid?)target.Product);
        }

        /// <summary>
        /// The parameter must be a boxed Guid; setting Product starts JoinProductChanged.
        /// </summary>
        private void JoinExecute(object parameter)
        {
            var entry = Focus.Join(this);
            if (entry != null)
                entry.Product = (Guid)parameter;
        }

        /// <summary>
        /// The service appends a join to the focused door and regenerates its forms and joins. The
        /// view models then follow. The last profile in the door's list is selected.
        /// </summary>
        protected virtual void AppendExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var target = Focus.Door(this);
                var model = (DoorModel)target;
                _service.JoinPreAppend(model);
                _service.FormsPreRaise(model);
                _service.JoinsPreRaise(model);
                JoinsRaise(target);
                FormsRaise(target);
                RaiseMeasure(target);
                var query = target.Profiles.LastOrDefault();
                if (query != null)
                    query.IsSelected = true;
            }
        }

        /// <summary>
        /// The focused joins may belong to several doors, so after removal every door's forms,
        /// frames, joins and measures are rebuilt.
        /// </summary>
        private void RemoveExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var targets = Focus.Joins(this).Select(action => (ProfilModel)action);
                foreach (var target in targets)
                    _service.JoinPreRemove(target);
                _service.FormsPreRaise();
                FormsRaise();
                FramesRaise();
                JoinsRaise();
                RaiseMeasure();
                OnPropertyChanged(this, "Join");
            }
        }

        /// <summary>
        /// "Right" picks the right side; any other parameter, including null, picks the left.
        /// </summary>
        private void AlignExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var side = "Left".Equals(parameter) ? Side.Left :
                    "Right".Equals(parameter) ? Side.Right : Side.Left;
                var source = Focus.Joins(this).Select(action => (ProfilModel)action);
                _service.PreviewJoinAlign(source, side);
                _service.FormsPreRaise();
                _service.JoinsPreRaise();
                FormsRaise();
                FramesRaise();
                JoinsRaise();
                RaiseMeasure();
                OnPropertyChanged(this, "Join");
            }
        }

        private bool AlignCanExecute(object parameter)
        {
            var joins = Focus.Joins(this).Select(action => (ProfilModel)action);
            return _service.PreviewJoinCanAlign(joins);
        }

        /// <summary>
        /// object.Equals is true only for the string "horizontal"; any other parameter asks for a
        /// vertical merge.
        /// </summary>
        private void MergeExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var action = Focus.Joins(this).Select(target => (ProfilModel)target);
                _service.JoinPreMerge(action, Equals(parameter, "horizontal"));
                _service.FormsPreRaise();
                _service.JoinsPreRaise();
                FormsRaise();
                FramesRaise();
                JoinsRaise();
                RaiseMeasure();
                OnPropertyChanged(this, "Join");
            }
        }

        /// <summary>
        /// Unlike the other join commands, it works on the Door property. A parameter that does not
        /// parse falls back to Orientation.X.
        /// </summary>
        private void SymetricExecute(object parameter)
        {
            using (new WaitCursor())
            {
                Orientation value = Orientation.X;
                if (Enum.TryParse(parameter as string, out value) == false)
                    value = Orientation.X;
                DoorModel door = (DoorModel)this.Door;
                _service.JoinPreSymetric(door, value);
                _service.FormsPreRaise();
                _service.JoinsPreRaise();
                FormsRaise();
                FramesRaise();
                JoinsRaise();
                RaiseMeasure();
                OnPropertyChanged(this, "Join");
            }
        }

        /// <summary>
        /// Enabled only when a join is focused, the parameter is a Guid, and that Guid is among the
        /// products the service offers for the join. Any exception disables the command.
        /// </summary>
        private bool JoinCanExecute(object parameter)
        {
            try
            {
                var result = Focus.Join(this);
                if (result == null)
                    return false;
                Guid[] targets = new Guid[0];
                this._service.PreviewJoinTestProfile(result, ref targets);
                return parameter is Guid && targets.Any(match => match == (Guid)parameter);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception from Focus disables the command instead of reaching the command system.
        /// </summary>
        protected virtual bool AppendCanExecute(object parameter)
        {
            try
            {
                return Focus.Door(this) != null;
            }
            catch
            {
                return false;
            }
        }

        private bool RemoveCanExecute(object parameter)
        {
            try
            {
                return Focus.Joins(this).Any();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Needs at least one focused join, and no door may hold more than one of them. Two
        /// selected joins on different doors pass; two on the same door fail.
        /// </summary>
        private bool MergeCanExecute(object parameter)
        {
            try
            {
                var joins = Focus.Joins(this).Select(action => (ProfilModel)action);
                if (joins.Count() == 0)
                    return false;
                foreach (var action in Focus.Doors(this))
                {
                    var selected = action.Profiles.Select(target => (ProfilModel)target);
                    var collection = selected.Count(matchA => joins.Any(matchB => matchB == matchA));
                    if (collection != 0 && collection != 1)
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the Door property, the same one SymetricExecute converts.
        /// </summary>
        protected virtual bool SymetricCanExecute(object parameter)
        {
            return this.Door != null;
        }

        #endregion


        #region PropertyProperty

        private Property.PropertyViewModel _properties;

        public Property.PropertyViewModel Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Builds one property view model for each project property, in the same order. Every
        /// change in any of them raises "Properties", which starts a full rebuild. A null property
        /// array gives an empty set.
        /// </summary>
        protected virtual void RaiseProperties()
        {
            INotifyPropertyChanged[] models = new INotifyPropertyChanged[0];
            if (_project.Properties != null)
                models = new INotifyPropertyChanged[_project.Properties.Length];
            for (int n = 0; n < models.Length; n++)
            {
                // Each property must be one of the types RaiseProperty handles, because its result
                // is subscribed to right away.
                models[n] = RaiseProperty(_project.Properties[n]);
                models[n].PropertyChanged += (instance, args) => OnPropertyChanged(this, "Properties");
            }
            _properties = new Property.PropertyViewModel(models);
        }

        /// <summary>
        /// Matches exact runtime types only, so a subclass of one of these models is not recognised
        /// and gives null.
        /// </summary>
        protected virtual INotifyPropertyChanged RaiseProperty(object property)
        {
            if (property == null)
                throw new ArgumentNullException("property");
            if (property.GetType() == typeof(ProjectModel.ColorModel))
                return new Property.Property.ColorViewModel(property as ProjectModel.ColorModel);
            if (property.GetType() == typeof(ProjectModel.FoldingModel))
                return new Property.Property.FoldingViewModel(property as ProjectModel.FoldingModel);
            if (property.GetType() == typeof(ProjectModel.PathwayModel))
                return new Property.Property.PathwayViewModel(property as ProjectModel.PathwayModel);
            if (property.GetType() == typeof(ProjectModel.PullapartModel))
                return new Property.Property.PullapartViewModel(property as ProjectModel.PullapartModel);
            if (property.GetType() == typeof(ProjectModel.SlidingModel))
                return new Property.Property.SlidingViewModel(property as ProjectModel.SlidingModel);
            if (property.GetType() == typeof(ProjectModel.TrackBottomModel))
                return new Property.Property.TrackBottomViewModel(property as ProjectModel.TrackBottomModel);
            return null;
        }

        /// <summary>
        /// The notification, not just the rebuild, runs the first OnPropertiesChanged through
        /// OnPropertyChanged.
        /// </summary>
        protected virtual void InitializeProperties()
        {
            RaiseProperties();
            OnPropertyChanged(this, "Properties");
        }

        /// <summary>
        /// The service proposes door sizes from the current properties and reports errors, which
        /// replace _errors. The model's doors, forms and joins are regenerated. The view models are
        /// then rebuilt in a fixed order: doors, forms, frames, joins, measures.
        /// </summary>
        protected virtual void OnPropertiesChanged()
        {
            ErrorModelCollection errors = new ErrorModelCollection();
            var doors = _service.DoorSizeProposalsPreRaise(out errors);
            _errors.Clear();
            foreach (var result in errors.Select(action => new ValidationResult(action.Message, action.Members)))
                _errors.Add(result);
            _service.DoorsPreRaise(doors);
            _service.FormsPreRaise();
            _service.JoinsPreRaise();
            DoorsRaise();
            FormsRaise();
            FramesRaise();
            JoinsRaise();
            RaiseMeasure();
            // The side rule applies only when Properties holds a CanSide entry.
            if (Properties["CanSide"] == null)
                return;
            // Count must hold a boxed int. Only a value of exactly 2 allows a side; any other
            // value also clears Side.
            bool canSide = ((int)Properties["Count"] == 2);
            Properties["CanSide"] = canSide;
            if (canSide == false)
                Properties["Side"] = null;
        }

        #endregion


        #region SaveCommand

        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get { return _saveCommand; }
        }

        /// <summary>
        /// No CanExecute, so saving is always enabled.
        /// </summary>
        protected virtual void InitializeSave()
        {
            _saveCommand = new RelayCommand(SaveExecute);
        }

        /// <summary>
        /// Writes through SaveCore.Save only after the user confirms. Unlike Open, exceptions are
        /// not caught here.
        /// </summary>
        private void SaveExecute(object parameter)
        {
            using (new WaitCursor())
            {
                var dialog = new SaveFileDialog
                {
                    Filter = "SimpleBlue Compositor|*.sbdrzwi",
                };
                var value = dialog.ShowDialog();
                if (value != null && value.Value)
                    SaveCore.Save(dialog.FileName, this);
            }
        }

        #endregion

        #region ScaleProperty

        /// <summary>
        /// Used by SizeExecute and RaiseTexture; changing it through the property rebuilds
        /// textures.
        /// </summary>
        private decimal _scale = 0.11m;
        public decimal Scale
        {
            get { return _scale; }
            set
            {
                if (Scale == value)
                    return;
                _scale = value;
                OnPropertyChanged(this, "Scale");
            }
        }

        /// <summary>
        /// Chooses which points RaiseMeasure collects for each door.
        /// </summary>
        private Measure.Type _measure = Designer.Measure.Type.ByJoins;

        public Measure.Type Measure
        {
            get { return _measure; }
            set
            {
                if (this.Measure == value)
                    return;
                _measure = value;
                OnPropertyChanged(this, "Measure");
            }
        }

        /// <summary>
        /// Recomputes the measure points of every door with the current Measure mode.
        /// </summary>
        protected virtual void RaiseMeasure()
        {
            foreach (var door in Doors)
                RaiseMeasure(door);
        }

        /// <exception cref="ArgumentNullException">
        /// door is null.
        /// </exception>
        protected virtual void RaiseMeasure(DoorViewModel door)
        {
            // ByForms gathers every form point. ByJoins uses the inner frame rectangle plus each
            // join's two edge lines cut against it. Any other mode leaves the door with no points.
            if (door == null)
                throw new ArgumentNullException("door");
            var points = new PointCollection();
            if (this.Measure == Designer.Measure.Type.ByForms)
            {
                foreach (var point in door.Forms.SelectMany(action => action.Points))
                    points.Add(point);
            }
            else if (this.Measure == Designer.Measure.Type.ByJoins)
            {
                // For example, a 1000 by 2000 door with a frame 50 wide on every side gives
                // corners (50, 50), (950, 1950), (50, 1950) and (950, 50).
                var deviceSize = ProjectCore.DoorSize(door);
                var deviceThickness = door.Thickness;
                long x1 = deviceThickness.Left, y1 = deviceThickness.Top;
                long x2 = -deviceThickness.Right + deviceSize.Width, y2 = -deviceThickness.Bottom + deviceSize.Height;
                Point upLeft = new Point(x1, y1);
                Point downRight = new Point(x2, y2);
                Point downLeft = new Point(x1, y2);
                Point upRight = new Point(x2, y1);
                points.Add(upLeft);
                points.Add(downRight);
                points.Add(downLeft);
                points.Add(upRight);
                foreach (var item in door.Profiles)
                {
                    // Each join adds two lines, offset by half its visible size to each side; a
                    // join of size 40 gives lines at +20 and -20.
                    var length = (item.Size ?? 0) / 2;
                    var profileStraight = item.Section.ToStraight();
                    var straights = new[]
                    {
                        profileStraight.PassTheLength(length),
                        profileStraight.PassTheLength(-length),
                    };
                    foreach (var straight in straights)
                    {
                        var array = straight.RootPerAxis(new[] { upLeft, downRight });
                        points.AddRange(array);
                    }
                }
            }
            // Points shared by several lines or forms are kept only once.
            door.Points = new PointCollection(points.Distinct());
        }

        #endregion


        #region Storyboard

        /// <summary>
        /// Refreshes one door's forms and joins from outside the instance. As a nested type it can
        /// reach the private _service.
        /// </summary>
        public static class Storyboard
        {
            /// <exception cref="ArgumentNullException">
            /// project is null.
            /// </exception>
            /// <exception cref="ArgumentNullException">
            /// door is null.
            /// </exception>
            public static void RaiseFormsAndJoins(ProjectViewModel project, DoorViewModel door)
            {
                // Both arguments are required. The service regenerates the door's forms and joins
                // in the model first. The view models then follow: joins before forms, then
                // measures, with the frame left unchanged.
                if (project == null)
                    throw new ArgumentNullException("project");
                if (door == null)
                    throw new ArgumentNullException("door");
                var model = (DoorModel)door;
                project._service.FormsPreRaise(model);
                project._service.JoinsPreRaise(model);
                project.JoinsRaise(door);
                project.FormsRaise(door);
                project.RaiseMeasure(door);
            }
        }

        #endregion
    }
}
