/*
 * Attribute for properties whose display name is resolved once, when the attribute is constructed,
 * by looking the given key up in the PropertyString resources; a key with no entry becomes the
 * display name unchanged.
 */
using System;


namespace Fenvarex.BM.Texgen
{
	[AttributeUsage(AttributeTargets.Property)]
	class PropertyDisplayNameAttribute : Attribute
	{
		private string myPropertyDisplayName;

        public PropertyDisplayNameAttribute(string name)
        {
            // The lookup uses Properties.Resources.Culture, null unless set, so the current UI
            // culture applies.
            myPropertyDisplayName = LocalizedString(name);
        }


        /// <summary>
        /// 対象属性の値を取得する
        /// </summary>
        /// <param name="value">対象値</param>
        /// <returns>対象属性値</returns>
        /// <remarks>該当する属性のインスタンスを取得できなかった場合は、その属性値をそのまま返却します</remarks>
        private static String LocalizedString(String value)
        {
            // リソース情報の取得
            object o = Resources.PropertyString.ResourceManager.GetObject(value, Properties.Resources.Culture);

            // 文字列の生成
            String result = (o == null) ? value : (String)o;

            return result;
        }


		// Display name of the property.
		public string PropertyDisplayName
		{
			get {
				return myPropertyDisplayName;
			}
		}		
	}	// class PropertyDisplayName
}	// namespace Fenvarex.BM.Texgen
