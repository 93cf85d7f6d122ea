/*
 * Holds profile models as a Collection written by XML serialization under the root element
 * ArrayOfProfil; it starts empty or over an existing list.
 */
#region using
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using System.Xml.Serialization;
#endregion

namespace Gardano.Models.Project
{
    /// <summary>
    /// Built from a list, the collection wraps that list rather than copying it, so items added or
    /// removed through either one appear in both.
    /// </summary>
    [Serializable]
    [XmlRoot("ArrayOfProfil")]
    public class ProfilModelCollection : Collection<ProfilModel>
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ProfilModelCollection()
            : base()
        {
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="list">Список массив элементов.</param>
        public ProfilModelCollection(IList<ProfilModel> list)
            : base(list)
        {
        }
        #endregion
    }
}
