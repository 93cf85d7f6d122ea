/*
 * Byte-coded forms with non-sequential values; zero, the default, names no member.
 */
using System;

namespace Gardano.Models
{
    #region Enumeration

    [Serializable()]
    public enum Form : byte
    {
        Plate = 0xEE,

        Glass = 0xDD,

        Glass45 = 0xBB,

        Plate12 = 0x99
    }

    #endregion
}
