using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Gardano.ViewModels.Designer.Dictionary.Texture;
using Gardano.Windows.Input;
using TexturesModelCollection = Gardano.Models.Dictionary.Product.TextureModelCollection;
using GRes = Gardano.Resources.Dictionary.Group.NameResource;
using PHelper = Gardano.Business.Product.ProductHelper;
using GHelper = Gardano.Business.Product.GroupHelper;
using TextureModel = Gardano.Models.Dictionary.Product.TextureModel;

namespace Gardano.ViewModels.Designer.Dictionary
{
    using Form = Gardano.Models.Form;

    /// <summary>
    /// Texture view model.
    /// </summary>
    public class TextureViewModel
    {
        #region Private fields

        /// <summary>
        /// The texture command.
        /// </summary>
        private ICommand _textureCommand;

        /// <summary>
        /// Your textures.
        /// </summary>
        private TexturesModelCollection _dict = new TexturesModelCollection();

        /// <summary>
        /// Your last textures.
        /// </summary>
        private TexturesModelCollection _last = new TexturesModelCollection();

        #endregion Private fields

        #region  Constructor

        /// <summary>
        /// Инициализирует объект <see cref="TextureViewModel"/> класса
        /// на основе переданного параметра <paramref name="command"/>.
        /// </summary>
        /// <param name="command">Команда.</param>
        public TextureViewModel(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Both collections are created before any command exists, and stay the same instances
            // for the life of the view model, so bindings to them never need rebinding.
            Groups = new GroupViewModelCollection();
            Products = new ProductViewModelCollection();

            // Every CanExecute check below defers to this outer command, so it must be set before
            // Initialize builds any group or product.
            _textureCommand = command;

            SearchCommand = new RelayCommand(SearchExecute);
            // GroupCanExecute and ProductCanExecute cast their parameter without a null check, so
            // a null or foreign parameter throws instead of returning false.
            GroupCommand = new RelayCommand(GroupExecute, GroupCanExecute);
            ProductCommand = new RelayCommand(ProductExecute, ProductCanExecute);
        }

        #endregion

        #region  Public properties

        /// <summary>
        /// Gets the Group.
        /// </summary>        
        public GroupViewModelCollection Groups { get; protected set; }

        /// <summary>
        /// Gets the Product.
        /// </summary>
        public ProductViewModelCollection Products { get; protected set; }

        #endregion

        #region  Public commands

        /// <summary>
        /// Gets the SearchCommand.
        /// </summary>
        public ICommand SearchCommand { get; protected set; }

        /// <summary>
        /// Gets the GroupCommand.
        /// </summary>
        public ICommand GroupCommand { get; protected set; }

        /// <summary>
        /// Gets the ProductCommand.
        /// </summary>
        public ICommand ProductCommand { get; protected set; }

        #endregion Public commands

        #region  Public methods

        /// <summary>
        /// Initializes the specified textures.
        /// </summary>
        /// <param name="textures">The textures.</param>
        public void Initialize(TexturesModelCollection textures)
        {
            if (textures == null)
            {
                throw new ArgumentNullException("textures");
            }

            // only active models.
            var enable = textures.Where(action => action.Enable);

            // assign.
            _dict = new TexturesModelCollection(enable.ToList());

            // Groups are built from the enabled set in _dict, from which products are later drawn
            // too. Groups are only added, so a second call repeats the whole tree.
            RaiseGroups(_dict);
        }

        #endregion

        #region  Private

        /// <summary>
        /// Raises the groups.
        /// </summary>
        /// <param name="textures">The textures.</param>
        private void RaiseGroups(IEnumerable<TextureModel> textures)
        {
            if (textures == null)
            {
                throw new ArgumentNullException("Raise");
            }

            // Guid.Empty marks the "recently used" group; GroupExecute and GroupCanExecute both
            // treat it as the list of picked textures rather than a real group id.
            var last = new GroupViewModel(GroupCommand)
            {
                Group = Guid.Empty,
                Name = GRes.Last
            };
            Groups.Add(last);
            /*
             * select all different groups.
             */
            var found = textures.Select(action => action.Group);

            // One top-level group per Form value, in enum order. A value not named in the chain
            // below gets an empty display name.
            foreach (Form form in Enum.GetValues(typeof(Form)))
            {
                var group = GHelper.Texture(form);

                string name = form == Form.Plate ?
                    GRes.Plate : form == Form.Plate12 ?
                    GRes.Plate12 : form == Form.Glass ?
                    GRes.Glass : form == Form.Glass45 ?
                    GRes.Glass45 : string.Empty;

                var viewmodel = new GroupViewModel(GroupCommand)
                {
                    Group = group,
                    Name = name
                };

                // A form group is shown only if the outer command accepts its group id; otherwise
                // its sub-groups are skipped as well.
                if (GroupCommand.CanExecute(viewmodel))
                {
                    Groups.Add(viewmodel);

                    if (viewmodel.Groups == null)
                    {
                        viewmodel.Groups = new GroupViewModelCollection();
                    }

                    // Distinct compares the group objects themselves, so two textures sharing a
                    // group id but holding different group instances can yield duplicate
                    // sub-groups unless that type defines equality.
                    var sub = found.Distinct()
                        .Where(match => PHelper.ParseForm(match.Group) == form);

                    foreach (var item in sub)
                    {
                        var next = new GroupViewModel(GroupCommand)
                        {
                            Group = item.Group,
                            Name = item.Name
                        };

                        viewmodel.Groups.Add(next);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the products.
        /// </summary>
        /// <param name="textures">The textures.</param>
        private void RaiseProducts(IEnumerable<TextureModel> textures)
        {
            if (textures == null)
            {
                throw new ArgumentNullException("Raise");
            }

            // The product list is rebuilt from scratch on every search or group pick; nothing
            // carries over from the previous selection.
            Products.Clear();

            foreach (var item in textures
                .Select(action => new ProductViewModel(ProductCommand)
                    {
                        Product = action.Product,
                        Name = action.Name
                    }))
            {
                // Products the outer command rejects are dropped here, so an empty list can mean
                // no matches or no permitted ones.
                bool can = ProductCommand.CanExecute(item);
                if (can)
                {
                    Products.Add(item);
                }
            }
        }

        #region Command handlers

        /// <summary>
        /// Search command handler.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void SearchExecute(object parameter)
        {
            string search = parameter as string;

            // A null, empty or non-string parameter shows every enabled texture. Otherwise
            // matching is a case-insensitive substring test, so "oak" matches "Dark Oak". A
            // texture with a null Name throws here.
            var actual = string.IsNullOrEmpty(search) ?
                _dict : _dict.Where(action => action.Name.IndexOf(search,
                    StringComparison.InvariantCultureIgnoreCase) > -1);

            RaiseProducts(actual);
        }

        /// <summary>
        /// Group command handler.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void GroupExecute(object parameter)
        {
            GroupViewModel group = parameter as GroupViewModel;
            if (group.Group == Guid.Empty)
            {
                // last textures.
                RaiseProducts(_last);
            }
            else
            {
                // textures.
                var groups = new Collection<Guid> {group.Group};
                if (group.Groups != null)
                {
                    foreach (var item in group.Groups)
                    {
                        groups.Add(item.Group);
                    }
                }

                var actual = _dict.Where(actionA => groups.Any(
                    actionB => actionB == actionA.Group.Group));

                RaiseProducts(actual);
            }
        }

        /// <summary>
        /// Product command handler.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ProductExecute(object parameter)
        {
            var product = parameter as ProductViewModel;

            // The pick is passed on before the recent list is updated, so the caller sees it even
            // if the lookup below fails.
            _textureCommand.Execute(product.Product);

            // Throws if two enabled textures share the product id. If none matches, actual is null
            // and the next check throws.
            var actual = _dict.SingleOrDefault(action => action.Product == product.Product);

            // add to your last textures
            var last = _last;
            // Each product is kept once in the recent list, in the order first picked; the list is
            // never trimmed.
            if (last.Any(action => action.Product == actual.Product))
            {
                return;
            }
            _last.Add(actual);
        }

        #endregion Command handlers

        #region Can command handlers

        /// <summary>
        /// Determines whether the group command can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if the group can be selected.</returns>
        private bool GroupCanExecute(object parameter)
        {
            GroupViewModel group = parameter as GroupViewModel;
            // The recent group is always selectable; any other group is allowed only if the outer
            // command accepts its id.
            return group != null && ((group.Group == Guid.Empty) || _textureCommand.CanExecute(group.Group));
        }

        /// <summary>
        /// Determines whether the product command can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if the product can be selected.</returns>
        private bool ProductCanExecute(object parameter)
        {
            ProductViewModel product = parameter as ProductViewModel;
            return product != null && _textureCommand.CanExecute(product.Product);
        }

        #endregion Can command handlers

        #endregion

    }
}
