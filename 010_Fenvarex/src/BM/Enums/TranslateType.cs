namespace Fenvarex.BM.Enums {
    /// <summary>
    /// Translation modes; CurveValue and CurveSpeed both read keyframes but apply them as value
    /// versus per-frame speed. MAX counts the modes.
    /// </summary>
    public enum TranslateType
    {
        [EnumAttribute("固定","")] Constant,				//!< @~english Fixed to set value.  @~japanese 与えた値に固定. 
        [EnumAttribute("ニュートンダイナミクス","")] NewtonDynamics,//!< @~english Use Newtonian Dynamics.  @~japanese ニュートンダイナミクス法を使う. 
        [EnumAttribute("カーブ - 値","")] CurveValue,				//!< @~english Animate per key frame.  @~japanese キーフレームごとに補間される. 
        [EnumAttribute("カーブ - 速度","")] CurveSpeed,				//!< @~english Per frame Increase speed according to the key frame value.  @~japanese キーフレーム値により、フレームごとの増加速度に変化を与える. 
        MAX,
    };
}
