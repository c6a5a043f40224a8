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

        public EnumAttribute(string ja, string en)
        {
            // Index 0 holds the Japanese caption and index 1 the English one.
            Caption = new string[] { ja, en };
        }
    }
}
