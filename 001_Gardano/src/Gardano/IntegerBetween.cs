namespace Gardano
{
    using System;

    /// <summary>
    /// An object that is Between Min and Max.
    /// </summary>
    [Serializable]
    public struct IntegerBetween : IComparable<long>
    {
        private long? min;
        private long? max;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegerBetween" /> structure.
        /// </summary>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        public IntegerBetween(long? min, long? max = null)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        public long? Min
        {
            get { return this.min; }
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        public long? Max
        {
            get { return this.max; }
        }

        /// <summary>
        /// Compares this instance of the <see cref="IntegerBetween" /> structure to a specified value.
        /// </summary>
        /// <param name="test">The value to test against.</param>
        /// <returns>-1 if smaller then lower, 1 if larger then upper, else 0.</returns>
        public int CompareTo(long test)
        {
            int result = 0;
            // A missing bound is open on that side: with neither Min nor Max set, every value
            // compares as 0.
            if (Min.HasValue)
            {
                if (Min.Value > test)
                {
                    result = -1;
                }
            }
            // Max is checked last, so if Min is greater than Max and the test lies outside both,
            // the result is 1.
            if (Max.HasValue)
            {
                if (Max.Value < test)
                {
                    result = 1;
                }
            }
            return result;
        }
    }
}
