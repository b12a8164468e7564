/*
 * Formats durations and byte counts as display strings. Durations come as a TimeSpan, as seconds
 * in a double or as milliseconds in a string. The double path first truncates to whole
 * milliseconds. String inputs that fail to convert fall back to zero instead of throwing. Byte
 * counts are scaled to the largest binary unit they reach.
 */
using System;


namespace VideoLan.Player
{
    public static class ToolsBag
    {
        public static string ToTimeString(TimeSpan ts)
        {
            // Hours come from TotalHours, so they do not wrap at a day: 26 hours gives "26:..."
            // rather than "02:...".
            return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", (int)ts.TotalHours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }
        public static string ToTimeStringShort(TimeSpan ts)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
        }
        public static string ToTimeString(double value)
        {
            return ToTimeString(DoubleToTimeSpan(value));
        }
        public static string ToTimeString(string value)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(0);
            try
            {            
                // Any conversion failure leaves ts at zero, so the result is "00:00:00".
                ts = TimeSpan.FromMilliseconds(Convert.ToDouble(value));
            }
            catch { }
            return ToTimeStringShort(ts);
        }
        public static TimeSpan DoubleToTimeSpan(double value)
        {
            // Truncates to whole milliseconds through decimal: 1.23456 s becomes 1234.56, then
            // 1234, then 1.234 s.
            decimal dtemp = ((decimal)value) * 1000;
            dtemp = decimal.Truncate(dtemp);
            dtemp = decimal.Divide(dtemp, 1000);
            return TimeSpan.FromSeconds(Convert.ToDouble(dtemp));
        }
        public static string FormatBytes(string sBytes)
        {
            long bytes = 0;
            try
            {
                // Text that does not convert is formatted as zero bytes.
                bytes = Convert.ToInt64(sBytes);
            }
            catch { }
            return FormatBytes(bytes);
        }

        public static string FormatBytes(long bytes)
        {
            string[] Suffix = new string[] { "GB", "MB", "KB", "Bytes" };
            long lBase = (long)Math.Pow(1024, Suffix.Length-1);
            foreach (string word in Suffix)
            {
                // Takes the largest unit the value reaches: 1,572,864 gives "1.50 MB".
                if (bytes >= lBase) return string.Format("{0:##.00} {1}", (decimal)bytes / lBase, word);
                lBase /= 1024;
            }
            // Reached only for values below 1.
            return "0 B";
        }
    }
}
