/*
 * Splits a 16-bit color code into its two bytes and sorts the second byte into a color type. Parse
 * and ParseExtra pick the first and second bytes of the code. The RalOrWood overloads map that
 * second byte to RAL, Wood or Anode by range. The Wood and RAL constants are the lower bounds of
 * the wood and RAL ranges.
 */
using System;
using System.Runtime.CompilerServices;
using Gardano.Core.Math;
using Gardano.Models;

namespace Gardano.Business.Color
{
    public static class ColorHelper
    {
        public static byte Silver
        {
            get
            {
                return 1;
            }
        }

        public static byte Bronze
        {
            get
            {
                return 2;
            }
        }

        public static byte Gold
        {
            get
            {
                return 4;
            }
        }

        public static byte RAL
        {
            get
            {
                return 8;
            }
        }

        public static byte Wood
        {
            get
            {
                return 129;
            }
        }

        public enum Type : int
        {
            Anode = 0,
            RAL = 1,
            Wood = 2
        }

        public static byte Parse(short color)
        {
            // BitConverter returns the bytes in the machine's byte order, so on little-endian
            // systems index 0 is the low byte and index 1 the high byte.
            byte[] array = BitConverter.GetBytes(color);
            return array[0];
        }

        public static byte ParseExtra(short color)
        {
            byte[] array = BitConverter.GetBytes(color);
            return array[1];
        }

        public static Type RalOrWood(byte extra)
        {
            // The RAL range is tested first, so a byte of 8 to 128 never reaches the wood test;
            // for example the code 0x0A05 on a little-endian machine has extra byte 10 and gives
            // RAL.
            bool isRal = Comparable.Between(true, extra, new IComparable[]
                {
                    (byte)8,
                    (byte)128
                });
            Type result;
            if (isRal)
            {
                result = Type.RAL;
            }
            else
            {
                // Values 129 to 247 count as wood; 0 to 7 and 248 to 255 fall back to Anode.
                bool isWood = Comparable.Between(true, extra, new IComparable[]
                {
                    (byte)129,
                    (byte)247
                });
                if (isWood)
                {
                    result = Type.Wood;
                }
                else
                {
                    result = Type.Anode;
                }
            }
            return result;
        }

        /// <summary>
        /// Shorthand that takes the second byte of the full code and classifies it.
        /// </summary>
        public static Type RalOrWood(short color)
        {
            byte extra = ColorHelper.ParseExtra(color);
            return ColorHelper.RalOrWood(extra);
        }
    }
}
