/*
 * Each side holds its own bit, 1 to 8, so sides can be ORed together.
 */
namespace Gardano.Models
{
    public enum Dock : short
    {
        Top = 1,
        Right = 2,
        Bottom = 4,
        Left = 8
    }
}
