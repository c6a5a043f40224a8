namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Field contact test, triggered on any touch, from inside, or from outside; MAX is 3.
	/// </summary>
	public enum FieldJudgeType
	{
		[EnumAttribute("接触時")]
		Touch,
		[EnumAttribute("内側から接触")]
		Inside,
		[EnumAttribute("外側から接触")]
		Outside,
		MAX
	}
}
