#region using
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

using Gardano.Collections.Specialized;

using Gardano.Helper;
#endregion

namespace Gardano.Models.Project
{
    /// <summary>
    /// Класс предназначен для описания контура.
    /// </summary>
    [Serializable]
    [XmlRoot("Form")]
    public class FormModel
        : ICloneable
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public FormModel()
        {
        }
        #endregion

        #region Поля
        /// <summary>
        /// Each instance takes a fresh identity when built, so a deserialized or cloned form gets a
        /// new one rather than the stored one.
        /// </summary>
        private int _hash = IntegerHelper.GetIdentity();
        #endregion

        #region Свойства
        /// <summary>
        /// Получает и задает идентификатор контура.
        /// </summary>
        [XmlIgnore]
        public virtual int Form
        {
            // The identity is not written to XML, so it lives only for the lifetime of this
            // object.
            get
            {
                return this._hash;
            }
            private set
            {
                this._hash = value;
            }
        }
        /// <summary>
        /// Получает и задает ссылку на продукт.
        /// </summary>
        [XmlElement("Product")]
        public virtual Guid Product
        {
            get;
            set;
        }
        /// <summary>
        /// Получает и задает вид контура.
        /// </summary>
        [XmlElement("Orientation")]
        public virtual Orientation Orientation
        {
            get;
            set;
        }
        /// <summary>
        /// Получает и задает информацию о контуре.
        /// </summary>
        [XmlArray("ArrayOfPoint")]
        [XmlArrayItem("Point", typeof(global::Gardano.Point))]
        public virtual PointCollection Points
        {
            get;
            set;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Hash code is the per-instance identity, not derived from the contour data, so two forms
        /// with equal points still hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return this._hash;
        }
        #endregion

        #region Члены ICloneable
        /// <summary>
        /// Создает новый объект, являющийся копией текущего экземпляра.
        /// </summary>
        /// <returns>
        /// Новый объект, являющийся копией этого экземпляра.
        /// </returns>
        object ICloneable.Clone()
        {
            // The clone gets its own new identity from the field initializer; only product,
            // orientation and points are copied.
            FormModel result = new FormModel() 
            {
                Product = this.Product,
                Orientation = this.Orientation
            };

            // Points go into a new list, so adding or removing points on the clone leaves the
            // source list untouched. Throws if Points is null.
            IEnumerable<global::Gardano.Point> points = this.Points.Select(action => action);
            result.Points = new PointCollection(points.ToList());

            return (result);
        }
        #endregion
    }
}
