/*
 * Scaling detail values, where none is 0, the uni0 family takes 1 to 14 and the uni1 family takes
 * 15 to 28, both laid out the same way.
 */
namespace ml.bm.module.scaling {
    static class Traits {
        public enum DetailType {
            none = 0,
            /// <summary>
            /// Each family starts with cst0 and cst1, then six cre0 values (rad, wav and rdp, each
            /// 0 then 1), then the matching six cre1 values. So every uni1 member equals its uni0
            /// counterpart plus 14.
            /// </summary>
            uni0_cst0 = 1,
            uni0_cst1 = 2,
            uni0_cre0_rad0 = 3,
            uni0_cre0_rad1 = 4,
            uni0_cre0_wav0 = 5,
            uni0_cre0_wav1 = 6,
            uni0_cre0_rdp0 = 7,
            uni0_cre0_rdp1 = 8,
            uni0_cre1_rad0 = 9,
            uni0_cre1_rad1 = 10,
            uni0_cre1_wav0 = 11,
            uni0_cre1_wav1 = 12,
            uni0_cre1_rdp0 = 13,
            uni0_cre1_rdp1 = 14,
            uni1_cst0 = 15,
            uni1_cst1 = 16,
            uni1_cre0_rad0 = 17,
            uni1_cre0_rad1 = 18,
            uni1_cre0_wav0 = 19,
            uni1_cre0_wav1 = 20,
            uni1_cre0_rdp0 = 21,
            uni1_cre0_rdp1 = 22,
            uni1_cre1_rad0 = 23,
            uni1_cre1_rad1 = 24,
            uni1_cre1_wav0 = 25,
            uni1_cre1_wav1 = 26,
            uni1_cre1_rdp0 = 27,
            uni1_cre1_rdp1 = 28
        };
    }
}
