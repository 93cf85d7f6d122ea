/*
 * Two overlap modes; Normal is zero, so an unset field reads Normal.
 */
namespace Gardano.Models
{
    #region Types

    public enum Overlap
    {
        Normal = 0,

        Inside = 1,
    }

    #endregion
}
