/*
 * Two glass kinds; Normal is zero, so it is the default.
 */
namespace Gardano.Models
{
    #region Enumeration

    public enum Glass : byte
    {
        Normal = 0,

        Print = 1,
    }

    #endregion
}
