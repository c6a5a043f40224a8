namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Primitive topology, which is points, triangles or triangle strip; MAX is 3.
	/// </summary>
	public enum GeometryType
	{
		[EnumAttribute("Points")]
		Points,
		[EnumAttribute("Triangles")]
		Triangles,
		[EnumAttribute("TriangleStrip")]
		TriangleStrip,
		MAX
	}
}
