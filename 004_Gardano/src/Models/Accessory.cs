/*
 * Byte-coded accessory kinds; None is zero and Invalid takes 0xFF, the highest byte value.
 */
using System;

namespace Gardano.Models
{
    #region Enumeration

    [Serializable()]
    public enum Accessory : byte
    {
        None = 0,

        Bumper = 0x01,

        Pad = 0x02,

        Positioner = 0x03,

        SoftClose = 0x04,

        Stoper = 0x05,

        Brush = 0x06,

        Seal = 0x07,

        Carriage = 0x08,

        Screw = 0x09,

        /// <summary>
        /// The literals are hex, so Latch is 16 and the values 10 to 15 go unused.
        /// </summary>
        Latch = 0x10,

        Hinge = 0x11,

        Set = 0x12,

        ClinToFrame = 0x13,

        Invalid = 0xFF

    }

    #endregion
}
