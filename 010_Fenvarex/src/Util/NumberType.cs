/*
 * Tells real numbers from integers; Real is 0 and Integer is 1.
 */
namespace Fenvarex.Util {
    public enum NumberType {
        Real,
        Integer
    };
}
