/*
 * Adds numeric helpers: repeating an action a given number of times, converting KB, MB and GB
 * counts to bytes with binary multiples of 1024, and rendering a byte count with the largest
 * fitting unit. Every public WithSizeUnit overload goes through one private recursive method,
 * which divides by 1024 per step and trims decimals with RefineDoubleNum.
 */
using System;
using System.Linq;



namespace System
{
    /// <summary>
    /// Class(Int16/UInt16/Int32/UInt32/Int64/UInt64/Single/etc..) compatible features.
    /// </summary>
    public static class NumericClassExtensions
    {
        /// <summary>
        /// Invoke same method as many times as the value.
        /// <para>For example, ''3.Times(() => Console.WriteLine("Hello"))'' outputs ''Hello'' for 3 times.</para>
        /// </summary>
        /// <param name="i">loop counter</param>
        /// <param name="action">action</param>
        public static void Times(this int i, Action action)
        {
            // A zero count never runs the action; a negative count makes Enumerable.Range throw
            // ArgumentOutOfRangeException.
            Enumerable.Range(0, i).ToList().ForEach(n => action());
        }

        /// <summary>
        /// Invoke action as many times as the value. It holds counter.
        /// <para>For example, ''3.Times(x => Console.WriteLine(x.ToString() + Hello"))'' outputs "0Hello" "1Hello" ,"2Hello" </para>
        /// </summary>
        /// <param name="i">loop counter</param>
        /// <param name="action">extended action</param>
        public static void Times(this int i, Action<int> action)
        {
            // The action receives the indices 0 to i-1 in order.
            Enumerable.Range(0, i).ToList().ForEach(n => action(n));
        }


        /// <summary>
        /// Caluculate Bytes size from KB size.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long KB_InBytes(this long value)
        {
            // For example, 4 gives 4096.
            return value * 1024;
        }

        /// <summary>
        /// Caluculate Bytes size from KB size.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ulong KB_InBytes(this ulong value)
        {
            return value * 1024;
        }

        /// <summary>
        /// Caluculate Bytes size from KB size.
        /// </summary>
        public static long KB_InBytes(this int value)
        {
            // Widened to long before multiplying, so 3,000,000 KB gives 3,072,000,000 instead of
            // overflowing 32 bits.
            return KB_InBytes((long)value);
        }

        /// <summary>
        /// Caluculate Bytes size from MB size.
        /// </summary>
        public static long MB_InBytes(this long value)
        {
            // For example, 2 gives 2,097,152.
            return value * 1024 * 1024;
        }

        /// <summary>
        /// Caluculate Bytes size from MB size.
        /// </summary>
        public static long MB_InBytes(this int value)
        {
            return MB_InBytes((long)value);
        }

        /// <summary>
        /// Caluculate Bytes size from GB size.
        /// </summary>
        public static long GB_InBytes(this long value)
        {
            // The multiplication runs in long, so 5 gives 5,368,709,120.
            return value * 1024 * 1024 * 1024;
        }

        /// <summary>
        /// Caluculate Bytes size from GB size.
        /// </summary>
        public static long GB_InBytes(this int value)
        {
            return GB_InBytes((long)value);
        }

        /// <summary>
        /// Indexed by the number of divisions by 1024; TB at index 4 is the last unit, which is why
        /// the recursion stops at count 4.
        /// </summary>
        private static readonly string[] Units =
           { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// Convert byte-size to string with size unit.
        /// </summary>
        /// <param name="sizeValue"></param>
        /// <returns></returns>
        public static string WithSizeUnit(this int sizeValue)
        {
            return WithSizeUnit((double)sizeValue, 0);
        }

        /// <summary>
        /// Convert byte-size to string with size unit.
        /// </summary>
        /// <param name="sizeValue"></param>
        /// <returns></returns>
        public static string WithSizeUnit(this long sizeValue)
        {
            return WithSizeUnit((double)sizeValue, 0);
        }

        /// <summary>
        /// Convert byte-size to string with size unit.
        /// </summary>
        /// <param name="sizeValue"></param>
        /// <returns></returns>
        public static string WithSizeUnit(this ulong sizeValue)
        {
            return WithSizeUnit((double)sizeValue, 0);
        }

        /// <summary>
        /// Divides by 1024 until the value is below 1024 or four divisions are done. At count 0 the
        /// raw value prints as is, so 512 gives "512bytes". 1536 divides once to 1.5 and gives
        /// "1.500KB".
        /// </summary>
        private static string WithSizeUnit(double sizeValue, int count)
        {
            if (4 <= count)
            {
                // No unit exists beyond TB, so 2048 TB prints as "2048TB".
                return RefineDoubleNum(sizeValue) + Units[count];
            }
            if (sizeValue < 1024)
            {
                string sizeStr = (count == 0) ? sizeValue.ToString() : RefineDoubleNum(sizeValue);
                return sizeStr + Units[count];
            }
            else
            {
                return WithSizeUnit(sizeValue / 1024, count + 1);
            }
        }

        /// <summary>
        /// Keeps five characters of the three-decimal text. "1.500" stays, "15.500" becomes "15.50"
        /// and "150.250" becomes "150.2". A value of 1000 or more loses its point and fraction, so
        /// "1000.000" becomes "1000".
        /// </summary>
        private static string RefineDoubleNum(double num)
        {
            var s = num.ToString("f3");
            var n = s.Length - 5;
            if (0 < n)
            {
                if (n == 1 || n == 2)
                {
                    return s.Substring(0, s.Length - n);
                }
                else
                {
                    return s.Substring(0, s.Length - 4);
                }
            }
            return s;
        }
    }
}
