/*
 * Extends the shared product and project cores for this product line. ProductCore adds blisters to
 * the product list before pricing, and it adds assembly, transport and a color service item
 * afterwards. The four project cores (folding, pathway, pull-apart, sliding) each take a
 * Definition when constructed and install it as their Description. DictionaryBlisters then reads
 * the blister ids from that Description. SlidingCore also fills each door's frame profiles from
 * the Definition.
 */
using System;
using Zendetor.Business.Product;
using Gardano.Business.Color;
using Gardano.Models.Designer.Product;
using Zendetor.ViewModels.Designer.Project;

namespace Zendetor.Core
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using Gardano.Business.Color;
    using Gardano.Models.Designer.Product;
    using Zendetor.Business.Product;
    using Zendetor.ViewModels.Designer.Project;

    public class ProductCore : Gardano.Core.ProductCore
    {
        static ProductCore()
        {
        }
        /// <summary>
        /// Chains with an empty array, so BlisterCore is given no ids.
        /// </summary>
        public ProductCore(ProjectViewModel project)
            : this(project, new Guid[0])
        {
        }
        /// <summary>
        /// Never null: the two-argument constructor rejects null, and the one-argument one passes
        /// an empty array.
        /// </summary>
        protected Guid[] blisters = new Guid[0];
        public ProductCore(ProjectViewModel project, Guid[] blisters)
            : base(project)
        {
            if (blisters == null)
                throw new ArgumentNullException(@"blisters");

            this.blisters = blisters;
        }
        protected override ProductModelCollection PreviewRaise(ProductModelCollection products)
        {
            // The base result is taken first. Blisters are added only when the project's
            // UseBlister is set, through BlisterCore.Update on the same collection that is
            // returned.
            products = base.PreviewRaise(products);

            ProjectViewModel project = (ProjectViewModel)this._project;

            //NOTE: dodaj listwy
            if (!project.UseBlister)
                return products;

            //NOTE: blister
            new BlisterCore(this.blisters).Update(products);

            return products;
        }
        protected override ProductModelCollection PostviewRaisePricing(ProductModelCollection products)
        {
            products = base.PostviewRaisePricing(products);

            //NOTE: montaż i transport
            products.Add(new ProductModel() { Product = ProductHelper.Service.Assembly, Count = new decimal(1) });
            products.Add(new ProductModel() { Product = ProductHelper.Service.Transport, Count = new decimal(1) });
            {
                //NOTE: kolor
                {
                    // The cast needs the project's Color property to hold a boxed short; any other
                    // type makes it throw.
                    ColorHelper.Type type = ColorHelper.RalOrWood((short)this._project.Properties[@"Color"]);

                    if (type != ColorHelper.Type.Anode)
                        products.Add(new ProductModel()
                        {
                            Product = type == ColorHelper.Type.Wood ? ProductHelper.Service.Wood : type == ColorHelper.Type.RAL ? ProductHelper.Service.RAL : Guid.Empty,
                            Count = new decimal(1)
                        });
                }

                return products;
            }
        }
        protected override ProductModelCollection PostviewRaiseShopping(ProductModelCollection products)
        {
            products = base.PostviewRaiseShopping(products);

            ColorHelper.Parse((short)this._project.Properties[@"Color"]);
            return products;
        }
    }

    namespace Project
    {
        using System;
        using Description;
        using Models.Project;

        public class FoldingCore : Gardano.Core.Project.FoldingCore
        {
            private readonly Definition _description;
            public FoldingCore(ProjectModel project, Definition description)
                : base(project)
            {
                _description = description;
                // Called after the field is assigned, because InitializeDescription copies the
                // field into Description.
                InitializeDescription();
            }
            protected override void InitializeDescription()
            {
                Description = _description;
            }
            public Guid[] DictionaryBlisters()
            {
                // Throws NullReferenceException when Description is not a Zendetor Definition.
                return (this.Description as Definition).Blisters;
            }
        }
        public class PathwayCore : Gardano.Core.Project.PathwayCore
        {
            static PathwayCore()
            {
            }
            /// <summary>
            /// Returns null for any non-null core, so both overrides below pass the base surplus
            /// through unchanged; a value returned here would replace the height part of the
            /// surplus.
            /// </summary>
            private static long? SurplusHeight(PathwayCore core)
            {
                if (core == null)
                    throw new ArgumentNullException(@"core");

                return null;
            }
            private readonly Definition _description;
            public PathwayCore(ProjectModel project, Definition description)
                : base(project)
            {
                _description = description;
                InitializeDescription();
            }
            protected override void InitializeDescription()
            {
                Description = _description;
            }
            public Guid[] DictionaryBlisters()
            {
                // Like FoldingCore, this needs Description to be a Zendetor Definition.
                return (this.Description as Definition).Blisters;
            }
            protected override bool SizeHeightCoerce(Gardano.Models.Project.DoorModelCollection doors, long surplus)
            {
                //NOTE: podmiana wyliczenia wysokości
                long? value = SurplusHeight(this);

                // With a value, only the surplus given to the base check changes; the doors are
                // passed through as received.
                if (value.HasValue)
                    surplus = value.Value;

                return base.SizeHeightCoerce(doors, surplus);
            }
            protected override Gardano.Models.Project.DoorModelCollection DoorSizePreRaise(Gardano.NumberSize surplus)
            {
                //NOTE: podmiana wyliczenia wysokości
                long? value = SurplusHeight(this);

                // Only the height is replaced; the width is kept from the given surplus.
                if (value.HasValue)
                    surplus = new Gardano.NumberSize(surplus.Width, new Gardano.Number(value.Value));

                return base.DoorSizePreRaise(surplus);
            }
        }
        public class PullapartCore : Gardano.Core.Project.PullapartCore
        {
            private readonly Definition _description;
            public PullapartCore(ProjectModel project, Definition description)
                : base(project)
            {
                _description = description;
                InitializeDescription();
            }
            protected override void InitializeDescription()
            {
                Description = _description;
            }
            public Guid[] DictionaryBlisters()
            {
                return (this.Description as Definition).Blisters;
            }
        }
        public class SlidingCore : Gardano.Core.Project.SlidingCore
        {
            private readonly Definition _description;
            public SlidingCore(ProjectModel project, Definition description)
                : base(project)
            {
                _description = description;
                InitializeDescription();
            }
            protected override void InitializeDescription()
            {
                Description = _description;
            }
            public Guid[] DictionaryBlisters()
            {
                return (this.Description as Definition).Blisters;
            }
            /// <summary>
            /// Each door takes the frame that its line names: the handle on both sides, and the
            /// horizontal profiles where no "Top" or "Bottom" property gives them.
            /// </summary>
            public override void FramePreRaise(Gardano.Models.Project.DoorModel door)
            {
                // The base runs first, so any Top and Bottom it sets are kept, while Left and
                // Right are always overwritten with the line's side profile.
                base.FramePreRaise(door);
                door.Left = door.Right = _description.FrameSide;
                door.Top = door.Top ?? _description.FrameTop;
                door.Bottom = door.Bottom ?? _description.FrameBottom;
            }
        }
    }
}
