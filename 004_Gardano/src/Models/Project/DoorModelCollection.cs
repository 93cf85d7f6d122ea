/*
 * Holds door models as a Collection that XML serialization writes under the root element
 * ArrayOfDoor; it starts empty or wraps a given list.
 */
#region using
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Xml.Serialization;
#endregion

namespace Gardano.Models.Project
{
    [Serializable]
    [XmlRoot("ArrayOfDoor")]
    public class DoorModelCollection : Collection<DoorModel>
    {
        public DoorModelCollection()
        {
        }

        /// <summary>
        /// Collection&lt;T&gt; wraps the list rather than copying it, so later changes to the list
        /// show through this collection.
        /// </summary>
        public DoorModelCollection(IList<DoorModel> list)
            : base(list)
        {
        }
    }
}
