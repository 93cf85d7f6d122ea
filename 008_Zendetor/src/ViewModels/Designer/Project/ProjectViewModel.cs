/*
 * Adds this application's behaviour to the shared designer project view model. It keeps an
 * Additional note on its own ProjectModel, fills colour, profile and texture dictionaries from
 * DataCore, and warns when a RAL or wood colour has no note. It opens a help PDF chosen by the
 * concrete product line and builds the pricing page with client and distributor data. It also maps
 * four property model types to its own property view models. HelpCommand is null until the
 * constructor has run InitializeHelp.
 */
using Gardano.Business.Color;
using Gardano.Core;
using Gardano.Helper;
using Gardano.ViewModels.Designer.Dictionary;
using Gardano.Windows.Input;
using Zendetor.Business.Product;
using Zendetor.Core;
using Zendetor.Models.Client;
using Zendetor.Resources.Designer.Project;
using Zendetor.Views.Help;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;

namespace Zendetor.ViewModels.Designer.Project
{
    public abstract class ProjectViewModel : Gardano.ViewModels.Designer.Project.ProjectViewModel
    {
        #region Models

        /// <summary>
        /// Reads empty text and drops writes when the wrapped model is not this application's
        /// ProjectModel, so the warning check below treats that case as having no note.
        /// </summary>
        public string Additional
        {
            get
            {
                var project = _project as Zendetor.Models.Project.ProjectModel;
                if (project == null)
                    return string.Empty;

                return project.Additional;
            }
            set
            {
                var project = _project as Zendetor.Models.Project.ProjectModel;
                if (project != null)
                    project.Additional = value;
            }
        }
        #endregion

        #region C-Initialize

        public ProjectViewModel(Gardano.Models.Project.ProjectModel project)
            : base(project)
        {
            // Runs each initializer in order after the base constructor, and HelpCommand stays
            // null until InitializeHelp has run here.
            foreach (var item in new Action[]
                {
                    InitializeHelp
                })
            {
                item.Invoke();
            }
        }

        protected override void InitializeDictionary()
        {
            using (Gardano.Core.DataCore data = Gardano.Core.DataCore.Current)
            {
                Colors = new ColorViewModel(ColorCommand);
                Profiles = new ProfilViewModel(JoinCommand);
                Plate = new TextureViewModel(FormCommand);

                Colors.Initialize(data.ColorGetArray());
                Profiles.Initialize(data.GroupJoinGetArray());

                // If any weight equals Weight.A, every texture is shown. Otherwise a texture is
                // kept only when its product is absent from ProductHelper.Texture.Plates10, so
                // those plates drop out of the choice.
                bool useAll = Weights.Any(action => action == Gardano.Models.Weight.A);
                if (useAll)
                {
                    Plate.Initialize(data.ProductTextureGetArray());
                }
                else
                {
                    var textures = data.ProductTextureGetArray()
                        .Where(actionA => ProductHelper.Texture.Plates10
                            .All(actionB => actionB != actionA.Product));

                    Plate.Initialize(new Gardano.Models.Dictionary.Product.TextureModelCollection(textures));
                }
            }

            {
                // The Color property must hold a boxed short, because unboxing to short throws for
                // any other stored type. The parsed byte is passed to Colors.Raise.
                byte type = ColorHelper.Parse((short)this.Properties["Color"]);
                Colors.Raise(type);
            }
        }

        protected override IEnumerable<ValidationResult> WarningsProjectRaise()
        {
            // Concat keeps the base warnings first and appends at most one Additional warning.
            IEnumerable<ValidationResult> warnings = base.WarningsProjectRaise();

            // RAL and wood colours need a written note, so without one they add a warning pointed
            // at the Additional field.
            byte type = ColorHelper.ParseExtra((short)Properties["Color"]);
            if ((type == ColorHelper.RAL || type == ColorHelper.Wood) && string.IsNullOrEmpty(Additional))
            {
                var warning = new ValidationResult(ErrorResource.ErrorAdditional, new[] { "Additional" });
                warnings = warnings.Concat(new[] { warning });
            }

            return warnings;
        }
        #endregion

        #region Commands

        private ICommand _helpCommand;
        public ICommand HelpCommand
        {
            get { return _helpCommand; }
        }

        /// <summary>
        /// Closes every open help window first so only the new one remains, and it uses
        /// Application.Current.Windows, so it must run on the WPF UI thread. The PDF name depends
        /// on the concrete product line, and the 16 and 18 variants of a line share one file. With
        /// no matching line the path stays empty and is passed on as it is.
        /// </summary>
        protected virtual void HelpExecute(object parameter)
        {
            //Close previously
            foreach (var item in System.Windows.Application.Current.Windows.OfType<DesignerInHelpView>())
                item.Close();

            string path = string.Empty;
            if (this is Board18.LineFiesta16.ProjectViewModel)
                path = "Board 18 - Fiesta.pdf";

            else if (this is Board18.LineFiesta18.ProjectViewModel)
                path = "Board 18 - Fiesta.pdf";

            else if (this is Board18.LineFocus16.ProjectViewModel)
                path = "Board 18 - Focus.pdf";

            else if (this is Board18.LineFocus18.ProjectViewModel)
                path = "Board 18 - Focus.pdf";

            else if (this is Board18.LineFocus16II.ProjectViewModel)
                path = "Board 18 - Focus II.pdf";

            else if (this is Board18.LineFocus18II.ProjectViewModel)
                path = "Board 18 - Focus II.pdf";

            else if (this is Board18.LineLibra.ProjectViewModel)
                path = "Board 18 - Libra.pdf";

            else if (this is Frame10.LineFala.ProjectViewModel)
                path = "Frame 10 - Fala.pdf";

            else if (this is Frame10.LinePolo.ProjectViewModel)
                path = "Frame 10 - Polo.pdf";

            else if (this is Frame18.LineLibra.ProjectViewModel)
                path = "Frame 18 - Libra.pdf";

            else if (this is Galaxy.LineGalaxy.ProjectViewModel)
                path = "Galaxy.pdf";

            else if (this is Inter.LineInter.ProjectViewModel)
                path = "Inter.pdf";

            var view = new DesignerInHelpView()
            {
                DataContext = new ViewModels.Help.HelpViewModel(path)
            };
            view.Show();
        }

        protected virtual void InitializeHelp()
        {
            _helpCommand = new RelayCommand(HelpExecute);
        }
        #endregion

        #region Properties

        private bool _useBlister;
        public bool UseBlister
        {
            get { return _useBlister; }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same value notifies
                // no bindings.
                if (UseBlister == value)
                    return;

                _useBlister = value;
                OnPropertyChanged(this, "UseBlister");
            }

        }
        #endregion

        #region Raise

        protected override void RaisePricing(Gardano.ViewModels.Designer.Product.ProductViewModelCollection products)
        {
            // The base runs first because the first pricing page is replaced afterwards while the
            // second is kept, so Pricing.Pages must then be an object array with at least two
            // entries. A client model is created when the project has none, so the client page
            // always wraps a model it can edit. The distributor is read from configuration on
            // every call.
            base.RaisePricing(products);

            var project = _project as Zendetor.Models.Project.ProjectModel;
            if (project != null && project.Client == null)
                project.Client = new ClientModel();

            var distributor = new Zendetor.ViewModels.Designer.Pricing.Pricing.Project.DistributorViewModel(ConfigCore.Distributor());
            var pricing = new Zendetor.ViewModels.Designer.Pricing.Pricing.ProjectViewModel(this)
            {
                Distributor = distributor,
                Client = new Pricing.Pricing.Project.ClientViewModel(project.Client)
            };
            Pricing.Pages = new object[]
                {
                    pricing,
                    ((object[])Pricing.Pages)[1]
                };
        }

        public override void FrameRaise(Gardano.ViewModels.Designer.Project.Project.DoorViewModel door)
        {
            base.FrameRaise(door);
        }

        protected override INotifyPropertyChanged RaiseProperty(object property)
        {
            // The base result is returned unless the property's exact runtime type is one of the
            // four models below. Because the comparison is exact, a subclass of these models falls
            // through to the base result. For example, a TrackInterModel yields a new
            // TrackInterViewModel wrapping it.
            INotifyPropertyChanged result = base.RaiseProperty(property);

            if (property.GetType() == typeof(Models.Designer.Property.TopMiniModel))
            {
                return new Zendetor.ViewModels.Designer.Property.Property.TopMiniViewModel(property as Models.Designer.Property.TopMiniModel);
            }
            else if (property.GetType() == typeof(Models.Designer.Property.TrackGalaxyModel))
            {
                return new Zendetor.ViewModels.Designer.Property.Property.TrackGalaxyViewModel(property as Models.Designer.Property.TrackGalaxyModel);
            }
            else if (property.GetType() == typeof(Models.Designer.Property.TrackInterModel))
            {
                return new Zendetor.ViewModels.Designer.Property.Property.TrackInterViewModel(property as Models.Designer.Property.TrackInterModel);
            }
            else if (property.GetType() == typeof(Models.Designer.Property.MaskingGalaxyModel))
            {
                return new Zendetor.ViewModels.Designer.Property.Property.MaskingGalaxyViewModel(property as Models.Designer.Property.MaskingGalaxyModel);
            }

            return result;
        }
        #endregion
    }
}
