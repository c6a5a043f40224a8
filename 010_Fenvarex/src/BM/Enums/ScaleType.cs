namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Scale source, valued like MotionType and RotateType; MAX is 4.
	/// </summary>
	public enum ScaleType
	{
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("ニュートンダイナミクス")]
		NewtonDynamics,
		[EnumAttribute("カーブ - 値")]
		CurveValue,
		[EnumAttribute("カーブ - 速度")]
		CurveSpeed,
		MAX
	}
}
