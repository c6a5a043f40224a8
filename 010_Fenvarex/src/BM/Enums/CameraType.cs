/*
 * Camera control kinds, numbered 0 to 3, with MAX as 4.
 */
namespace Fenvarex.BM.Enums
{
	public enum CameraType
	{
		[EnumAttribute("注視点制御")]
		Lookat,
		[EnumAttribute("ハンディ")]
		Handy,
		[EnumAttribute("ドライビング")]
		Driving,
		[EnumAttribute("ファイル参照")]
		FileReference,
		MAX
	}
}
