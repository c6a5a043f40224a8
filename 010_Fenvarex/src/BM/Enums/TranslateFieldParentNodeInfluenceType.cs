namespace Fenvarex.BM.Enums {
    /// <summary>
    /// Whether a field's translation follows the parent node; MAX counts the values.
    /// </summary>
    public enum TranslateFieldParentNodeInfluenceType
    {
        [Fenvarex.EnumAttribute("受けない","")] Off,
        [Fenvarex.EnumAttribute("受ける","")] On,
        MAX,
    };
}
