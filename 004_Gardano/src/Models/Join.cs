/*
 * Byte-coded joins; Glued is 1, and the default zero names no member.
 */
using System;

namespace Gardano.Models
{
    #region Enumeration

    [Serializable()]
    public enum Join : byte
    {
        Cutting050 = 2,

        Cutting100 = 4,

        Glued = 1,
    }

    #endregion
}
