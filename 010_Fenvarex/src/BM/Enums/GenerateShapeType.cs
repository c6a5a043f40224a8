namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Generation shapes, in the same order and with the same values as FieldGoalShapeType; MAX is
	/// 5.
	/// </summary>
	public enum GenerateShapeType
	{
		[EnumAttribute("点")]
		Point,
		[EnumAttribute("立方体")]
		Cube,
		[EnumAttribute("球")]
		Sphere,
		[EnumAttribute("円柱")]
		Cylinder,
		[EnumAttribute("モデル")]
		Model,
		MAX
	}
}
