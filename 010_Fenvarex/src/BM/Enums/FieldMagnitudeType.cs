namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Field magnitude source, constant or curve; MAX equals 2.
	/// </summary>
	public enum FieldMagnitudeType
	{
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("カーブ")]
		Curve,
		MAX
	}
}
