#region using

using System;
using System.Collections.Generic;
using System.Linq;


#endregion

namespace Gardano
{
    /// <summary>
    /// Структура предназначена для реазизации поля с изменяющимся размером.
    /// </summary>
    /// <example>
    /// Например, ширина или высота панели заполнения у двери-купе.
    /// </example>
    public struct Number
    {
        #region Соглашения

        static Number()
        {
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="value">Значение поля.</param>
        public Number(long value)
            : this(value, new Dependent())
        {
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="value">Значение поля.</param>
        /// <param name="dependent">Зависимое поле.</param> 
        public Number(long value, Dependent dependent)
        {
            // A default Number built without this constructor has null arrays, and its indexer and
            // long conversion then throw.
            if (dependent == null)
            {
                throw (new ArgumentNullException("dependent"));
            }

            int index = 0;
            // Keys and values share positions; the extra last value slot holds the size used when
            // no key matches.
            this._key = new long[dependent.Count];
            this._val = new long[dependent.Count + 1];
            // Order follows dictionary enumeration; keys are unique, so the lookup finds at most
            // one match.
            foreach (KeyValuePair<long, long> pair in dependent)
            {
                this._key[index] = pair.Key;
                this._val[index] = pair.Value;
                ++index;
            }
            this._val[dependent.Count] = value;
        }
        #endregion

        #region Поля

        /// <summary>
        /// Ключи предсавляют собой зависимость. Например, количество панелей.
        /// </summary>
        private readonly long[] _key;

        /// <summary>
        /// Значения. Последнее поле является значением без зависимости.
        /// </summary>
        private readonly long[] _val;
        #endregion

        #region Свойства

        /// <summary>
        /// Получает размер.
        /// </summary>
        /// <param name="value">Зависимое значение.</param>
        /// <returns>Размер.</returns>
        public long this[long value]
        {
            get
            {
                // Example: keys {2, 3}, values {800, 600, 1200}: this[3] gives 600, this[5] gives
                // the fallback 1200.
                int index = Array.IndexOf(this._key, value);
                if (index >= 0)
                {
                    return (this._val[index]);
                }
                return (this._val.Last());
            }
        }
        #endregion

        #region Производные классы
        /// <summary>
        /// Класс предназначен для реализации зависимости.
        /// </summary>
        public class Dependent
            : Dictionary<long, long>
        {
        }
        #endregion

        #region Операторы

        /// <summary>
        /// Оператор приведения к типу long.
        /// </summary>
        public static implicit operator long(Number number)
        {
            // Conversion ignores every dependency and gives the fallback value only.
            return (number._val.Last());
        }
        #endregion
    }
}
