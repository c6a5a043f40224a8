/*
 * Attribute that attaches extra settings to a property: a curve dimension count, a curve-kind
 * correction, and optional minimum and maximum values. The limits are passed as type names plus
 * constructor arguments and are instantiated through DotNet.Instance.CreateInstanceFromTypename
 * when the attribute object is built. AllowMultiple lets one property carry several of these
 * attributes.
 */
using System;

namespace Fenvarex.Util
{
    /// <summary>
    /// PPで定義されたインスタンスを生成するクラスに、追加でパラメータを設定します
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited= false)]
    public class ParameterAdditionAttribute : Attribute
    {
        /// <summary>
        /// Stays null unless min_class_name was given.
        /// </summary>
        public object MinValue { get; set; }
        /// <summary>
        /// Stays null unless max_class_name was given.
        /// </summary>
        public object MaxValue { get; set; }
        public NumberType NumberType { get; set; }          //!< カーブ座標系の補正用に、次元数を記述します
        public CurveKindType CurveKindType { get; set; }    //!< グラフのドメインから読み込んだとき、バージョンが新しくなった時に、補完が働くようにする補正の種類です

        /// <summary>
	    /// コンストラクタ
	    /// </summary>
        /// <param name="min_class_name">Minクラスの型名 (nullで無効)</param>
        /// <param name="min_arg_array">Minクラスのコンストラクト引数 (nullで無効)</param>
        /// <param name="max_class_name">Maxクラスの型名 (nullで無効)</param>
        /// <param name="max_arg_array">Maxクラスのコンストラクト引数 (nullで無効)</param>
        /// <param name="number_type">カーブの次元数</param>
        /// <param name="curve_kind_type">グラフのドメインから読み込んだとき、バージョンが新しくなった時に、補完が働くようにする補正の種類</param>
        public ParameterAdditionAttribute(string min_class_name, object[] min_arg_array, string max_class_name, object[] max_arg_array, NumberType number_type, CurveKindType curve_kind_type)
        {
            NumberType = number_type;
            CurveKindType = curve_kind_type;

            // A null name leaves the limit null. A null argument array selects the
            // CreateInstanceFromTypename overload that takes no arguments.
            if (null != min_class_name && min_class_name.GetType() == typeof(System.String))
            {
                this.MinValue = min_arg_array != null ? DotNet.Instance.CreateInstanceFromTypename(min_class_name, min_arg_array) : DotNet.Instance.CreateInstanceFromTypename(min_class_name);
            }
            // Same rule for the maximum.
            if (null != max_class_name && max_class_name.GetType() == typeof(System.String))
            {
                this.MaxValue = max_arg_array != null ? DotNet.Instance.CreateInstanceFromTypename(max_class_name, max_arg_array) : DotNet.Instance.CreateInstanceFromTypename(max_class_name);
            }
        }
    }
}
