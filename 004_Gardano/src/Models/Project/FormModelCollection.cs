/*
 * Holds form models as a Collection written by XML serialization under the root element
 * ArrayOfForm; it starts empty or over an existing list.
 */
#region using
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Xml.Serialization;
#endregion

namespace Gardano.Models.Project
{
    /// <summary>
    /// The list constructor wraps the given list without copying it, so edits made through either
    /// one are seen by both.
    /// </summary>
    [Serializable]
    [XmlRoot("ArrayOfForm")]
    public class FormModelCollection : Collection<FormModel>
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public FormModelCollection()
        {
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="list">Список массив элементов.</param>
        public FormModelCollection(IList<FormModel> list)
            : base(list)
        {
        }
        #endregion
    }
}
