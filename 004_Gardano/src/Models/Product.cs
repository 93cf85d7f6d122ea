/*
 * Product categories numbered from 1; a default zero matches none of them.
 */
using System;

namespace Gardano.Models
{
    #region Enumeration

    [Serializable()]
    public enum Product
    {
        Accessory = 1,

        Texture = 2,

        Profile = 3,

        Service = 4,
    }

    #endregion
}
