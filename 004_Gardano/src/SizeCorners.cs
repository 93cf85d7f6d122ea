namespace Gardano
{
    /// <summary>
    /// Класс предназначен для описания габаритов со смещением углов.
    /// </summary>
    public struct SizeCorners
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public SizeCorners(
            Size nw, Size ne, Size se, Size sw)
        {
            // Parameters come in the order nw, ne, se, sw but are stored per name, so se and sw
            // are not swapped despite the field order.
            this._nw = nw;
            this._ne = ne;
            this._sw = sw;
            this._se = se;
        }

        #region Поля
        /// <summary>
        /// Fields are mutable, so setting a corner on a copy of this struct leaves the original
        /// unchanged.
        /// </summary>
        private Size _nw;
        private Size _ne;
        private Size _sw;
        private Size _se;
        #endregion

        #region Свойства
        /// <summary>
        /// NW (northwest): северо-западный, западно-северный.
        ///
        /// Используется для указания на «верхний левый угол» объекта.
        /// </summary>
        public Size NW
        {
            get
            {
                return (this._nw);
            }
            set
            {
                this._nw = value;
            }
        }
        /// <summary>
        /// NE (northeast): северо-восточный, восточно-северный.
        ///
        /// Используется для указания на «верхний правый угол» объекта.
        /// </summary>
        public Size NE
        {
            get
            {
                return (this._ne);
            }
            set
            {
                this._ne = value;
            }
        }
        /// <summary>
        /// SW (southwest): юго-западный. 
        ///
        /// Используется для указания на «нижний левый угол» объекта.
        /// </summary>
        public Size SW
        {
            get
            {
                return (this._sw);
            }
            set
            {
                this._sw = value;
            }
        }
        /// <summary>
        /// SE (southeast): юго-восточный.
        ///
        /// Используется для указания на «нижний правый угол» объекта.
        /// </summary>
        public Size SE
        {
            get
            {
                return (this._se);
            }
            set
            {
                this._se = value;
            }
        }
        #endregion
    }
}
