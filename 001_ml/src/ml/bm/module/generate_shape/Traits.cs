/*
 * Shape detail values returned by GetGenerateShapeDetailType; the members are declared out of
 * numeric order, but together they cover 0 through 8 once each.
 */
namespace ml.bm.module.generate_shape {
    static class Traits {
        public enum DetailType {
            amis0_axs0_bil1 = 2,
            amis0_axs0_bil2 = 4,
            amis0_axs0_cyl0 = 1,
            amis0_axs0_hem0 = 3,
            amis0_axs0_poi0 = 0,
            amis0_axs0_ray0 = 5,
            amis0_axs1_sph0 = 6,
            amis1_axs0_sph0 = 7,
            amis2_axs0_sph0 = 8
        };
    }
}
