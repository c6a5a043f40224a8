namespace Fenvarex.BM.Enums {
    /// <summary>
    /// Unlike the field variant, this has no Off; On is zero. MAX counts the modes.
    /// </summary>
    public enum TranslateParentNodeInfluenceType {
        [EnumAttribute("受ける","")] On,						//!< @~english Influenced by the parent node.  @~japanese 親ノードに影響を受ける. 
        [EnumAttribute("生成時のみ受ける","")] OnGenerateTime,	//!< @~english Influenced only when generated.  @~japanese 生成された瞬間の親の座標に影響を受ける. 
        MAX,
    };
}
