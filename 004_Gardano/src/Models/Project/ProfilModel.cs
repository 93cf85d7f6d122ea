#region using
using System;

using System.Xml.Serialization;

using Gardano.Helper;
#endregion

namespace Gardano.Models.Project
{
    /// <summary>
    /// Класс предназначен для описания профиля.
    /// </summary>
    [Serializable]
    [XmlRoot("Profil")]
    public class ProfilModel
        : ICloneable
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ProfilModel()
        {
        }
        #endregion

        #region Поля
        /// <summary>
        /// Each instance takes a fresh identity when built, so deserialized or cloned profiles
        /// never keep an earlier identity.
        /// </summary>
        private int _hash = IntegerHelper.GetIdentity();
        #endregion

        #region Свойства
        /// <summary>
        /// Получает и задает идентификатор профиля.
        /// </summary>
        [XmlIgnore]
        public virtual int Profil
        {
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
        /// Получает и задает габариты профиля.
        /// </summary>
        [XmlElement("Straight")]
        public virtual Straight Straight
        {
            get;
            set;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Hash code is the per-instance identity, so equal product and dimensions do not give
        /// equal hashes.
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
            // The clone gets a new identity; Straight is assigned as is, so whether it is shared
            // with the source depends on its type.
            ProfilModel result = new ProfilModel()
            {
                Product = this.Product,
                Straight = this.Straight
            };

            return (result);
        }
        #endregion
    }
}
