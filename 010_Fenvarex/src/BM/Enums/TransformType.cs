namespace Fenvarex.BM.Enums {
    /// <summary>
    /// Modes for how a transform value is produced; MAX counts the modes and is not itself a
    /// selectable mode.
    /// </summary>
    public enum TransformType
    {
        [EnumAttribute("固定","")] Constant,	//!< @~english Fixed to set value  @~japanese 与えた値に固定. 
        [EnumAttribute("カーブ","")] Curve,	//!< @~english Animate scale per frame  @~japanese フレームごとに拡大率を補完する. 
        [EnumAttribute("頂点","")] Vertex,	//!< @~english Match with assigned object's bones. "influenceObject" must be assigned!  @~japanese 指定したオブジェクトのボーンと変換位置を一致させる(influenceObject を指定する必要あり). 
        MAX,
    };
}
