/*
 * Eighteen parent_coord detail values, numbered 0 to 8 for spe0 and 9 to 17 for spe1.
 */
namespace ml.bm.module.parent_coord {
    static class Traits {
        public enum DetailType {
            /// <summary>
            /// Within each spe group the values rise by sil in the order 1, 2, 0. Inside each sil
            /// they rise by dty in the order 1, 2, 0, so spe0_dty0_sil0 is 8.
            /// </summary>
            spe0_dty1_sil1 = 0,
            spe0_dty2_sil1 = 1,
            spe0_dty0_sil1 = 2,
            spe0_dty1_sil2 = 3,
            spe0_dty2_sil2 = 4,
            spe0_dty0_sil2 = 5,
            spe0_dty1_sil0 = 6,
            spe0_dty2_sil0 = 7,
            spe0_dty0_sil0 = 8,
            spe1_dty1_sil1 = 9,
            spe1_dty2_sil1 = 10,
            spe1_dty0_sil1 = 11,
            spe1_dty1_sil2 = 12,
            spe1_dty2_sil2 = 13,
            spe1_dty0_sil2 = 14,
            spe1_dty1_sil0 = 15,
            spe1_dty2_sil0 = 16,
            spe1_dty0_sil0 = 17
        };
    }
}
