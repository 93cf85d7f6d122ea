#region using

#endregion

namespace Gardano
{
    /// <summary>
    /// Структура описывает размер двери или дверной панели.
    /// </summary>
    public struct NumberSize
    {
        #region Соглашения
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="width">Ширина</param>
        /// <param name="height">Высота.</param>
        public NumberSize(Number width, Number height)
        {
            // Both sizes are stored as given; each still picks its value by the dependency key
            // passed to its indexer.
            this._width = width;
            this._height = height;
        }
        #endregion

        #region Поля
        /// <summary>
        /// Ширина.
        /// </summary>
        private readonly Number _width;

        /// <summary>
        /// Высота.
        /// </summary>
        private readonly Number _height;
        #endregion

        #region Свойства
        /// <summary> 
        /// Ширина.
        /// </summary>
        public Number Width
        {
            get
            {
                return (this._width);
            }
        }
        /// <summary> 
        /// Высота.
        /// </summary>
        public Number Height
        {
            get
            {
                return (this._height);
            }
        }
        #endregion
    }
}
