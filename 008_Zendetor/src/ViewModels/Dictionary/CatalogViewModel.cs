/*
 * Shows a tree of product groups and the products of the focused group, and exposes commands that
 * act on the products the user has marked open. The constructor loads the root groups and builds
 * the commands. It also reloads the root groups each time this view model raises an IsFocus
 * change. Focusing a group makes it current, loads its children into its own Groups and replaces
 * Details with that group's products. Details holds either product view models or a single price
 * entry, and the nested Helper walks it to find the products, the marked ones, or the models to
 * save.
 */
using Gardano.Windows.Input;
using Zendetor.Core;
using Zendetor.ViewModels.Dictionary.Group;
using Zendetor.ViewModels.Dictionary.Price;
using Zendetor.ViewModels.Dictionary.Product.Product;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Windows.Input;
using Microsoft.Win32;
using System.Threading;
using Gardano.Business.Product;
using Gardano.Models.Dictionary;
using Gardano.Models;
using DataCore = Zendetor.Core.DataCore;
namespace Zendetor.ViewModels.Dictionary
{
    public class CatalogViewModel : FocusViewModel
    {
		#region Group Property
		/// <summary>
		/// Свойство: Group
		/// Тип значения: Zendetor.ViewModels.Dictionary.Group.GroupViewModel
		/// </summary>
		private GroupViewModel _group;
		/// <summary>
		/// Last group to receive focus, and the group whose products Add, Save, Remove and Cancel
		/// reload. While it is null, ProductsRaise produces an empty list rather than failing.
		/// </summary>
		public GroupViewModel Group
		{
            get
            {
			    return _group;
            }
            set
            {
                // The comparison is by reference, so assigning the same instance again raises no
                // notification.
                if (Group == value)
                    return;

				_group = value;
                OnPropertyChanged("Group");
            }
		}
		#endregion
		
		#region Groups Property
		/// <summary>
		/// Свойство: Groups
		/// Тип значения: Zendetor.ViewModels.Dictionary.Group.GroupViewModelCollection
		/// </summary>
		private GroupViewModelCollection _groups;
		/// <summary>
		/// Root-level groups, replaced with a fresh collection by each parameterless GroupsRaise
		/// call.
		/// </summary>
		public GroupViewModelCollection Groups
		{
            get
            {
			    return _groups;
            }
            set
            {
                if (Groups == value)
                    return;

				_groups = value;
                OnPropertyChanged("Groups");
            }
		}
		#endregion
		
		#region Details Property
		/// <summary>
		/// Свойство: Details
		/// Тип значения: System.Collections.IEnumerable
		/// </summary>
		private IEnumerable _details;
		/// <summary>
		/// Holds a ProductViewModelCollection from ProductsRaise or a PriceViewModelCollection from
		/// PriceExecute. It stays null until the first product load, and while it is null Open,
		/// Save, Price and Remove are disabled.
		/// </summary>
		public IEnumerable Details
		{
            get
            {
			    return _details;
            }
            set
            {
                if (Details == value)
                    return;

				_details = value;
                OnPropertyChanged("Details");
            }
		}
		#endregion
		#region AddCommand Property
        /// <summary>
        /// Свойство: AddCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _addCommand;
        public ICommand AddCommand
        {
            get 
            {
                return _addCommand;
            }
        }
		#endregion
		#region RemoveCommand Property
        /// <summary>
        /// Свойство: RemoveCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _removeCommand;
        public ICommand RemoveCommand
        {
            get 
            {
                return _removeCommand;
            }
        }
		#endregion
		#region OpenCommand Property
        /// <summary>
        /// Свойство: OpenCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _openCommand;
        public ICommand OpenCommand
        {
            get 
            {
                return _openCommand;
            }
        }
		#endregion
		#region SaveCommand Property
        /// <summary>
        /// Свойство: SaveCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get 
            {
                return _saveCommand;
            }
        }
		#endregion
		#region PriceCommand Property
        /// <summary>
        /// Свойство: PriceCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _priceCommand;
        public ICommand PriceCommand
        {
            get 
            {
                return _priceCommand;
            }
        }
		#endregion
		#region CancelCommand Property
        /// <summary>
        /// Свойство: CancelCommand
		/// Тип значения: System.Windows.Input.ICommand
		/// </summary>
        private ICommand _cancelCommand;
        public ICommand CancelCommand
        {
            get 
            {
                return _cancelCommand;
            }
        }
		#endregion

        /// <summary>
        /// InitializeGroups is virtual, so an override runs from here before any derived
        /// constructor body has run.
        /// </summary>
        public CatalogViewModel()
        {
            foreach(var action in new Action[] 
            {
                InitializeGroups,
                InitializeProducts
            })
                action();
            
            // Reacts to every IsFocus notification, whatever its new value, rebuilding the root
            // groups and dropping any loaded subtree.
            PropertyChanged += new PropertyChangedEventHandler((sender, args) =>
                {
                    switch (args.PropertyName)
                    {
                        case "IsFocus" : GroupsRaise(); break;
                        default: break;
                    }
                });
        }

        protected virtual void InitializeGroups()
        {
            GroupsRaise();
        }

        /// <summary>
        /// Reads the groups under parent, or the root groups when parent is null (a null Guid? is
        /// passed), and wraps each in a GroupViewModel. Each call builds a new collection, so
        /// earlier child view models under the same parent are replaced, not merged.
        /// </summary>
        void GroupsRaise(GroupViewModel parent = null)
        {
            var groups = new GroupViewModelCollection();
            // The current core is cast to the Zendetor DataCore and disposed by the using block as
            // soon as the read ends.
            using (var core = (DataCore)Gardano.Core.DataCore.Current)
                foreach (var model in core.GroupGetArray(parent == null ? null as Guid? : parent.Group).Select(action => new GroupViewModel(action)))
                    groups.Add(model);
            // Handlers are attached before the collection is published, so a bound view cannot
            // focus a group that is not yet hooked.
            foreach (var model in groups)
                model.PropertyChanged += new PropertyChangedEventHandler(GroupPropertyChanged);
            if (parent == null)
                Groups = groups;
            else
                parent.Groups = groups;
        }

        void GroupPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            GroupPropertyChanged((GroupViewModel)sender, args.PropertyName);
        }
        /// <summary>
        /// Only a true IsFocus counts; false values and other property names are ignored. Focusing
        /// group G sets Group to G first, so later commands reload G. It then fills G.Groups with
        /// G's children and sets Details to the products whose model.Group.Group equals G.Group.
        /// </summary>
        void GroupPropertyChanged(GroupViewModel group, string name)
        {
            if (String.Equals(name, "IsFocus") && group.IsFocus)
            {
                Group = group;
                GroupsRaise(group);
                ProductsRaise(group);
            }
        }

        /// <summary>
        /// Marks every listed product as open. A price entry in Details yields no products, so
        /// nothing changes then. The wait cursor lasts for the loop.
        /// </summary>
        public void OpenExecute(Object parameter)
        {
            using (new Gardano.Windows.Input.WaitCursor())
            foreach (var action in Helper.Products(this))
                action.IsOpen = true;
        }

        /// <summary>
        /// Runs through a RelayAsyncCommand. The chosen JPEG path goes to TextureCore.Add, and a
        /// cancelled dialog adds nothing. The two-second pause happens whether or not a file was
        /// chosen, and AddExecuteComplete, hooked to ExecuteComplete, then reloads the products.
        /// </summary>
        public void AddExecute(object parameter)
        {
            OpenFileDialog open = new OpenFileDialog() {Filter = "JPEG|*.jpg"};
            if (open.ShowDialog() == true)
                Zendetor.Core.TextureCore.Add(open.FileName);
            Thread.Sleep(2000);
        }

        public void AddExecuteComplete()
        {
            ProductsRaise(Group);
        }

        /// <summary>
        /// Sends the models of all open products to ProductsTextureRemove in one call. The core is
        /// disposed, and then the current group's products are reloaded under the same wait cursor.
        /// </summary>
        public void RemoveExecute(object parameter)
        {
            using (new Gardano.Windows.Input.WaitCursor())
            {
                using (DataCore core = (DataCore)Gardano.Core.DataCore.Current)
                    core.ProductsTextureRemove(Helper.ProductsOfOpen(this).Select(action => action.Product).ToArray());
                ProductsRaise(Group);
            }
        }

        /// <summary>
        /// Saves the open products plus every product inside a price entry, copying DateVersion
        /// into DateUpdate on each before ProductModify.
        /// </summary>
        public void SaveExecute(Object parameter)
        {
            using (DataCore core = (DataCore)Gardano.Core.DataCore.Current)
            {
                // This is a lazy sequence, so ProductModify walks Details again instead of a
                // stored list.
                var products = Helper.CastOfOpen(this);
                foreach (var product in products)
                    product.DateUpdate = product.DateVersion;
                core.ProductModify(products);
            }
        }

        public void SaveExecuteComplete()
        {
            ProductsRaise(Group);
        }

        /// <summary>
        /// Replaces the product list with one PriceViewModel built from the open products' models.
        /// Afterwards Helper.Products finds nothing, so Price and Remove turn off and Open marks
        /// nothing. Save stays possible through the price entry's products.
        /// </summary>
        public void PriceExecute(Object parameter)
        {
            using (new Gardano.Windows.Input.WaitCursor())
            {
                var products = Helper.ProductsOfOpen(this)
                    .Select(action => action.Product);
                Details = new PriceViewModelCollection { new PriceViewModel(products.ToArray()) };
            }
        }

        /// <summary>
        /// Typed prices live in the cached dictionary's products, so the cache is dropped and the
        /// rows are read again from the database.
        /// </summary>
        public void CancelExecute(Object parameter)
        {
            DataCore.Cache.Remove();
            using (new Gardano.Windows.Input.WaitCursor())
                ProductsRaise(Group);
        }

        /// <summary>
        /// True whenever Details is loaded, including when it holds only a price entry and no
        /// products.
        /// </summary>
        public Boolean OpenCanExecute(Object parameter)
        {
            return Details != null;
        }

        public Boolean AddCanExecute(Object parameter)
        {
            return true;
        }

        /// <summary>
        /// Needs at least one open product or one product inside a price entry. Any stops
        /// enumerating at the first item found.
        /// </summary>
        public Boolean SaveCanExecute(Object parameter)
        {
            return Details != null && Helper.CastOfOpen(this).Any();
        }

        public Boolean CancelCanExecute(Object parameter)
        {
            return true;
        }

        /// <summary>
        /// Allowed only where Price is allowed and every listed product, marked or not, parses as
        /// Glass.Print.
        /// </summary>
        public Boolean RemoveCanExecute(Object parameter)
        {
            if (PriceCanExecute(parameter))
            {
                var products = Helper.Products(this);
                if (products.Any(action => ProductHelper.ParseFormGlass(action.Product) != Glass.Print))
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a loaded list with at least one marked product and every listed product parsing
        /// as Product.Texture; a list with no products is refused by the All check.
        /// </summary>
        public Boolean PriceCanExecute(Object parameter)
        {
            if (Details == null)
                return false;
            var products = Helper.Products(this);
            if (products.All(action => !action.IsOpen))
                return false;
            if (products.Any(action => ProductHelper.ParseProduct(action.Product) != Gardano.Models.Product.Texture))
                return false;
            return true;
        }

        /// <summary>
        /// Save and Add are asynchronous commands whose ExecuteComplete reloads the current group's
        /// products, and the other four are plain RelayCommands. The command properties have no
        /// setters and raise no change notification, so these fields must be set before a view
        /// reads them, which the constructor does.
        /// </summary>
        protected void InitializeProducts()
        {
            RelayAsyncCommand save = new RelayAsyncCommand(SaveExecute, SaveCanExecute);
            save.ExecuteComplete += new EventHandler((sender, args) => SaveExecuteComplete());
            RelayAsyncCommand add = new RelayAsyncCommand(AddExecute, AddCanExecute);
            add.ExecuteComplete += new EventHandler((sender, args) => AddExecuteComplete());
            _removeCommand = new RelayCommand(RemoveExecute, RemoveCanExecute);
            _openCommand = new RelayCommand(OpenExecute, OpenCanExecute);
            _priceCommand = new RelayCommand(PriceExecute, PriceCanExecute);
            _cancelCommand = new RelayCommand(CancelExecute, CancelCanExecute);
            _saveCommand = save;
            _addCommand = add;
        }

        /// <summary>
        /// Reads every product and keeps, in memory, those whose model.Group.Group equals the
        /// group's Guid. With a null group nothing matches and Details becomes an empty collection.
        /// Each kept model's Product is turned into a view model through ProductViewModel.Raise.
        /// </summary>
        void ProductsRaise(GroupViewModel group)
        {
            var models = new ProductModelCollection();
            using (var core = (DataCore)Gardano.Core.DataCore.Current)
                foreach (var model in core.ProductGetArray())
                    if (group != null && model.Group.Group == group.Group)
                        models.Add(model);

            ProductViewModelCollection collection = new ProductViewModelCollection();
            foreach (var model in models
                .Select(action => ProductViewModel.Raise(action.Product)))
                collection.Add(model);
            Details = collection;
        }
        
        /// <summary>
        /// Every method here is a lazy iterator over catalog.Details, evaluated again on each
        /// enumeration. Details must be non-null when the sequence is enumerated, or the foreach
        /// throws NullReferenceException.
        /// </summary>
        internal static class Helper
        {
            internal static IEnumerable<ProductViewModel> Products(CatalogViewModel catalog)
            {
                foreach (var detail in catalog.Details)
                {
                    var product = detail as ProductViewModel;
                    if (product != null)
                        yield return product;
                }
            }

            internal static IEnumerable<ProductViewModel> ProductsOfOpen(CatalogViewModel catalog)
            {
                foreach (var product in Products(catalog))
                    if (product.IsOpen)
                        yield return product;
            }

            /// <summary>
            /// First yields the open products cast to ProductModel, then every product held by each
            /// PriceViewModel, which is cast to ProductModelCollection. For example, three listed
            /// products with two open give two items. After PriceExecute, the items come from the
            /// price entry instead.
            /// </summary>
            internal static IEnumerable<ProductModel> CastOfOpen(CatalogViewModel catalog)
            {
                foreach (var product in Helper.ProductsOfOpen(catalog))
                    yield return (ProductModel)product;
                foreach (var detail in catalog.Details)
                {
                    var price = detail as PriceViewModel;
                    if (price != null)
                        foreach (var product in (ProductModelCollection)price)
                            yield return product;
                }
            }
        }
    }
}
