/*
 * Holds project models as a Collection written by XML serialization under the root element
 * ArrayOfProject; it starts empty or over an existing list.
 */
#region using
using System.Collections.Generic;

using System.Xml.Serialization;

using Gardano.Helper;

#endregion

namespace Gardano.Models.Project
{
    /// <summary>
    /// The list constructor wraps the given list, not a copy, so changes made through either one
    /// appear in both.
    /// </summary>
    [XmlRoot("ArrayOfProject")]
    public class ProjectModelCollection : System.Collections.ObjectModel.Collection<ProjectModel>
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ProjectModelCollection()
        {
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="list">Список массив элементов.</param>
        public ProjectModelCollection(IList<ProjectModel> list)
            : base(list)
        {
        }
        #endregion
    }
}
