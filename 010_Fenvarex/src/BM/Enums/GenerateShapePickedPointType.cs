namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// How points are picked on a shape, by surface, by random vertex, or in vertex order; MAX is
	/// 3.
	/// </summary>
	public enum GenerateShapePickedPointType
	{
		[EnumAttribute("面上にランダム")]
		OnSurface,
		[EnumAttribute("頂点上にランダム")]
		OnVertex,
		[EnumAttribute("頂点順")]
		OnVertexByOrder,
		MAX
	}
}
