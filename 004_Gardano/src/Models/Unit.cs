/*
 * Measuring units numbered 1 to 6; a default zero matches none of them.
 */
namespace Gardano.Models
{
    #region Enumeration

    public enum Unit
    {
        Quantity = 1,

        CurrentMeters = 2,

        SquareMeters = 3,

        Service = 4,

        Millimeters = 5,

        Size = 6
    }

    #endregion
}
