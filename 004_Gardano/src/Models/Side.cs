/*
 * Left or right side; Left is zero and so the default.
 */
namespace Gardano.Models
{
    #region Enumeration

    public enum Side
    {
        Left = 0,

        Right = 1,
    }

    #endregion
}
