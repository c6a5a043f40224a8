/*
 * Off/On choice whose MAX member equals the number of real values, two.
 */
namespace Fenvarex.BM.Enums {
    public enum TranslateFieldParentNodeInfluenceType
    {
        [EnumAttribute("受けない","")] Off,
        [EnumAttribute("受ける","")] On,
        MAX,
    };
}
