/*
 * Two curve kinds, Continuance and Trigger; Max equals their count, two.
 */
namespace Fenvarex.Util {
    public enum CurveKindType {
        Continuance,
        Trigger,
        Max,
    };
}
