/*
 * Attribute that pairs a source name with a set of allowed integer values. IsEnable reports
 * whether a value is in that set; for example, with ("x", 1, 3), IsEnable(3) is true and
 * IsEnable(2) is false.
 */
using System;

namespace Fenvarex.Util
{
    /// <summary>
    /// XBMDの型でフィルタする属性です
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited= false)]
    public class TypeFilterAttribute : Attribute
    {
        private string source_name_ = null;
        private int[] enable_array_ = null;

        public TypeFilterAttribute(string source_name, params int[] enable_array)
        {
            source_name_ = source_name;
            enable_array_ = enable_array;
        }
        public string SourceName { get { return source_name_; } }
        /// <summary>
        /// Calling the constructor with no values gives an empty params array, so IsEnable is false
        /// for every input.
        /// </summary>
        public bool IsEnable(int v) { return -1 != Array.IndexOf(enable_array_, v); }
    }
}
