using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary
{
    /// <summary>
    /// Catalogue colour, nested under an optional Parent; null marks a top-level colour.
    /// </summary>
    public class ColorModel
    {
        /// <summary>
        /// Инициализирует новый экземпляр с настройками по умолчанию.
        /// </summary>
        public ColorModel() { }

        public Byte Color { get; set; }

        public String Name { get; set; }

        public ColorModel Parent { get; set; }
    }

    /// <summary>
    /// The list constructor wraps the given list without copying it, so later changes show through.
    /// </summary>
    public class ColorModelCollection : Collection<ColorModel>
    {
        /// <summary>
        /// Инициализирует новый экземпляр пустой коллекцией.
        /// </summary>
        public ColorModelCollection() { }

        /// <summary>
        /// Инициализирует новый экземпляр указанной коллекцией.
        /// </summary>
        public ColorModelCollection(System.Collections.Generic.IList<ColorModel> list)
            : base(list) { }
    }
}
