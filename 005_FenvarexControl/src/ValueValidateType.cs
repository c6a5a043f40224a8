namespace Fenvarex.Control
{
	/// <summary>
	/// 値の精査種別. Validate is the neutral default; Invalidate marks a value that differs or is wrong.
	/// </summary>
	public enum ValueValidateType
	{
		Validate,
		Invalidate
	}
}
