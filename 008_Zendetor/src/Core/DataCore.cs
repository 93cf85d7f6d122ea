/*
 * Serves the group and product dictionary from one snapshot of the database held in the
 * process-wide MemoryCache, and sends writes through stored procedures. Every read method asks
 * Cache.Get for the snapshot. On first use Cache.Get runs seven procedure reads and keeps the
 * result until the database file changes or Remove is called. Lookups by Guid then search the
 * cached collections in memory. Writes (price list import, product modify, texture add and remove)
 * go to Procedure with this instance's context, which the constructor opens on a connection chosen
 * by the current language.
 */
using Gardano.Models.Dictionary;
using Gardano.Models.Dictionary.Product;
using Zendetor.Core.DataContext;
using System;
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Windows;
using System.Windows.Resources;
using Framework;

namespace Zendetor.Core
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Runtime.Caching;
    using System.Windows.Resources;
    using Gardano.Core;
    using Gardano.Helper;
    using Gardano.Models.Dictionary;
    using Gardano.Models.Dictionary.Group;
    using Gardano.Models.Dictionary.Product;
    using Gardano.Resources;
    using Zendetor.Core.DataContext;

    public class DataCore : Gardano.Core.DataCore
    {
        /// <summary>
        /// Opened by a constructor and used both for the cache's first load and for every write;
        /// Dispose releases it.
        /// </summary>
        private readonly System.Data.Linq.DataContext _dataContext;
        
        public override ColorModelCollection ColorGetArray()
        {
            ProcedureCache cache = Cache.Get(_dataContext);
            return cache.ColorGetArray();
        }
        
        /// <summary>
        /// Keeps a single ProcedureCache under one fixed key in MemoryCache.Default, so every
        /// DataCore in the process shares it, whatever connection each was built with; the instance
        /// whose call first misses decides which database fills it.
        /// </summary>
        internal static class Cache
        {
            private const string KEY = "table";
            static Cache()
            {
            }
            internal static ProcedureCache Get(System.Data.Linq.DataContext dataContext)
            {
                // A hit returns the snapshot without touching the database; the cast gives null
                // when the key is absent or was evicted.
                ProcedureCache cache = (ProcedureCache)MemoryCache.Default[KEY];
                if (cache != null)
                    return cache;

                // On a miss all seven lists are read in one go with the caller's context; this is
                // the only place the cache reads from the database.
                cache = new ProcedureCache(Procedure.ColorGetArray(dataContext),
                    Procedure.GroupGetArray(dataContext), Procedure.GroupProfileGetArray(dataContext), Procedure.GroupJoinGetArray(dataContext),
                    Procedure.ProductGetArray(dataContext), Procedure.ProductProfileGetArray(dataContext), Procedure.ProductTextureGetArray(dataContext));

                // Watches the connection's DataSource as a file path, so a change to that file
                // evicts the entry and the next Get reloads everything; this expects DataSource to
                // name a file.
                HostFileChangeMonitor monitor = new HostFileChangeMonitor(new string[] { dataContext.Connection.DataSource });
                
                CacheItemPolicy policy = new CacheItemPolicy();
                policy.ChangeMonitors.Add(monitor);

                // Set rather than Add: if two callers miss at the same time, the snapshot stored
                // last replaces the other.
                MemoryCache.Default.Set(KEY, cache, policy);
                return cache;
            }

            /// <summary>
            /// Drops the dictionary read so far, and with it any change not saved to the database;
            /// the next lookup reads the database again.
            /// </summary>
            internal static void Remove()
            {
                MemoryCache.Default.Remove(KEY);
            }
        }

        /// <summary>
        /// Picks the connection string named after the current culture's two-letter language,
        /// falling back to "en" when the language can't be read or has none.
        /// </summary>
        public DataCore()
        {
            //NOTE: get user setting - region formating
            string language = Thread.CurrentThread
                .With(x => x.CurrentCulture)
                .With(x => x.TwoLetterISOLanguageName);
            // With culture pl-PL the name looked up is "pl"; if no connection string has that
            // name, the "en" one is used instead.
            ConnectionStringSettings connectionString = ConfigurationManager.ConnectionStrings[language ?? @"en"] ?? ConfigurationManager.ConnectionStrings[@"en"];

            // With no "en" connection string either, _dataContext stays null and every later cache
            // miss or Dispose call will throw.
            if (connectionString == null)
                return;

            this._dataContext = new System.Data.Linq.DataContext(connectionString.ConnectionString);
        }
        /// <summary>
        /// Uses the given connection string as is and skips the language lookup.
        /// </summary>
        public DataCore(string connectString)
		{
            this._dataContext = new System.Data.Linq.DataContext(connectString);
		}
        public override string NameGet(Guid groupOrProduct)
        {
            ProcedureCache scope = Zendetor.Core.DataCore.Cache.Get(this._dataContext);

            // Groups are searched first, then products, and a Guid matching neither gives an empty
            // string; SingleOrDefault throws if the same Guid appears twice in one list.
            GroupModel group = scope.GroupGetArray().SingleOrDefault(delegate(GroupModel action)
            {
                return action.Group == groupOrProduct;
            });

            if (group != null)
                return group.Name;

            ProductModel product = scope.ProductGetArray().SingleOrDefault(delegate(ProductModel action)
            {
                return action.Product == groupOrProduct;
            });

            if (product != null)
                return product.Name;

            return string.Empty;
        }
        /// <summary>
        /// Only the context is released; the shared cache entry stays for other instances.
        /// </summary>
        public override void Dispose()
        {
            this._dataContext.Dispose();
        }
        /// <summary>
        /// This is a lazy iterator, so the cache is fetched only when enumeration starts. With no
        /// parent it yields the root groups (Parent null); with a parent Guid it yields only that
        /// group's direct children.
        /// </summary>
        public IEnumerable<GroupModel> GroupGetArray(Guid? parent = null)
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);

            foreach (GroupModel group in cache.GroupGetArray())
            {
                if (!parent.HasValue && group.Parent == null)
                    yield return group;
                if (parent.HasValue && group.Parent != null && group.Parent.Group == parent.Value)
                    yield return group;
            }
        }
        public GroupModel GroupGet(Guid group)
        {
            ProcedureCache scope = Zendetor.Core.DataCore.Cache.Get(this._dataContext);

            // Single throws when the Guid matches no group or more than one.
            return scope.GroupGetArray().Single(delegate(GroupModel match)
            {
                return match.Group == group;
            });
        }
        public override Gardano.Models.Dictionary.Group.ProfileModel ProfilGroupGet(Guid group)
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);

            // As in GroupGet, Single needs exactly one profile entry for the group, or it throws.
            return cache.GroupProfileGetArray().Single(delegate(Gardano.Models.Dictionary.Group.ProfileModel match)
            {
                return match.Group == group;
            });
        }
        public override JoinModel JoinGroupGet(Guid group)
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);

            // Likewise exactly one join entry must exist for the group.
            return cache.GroupJoinGetArray().Single(delegate(JoinModel match)
            {
                return match.Group == group;
            });
        }
        public override Gardano.Models.Dictionary.Group.ProfileModelCollection GroupProfileGetArray()
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);
            return cache.GroupProfileGetArray();
        }
        public override JoinModelCollection GroupJoinGetArray()
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);
            return cache.GroupJoinGetArray();
        }
        public int? PricelistVersionGet()
        {
            // Takes the highest DateVersion among cached products. For example, versions 3 and 7
            // plus one product with none give 7, and a list with no versioned products gives null.
            IEnumerable<ProductModel> query = from action in this.ProductGetArray()
                                              where action.DateVersion.HasValue
                                              select action;

            if (query.Any())
                return (from action in query
                        select action.DateVersion).Max();

            return null;
        }
        public void PricelistImport(Zendetor.Models.Pricelist.ProductModelCollection products)
        {
            // The null check runs before any database work; the whole collection then goes to the
            // import procedure on this instance's context.
            if (products == null)
                throw new ArgumentNullException(@"products");

            DataContext.Procedure.PricelistImport(this._dataContext, products);
        }
        public ProductModelCollection ProductGetArray()
        {
            ProcedureCache cache = Cache.Get(this._dataContext);
            return cache.ProductGetArray();
        }
        public override TextureModelCollection ProductTextureGetArray()
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);
            return cache.ProductTextureGetArray();
        }
        public override Gardano.Models.Dictionary.Product.ProfileModelCollection ProductProfileGetArray()
        {
            ProcedureCache cache = Zendetor.Core.DataCore.Cache.Get(this._dataContext);
            return cache.ProductProfileGetArray();
        }
        /// <summary>
        /// Looks for the Guid among textures, then profiles, then all products, so the most
        /// specific model type found is returned; null when none matches.
        /// </summary>
        public override ProductModel ProductGet(Guid product)
        {
            TextureModel texture = this.ProductTextureGetArray().SingleOrDefault(delegate(TextureModel match)
            {
                return match.Product == product;
            });

            if (texture != null)
                return texture;

            Gardano.Models.Dictionary.Product.ProfileModel profile = this.ProductProfileGetArray().SingleOrDefault(delegate(Gardano.Models.Dictionary.Product.ProfileModel match)
            {
                return match.Product == product;
            });

            if (profile != null)
                return profile;

            return this.ProductGetArray().SingleOrDefault(delegate(ProductModel match)
            {
                return match.Product == product;
            });
        }
        public override TextureModel ProductTextureGet(Guid product)
        {
            // A missing product gives null; a product that exists but is not a TextureModel makes
            // the cast throw InvalidCastException.
            return (TextureModel)ProductGet(product);
        }
        public void ProductModify(IEnumerable<ProductModel> products)
        {
            // These writes pass their arguments straight to the procedures on this instance's
            // context, with no checks here.
            DataContext.Procedure.ProductModify(this._dataContext, products);
        }
        public void ProductsTextureRemove(Guid[] products)
        {
            DataContext.Procedure.ProductTextureRemove(this._dataContext, products);
        }
        public override void ProductTextureAdd(Guid product, Guid group, string name)
        {
            DataContext.Procedure.ProductTextureAdd(this._dataContext, product, group, name);
        }
    }
}
