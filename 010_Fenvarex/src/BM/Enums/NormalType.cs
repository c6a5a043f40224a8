namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Normal direction, either standard or turned toward the camera; MAX is 2.
	/// </summary>
	public enum NormalType
	{
		[EnumAttribute("スタンダードな法線")]
		Standard,
		[EnumAttribute("カメラに向ける")]
		CameraDirectory,
		MAX
	}
}
