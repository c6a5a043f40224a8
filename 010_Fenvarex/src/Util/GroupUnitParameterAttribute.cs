using System;

namespace Fenvarex.Util
{
    /// <summary>
    /// パラメータの属性を表すクラス
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class GroupUnitParameterAttribute : Attribute
    {
        public string GroupName { get; private set; }
        public string UnitName { get; private set; }
        public string ParamName { get; private set; }

        public string[] Caption { get; private set; }

        /// <summary>
        /// グループ名, ユニット名, パラメータ名, グループキャプション, ユニットキャプション, パラメータキャプション
        /// </summary>
        /// <param name="group_name"></param>
        /// <param name="unit_name"></param>
        /// <param name="param_name"></param>
        /// <param name="group_ja"></param>
        /// <param name="group_en"></param>
        /// <param name="unit_ja"></param>
        /// <param name="unit_en"></param>
        /// <param name="param_ja"></param>
        /// <param name="param_en"></param>
        public GroupUnitParameterAttribute(string group_name, string unit_name, string param_name, string group_ja, string group_en, string unit_ja, string unit_en, string param_ja, string param_en)
        {
            GroupName = group_name;
            UnitName = unit_name;
            ParamName = param_name;

            // Index 0 joins the Japanese captions and index 1 the English ones, each as group -
            // unit - param, for example "A - B - C".
            Caption = new string[] { group_ja + " - " + unit_ja + " - " + param_ja, group_en + " - " + unit_en + " - " + param_en };
        }
    }
}
