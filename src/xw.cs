/*
 * Static helpers that build signed integers from raw bytes, format floats as fixed-decimal strings
 * and compute a two-component magnitude, plus shared label tables; no member depends on another.
 */
using System;

namespace DALMETRA
{
    public class xw
    {
        /// <summary>
        /// Byte order follows BitConverter's platform endianness; on a little-endian machine b1 is
        /// the lowest byte, so (1,0,0,0) gives 1.
        /// </summary>
        public static int byteToInt32(byte b1, byte b2, byte b3, byte b4)
        {
            int num = BitConverter.ToInt32(new byte[4]
            {
                b1,
                b2,
                b3,
                b4
            }, 0);
            return num;
        }

        /// <summary>
        /// The value is a signed short widened to int, so (0xFF,0xFF) yields -1, not 65535.
        /// </summary>
        public static int byteToInt16(byte b1, byte b2)
        {
            int num = BitConverter.ToInt16(new byte[2]
            {
                b1,
                b2
            }, 0);
            return num;
        }

        public static string[] type = new string[9]
        {
            "VAVB",
            "VBVC",
            "VAVC",
            "VAIA",
            "VBIB",
            "VCIC",
            "IAIB",
            "IBIC",
            "IAIC"
        };

        public static string[] visix = new string[6]
        {
            "VA",
            "VB",
            "VC",
            "IA",
            "IB",
            "IC"
        };

        public static String floatTwo(float f1)
        {
            decimal d1 = Convert.ToDecimal(f1);

            // Rounds to four places, formats to three, then cuts the last digit to leave two
            // decimals; 2.5f becomes "2.500", returned as "2.50".
            decimal d2 = decimal.Round(d1 * 10000, MidpointRounding.AwayFromZero);
            string d3 = (d2 / 10000).ToString("0.000");
            return d3.Substring(0, d3.Length - 1);
        }
        public static String floatThree(float f1)
        {
            decimal d1 = Convert.ToDecimal(f1);

            // Same scheme one place finer, so three decimals remain.
            decimal d2 = decimal.Round(d1 * 100000, MidpointRounding.AwayFromZero);
            string d3 = (d2 / 100000).ToString("0.0000");
            return d3.Substring(0, d3.Length - 1);
        }

        public static double fll(float a, float b)
        {
            // The squares are computed in float before widening to double; (3,4) gives 5.
            return Math.Sqrt(a * a + b * b);
        }

    }
}
