/*
 * Lists image file formats as plain enum values, starting at zero with Png.
 */
namespace Fenvarex.BM.IdeCore {
	public enum ImageFormatType {
		Png,
		Jpeg,
		Bmp,
		Tiff,
		Emf,
		Wmf,
		Icon,
	};
}
