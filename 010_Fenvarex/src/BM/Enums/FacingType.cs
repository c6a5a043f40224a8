namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Facing target choice, which is root, camera or user; MAX is 3.
	/// </summary>
	public enum FacingType
	{
		[EnumAttribute("ルート")]
		Root,
		[EnumAttribute("カメラ")]
		Camera,
		[EnumAttribute("ユーザー")]
		User,
		MAX
	}
}
