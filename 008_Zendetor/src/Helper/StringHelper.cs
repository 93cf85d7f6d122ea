/*
 * Splits text into its lines.
 */
using System;

namespace Zendetor.Helper
{
    using System;
    using System.IO;

    internal static class StringHelper
    {
        static StringHelper()
        {
        }
        /// <summary>
        /// Splits on \n, \r\n or \r, as StringReader.ReadLine does: "a\r\nb\n" gives ["a","b"], and
        /// an empty string gives an empty array. The array grows by one slot per line read.
        /// </summary>
        internal static string[] SplitPerLine(this string input)
        {
            string[] parts = new string[0];

            using (StringReader reader = new StringReader(input))
            {
                string line = string.Empty;

                while ((line = reader.ReadLine()) != null)
                {
                    Array.Resize<string>(ref parts, parts.Length + 1);
                    parts[parts.Length - 1] = line;
                }
            }
            return parts;
        }
    }
}
