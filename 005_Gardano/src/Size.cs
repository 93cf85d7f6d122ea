/*
 * Mutable width-and-height pair of longs with an exact comparison and a text form.
 */
using System;

namespace Gardano
{
    [Serializable]
    public struct Size
    {
        /// <summary>
        /// Holds the same value as default(Size), with both sides zero.
        /// </summary>
        public static readonly Size Empty;

        static Size()
        {
           Empty = new  Size(0, 0);
        }

        private long _w;
        private long _h;

        public Size(long width, long height)
        {
            _w = width;
            _h = height;
        }

        public long Width
        {
            get
            {
                return _w;
            }
            set
            {
                _w = value;
            }
        }

        public long Height
        {
            get
            {
                return _h;
            }
            set
            {
                _h = value;
            }
        }

        /// <summary>
        /// Compares both sides exactly. This overload does not override object.Equals.
        /// </summary>
        public bool Equals(Size test)
        {
            return Width == test.Width && Height == test.Height;
        }

        public override string ToString()
        {
            // Height is printed first: new Size(3, 5) prints "5 / 3".
            return string.Format("{1} / {0}", _w, _h);
        }
    }
} 
