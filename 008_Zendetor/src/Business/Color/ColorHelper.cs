/*
 * Exposes three fixed byte values as read-only static properties.
 */
namespace Zendetor.Business.Color
{
    public static class ColorHelper
    {
        public static byte BrushedBronze { get { return 3; } }
        public static byte BrushedBlack { get { return 5; } }
        public static byte BrushedCognac { get { return 6; } }
    }
}
