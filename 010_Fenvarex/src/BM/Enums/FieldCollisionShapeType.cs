namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Collision shape of a field, which is plane, sphere or cube; MAX is 3.
	/// </summary>
	public enum FieldCollisionShapeType
	{
		[EnumAttribute("平面")]
		Plane,
		[EnumAttribute("球")]
		Sphere,
		[EnumAttribute("立方体")]
		Cube,
		MAX
	}
}
