/*
 * Converts between DateTime and whole seconds counted from 1970-01-01. FromDateTime rounds to the
 * nearest second rather than truncating.
 */
using System;

namespace LorriTra
{
    public struct Timestamp
    {


        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        #region Properties

        public static long Now {
            get { return FromDateTime(DateTime.UtcNow); }
        }

        #endregion


        public static long FromDateTime(DateTime date)
        {
            // Convert.ToInt64 rounds halves to even, so 1.5 seconds gives 2 and 2.5 seconds also
            // gives 2.
            return Convert.ToInt64((date - Epoch).TotalSeconds);
        }

        public static DateTime ToDateTime(long timestamp)
        {
            try
            {
                // A timestamp beyond DateTime's range makes AddSeconds throw, and the catch maps
                // it to the epoch itself.
                return Epoch.AddSeconds(timestamp);
            }
            catch (ArgumentOutOfRangeException)
            {
                return Epoch;
            }
        }

    }
}
