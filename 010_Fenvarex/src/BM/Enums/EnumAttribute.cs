using System;

namespace Fenvarex.BM.Enums
{
    /// <summary>
    /// 列挙定数のキャプション
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class EnumAttribute : Attribute
    {
        public string[] Caption { get; private set; }

        public EnumAttribute(string ja, string en = null)
        {
            // Index 0 holds the Japanese caption and index 1 the English one, which falls back to
            // the Japanese caption when none is given.
            Caption = new string[] { ja, string.IsNullOrEmpty(en) ? ja : en };
        }
    }
}
