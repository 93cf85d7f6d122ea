using System;

namespace Gardano.Models
{
    /// <summary>
    /// Row (zero) is the unset value, read as Vertical. Y and X are the grain directions of a
    /// panel: Y runs along its height (Vertical), X along its width (Horizontal).
    /// </summary>
    [Serializable]
    public enum Orientation : byte
    {
        Row = 0,
        Vertical = 1,
        Horizontal = 2,
        [System.Xml.Serialization.XmlIgnore]
        Y = Vertical,
        [System.Xml.Serialization.XmlIgnore]
        X = Horizontal
    }
}
