namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// The axis pair a field plane lies in, which is XY, YZ or ZX; MAX is 3.
	/// </summary>
	public enum FieldPlaneType
	{
		[EnumAttribute("XY平面")]
		PlaneXY,
		[EnumAttribute("YZ平面")]
		PlaneYZ,
		[EnumAttribute("ZX平面")]
		PlaneZX,
		MAX
	}
}
