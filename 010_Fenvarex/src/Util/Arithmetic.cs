/*
 * Generic range helpers for any IComparable type: Clamp limits a value to the bounds, and
 * IsBetween tests them inclusively, so IsBetween(3, 1, 3) is true.
 */
using System;

namespace Fenvarex.Util
{
    public sealed class Arithmetic
    {
        public static T Clamp<T>(T val, T min, T max) where T : IComparable<T>
        {
            if (val.CompareTo(min) < 0) return min;
            else if (val.CompareTo(max) > 0) return max;
            else return val;
        }

        public static Boolean IsBetween<T> (T val, T min, T max) where T : IComparable<T>
        {
            return (val.CompareTo(min) >=0 && val.CompareTo(max) <=0);
        }
    }
}
