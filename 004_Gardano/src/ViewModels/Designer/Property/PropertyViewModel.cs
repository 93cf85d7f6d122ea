/*
 * Exposes, through a string indexer, named property values spread over several notifying objects
 * by passing every read and write to a PropertyHelper. HEIGHT and WIDTH supply ready-made names
 * for that indexer.
 */
using System;
using Framework.Core;
using Gardano.Business.Property;
using System.ComponentModel;

namespace Gardano.ViewModels.Designer.Property
{
    public class PropertyViewModel
    {
        #region Membre.

        public const string HEIGHT = "Height";

        public const string WIDTH = "Width";
        private PropertyHelper _helper;

        #endregion

        #region Contructeur.

        public PropertyViewModel(INotifyPropertyChanged[] properties)
        {
            // The array is passed to the helper as given, and the indexer relies entirely on that
            // helper.
            this._helper = new PropertyHelper(properties);
        }

        #endregion

        #region propriété.

        public Object this[string name]
        {
            set { this._helper[name] = value; }

            get { return this._helper[name]; }
        }

        #endregion
    }
}
