/*
 * Supplies a property-grid category name looked up in the category string resources for the
 * resource culture, falling back to the key text itself.
 */
using System;

namespace Fenvarex.BM.Texgen
{
    [AttributeUsage(AttributeTargets.Property)]
    class CategoryDisplayNameAttribute : System.ComponentModel.CategoryAttribute
    {
        public CategoryDisplayNameAttribute(string name)
            :
            base(LocalizedString(name))
        {
        }
        // リソースからカテゴリの表示文字列を取り出す
        private static string LocalizedString(string value)
        {
            object o = Resources.CategoryString.ResourceManager.GetObject(value, Properties.Resources.Culture);

            // A missing key yields null, so the key passed in becomes the shown category name.
            if (o == null)
            {
                return value;
            }
            else
            {
                return (string)o;
            }
        }
    }
}
