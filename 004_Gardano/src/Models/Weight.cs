/*
 * Weight classes with implicit values counting up from Plate10 at zero.
 */
using System;

namespace Gardano.Models
{
    #region Enumeration

    [Serializable()]
    public enum Weight
    {
        Plate10,

        Plate12,

        Plate16,

        Plate18,

        Plate18and16,

        Plate18to22,

        Plate18to40,

        Glass40,

        Glass45,
        /// <summary>
        /// Implicit numbering gives A the value 9.
        /// </summary>
        A
    }

    #endregion
}
