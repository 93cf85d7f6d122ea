using System;

namespace Gardano.Models
{
    /// <summary>
    /// There is no zero member, so default(Orientation) matches neither named value.
    /// </summary>
    [Serializable]
    public enum Orientation : byte
    {
        Vertical = 1,
        Horizontal = 2
    }
}
