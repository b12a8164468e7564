/*
 * Inclusive range checks and clamping helpers for float, int, double and TimeSpan values. An
 * instance holds a float Min and Max; the static methods take their bounds as arguments.
 */
using System;

namespace evteTec
{
    public class Range
    {
        private float max = 0;
        private float min = 0;
        public Range() { }
        public Range(float min, float max)
        {
            Max = max;
            Min = min;
        }
        public float Max
        {
            get { return max; }
            set { max = value; }
        }
        public float Min
        {
            get { return min; }
            set { min = value; }
        }
        /// <summary>
        /// Both ends are inclusive; nothing orders Min and Max, so with Min greater than Max no
        /// value is in range.
        /// </summary>
        public bool InRange(float value)
        {
            return (value >= Min && value <= Max);
        }
        public static bool InRange(TimeSpan min, TimeSpan max, TimeSpan value)
        {
            return (value.TotalMilliseconds >= min.TotalMilliseconds && value.TotalMilliseconds <= max.TotalMilliseconds);
        }
        /// <summary>
        /// Raises the value to min, then lowers it to max: (0, 10, 15) gives 10 and (0, 10, -3)
        /// gives 0. With min greater than max the result is always max.
        /// </summary>
        public static int InRageGet(int min, int max, int value)
        {
            int result = value;
            result = Math.Max(min, result);
            result = Math.Min(max, result);
            return result;
        }
        public static float InRageGet(float min, float max, float value)
        {
            float result = value;
            result = Math.Max(min, result);
            result = Math.Min(max, result);
            return result;
        }
        public static double InRageGet(double min, double max, double value)
        {
            double result = value;
            result = Math.Max(min, result);
            result = Math.Min(max, result);
            return result;
        }
        /// <summary>
        /// Clamps on total milliseconds with the double overload and converts the result back to a
        /// TimeSpan.
        /// </summary>
        public static TimeSpan InRageGet(TimeSpan min, TimeSpan max, TimeSpan value)
        {
            TimeSpan result = TimeSpan.FromMilliseconds(InRageGet(min.TotalMilliseconds, max.TotalMilliseconds, value.TotalMilliseconds));
            return result;
        }

    }
}
