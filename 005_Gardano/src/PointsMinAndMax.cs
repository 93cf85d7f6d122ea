/*
 * Holds a Min and a Max point that are set only through the constructor. A default instance has
 * both at Point's default value.
 */
namespace Gardano
{
    public struct PointsMinAndMax
    {
        private Point _min;
        private Point _max;
        public PointsMinAndMax(Point min, Point max)
        {
            _min = min;
            _max = max;
        }

        public Point Min { get { return _min; } }
        public Point Max { get { return _max; } }
    }
} 
