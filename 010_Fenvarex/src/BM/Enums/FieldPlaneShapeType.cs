namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Plane extent, which is infinite, circle or square; MAX is 3.
	/// </summary>
	public enum FieldPlaneShapeType
	{
		[EnumAttribute("無限")]
		Infinit,
		[EnumAttribute("円")]
		Circle,
		[EnumAttribute("矩形")]
		Square,
		MAX
	}
}
