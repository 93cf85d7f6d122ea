/*
 * Abstract base for data access that hands out color, name, group, product, texture and profile
 * data. Current finds the first concrete subclass of DataCore, caches its Type and creates a fresh
 * instance on each call. Callers own and dispose that instance, as AssemblyCore does with using.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Gardano.Collections.Specialized;
using Gardano.Helper;
using Gardano.Models;
using Gardano.Models.Dictionary;
using Gardano.Models.Dictionary.Group;
using TextureModel = Gardano.Models.Dictionary.Product.TextureModel;
using TextureModelCollection = Gardano.Models.Dictionary.Product.TextureModelCollection;
using ProfileModelCollection = Gardano.Models.Dictionary.Product.ProfileModelCollection;

namespace Gardano.Core
{
    public abstract class DataCore : IDisposable
    {
        /// <summary>
        /// Only the Type is cached, not an instance; while no subclass is found it stays null and
        /// the search runs again on each call.
        /// </summary>
        private static Type current;

        public DataCore()
        {
        }

        public static DataCore Current
        {
            get{

                if (current == null)
                {
                    current = TypeHelper.SubTypes(typeof(DataCore)).FirstOrDefault(action => !action.IsAbstract);
                }

                if (current != null)
                    return (DataCore) Activator.CreateInstance(current);

                return null;
            }
        }

        public abstract ColorModelCollection ColorGetArray();

        public abstract string NameGet(Guid identity);

        public abstract ProfileModel ProfilGroupGet(Guid group);

        public abstract JoinModel JoinGroupGet(Guid group);

        public abstract Gardano.Models.Dictionary.Group.ProfileModelCollection GroupProfileGetArray();

        public abstract JoinModelCollection GroupJoinGetArray();

        public abstract ProductModel ProductGet(Guid product);

        public abstract void ProductTextureAdd(Guid product, Guid group, string name);

        public abstract TextureModel ProductTextureGet(Guid product);

        public abstract TextureModelCollection ProductTextureGetArray();


        public abstract ProfileModelCollection ProductProfileGetArray();

        /// <summary>
        /// Does nothing by default; subclasses holding resources override it.
        /// </summary>
        public virtual void Dispose()
        { }
    }
}
