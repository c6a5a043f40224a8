namespace Fenvarex.Control
{
	/// <summary>
	/// An input control of a rollup group: named by ResName, read and written as text through
	/// ResValue by SeriarizeUtility.
	/// </summary>
	public interface IRollupElement
	{
		string ResName { get; set; }
		string ResValue { get; set; }
		bool IsDefaultValue { get; }
		void SetDefault();
		bool IsIgnoreAtSerialize { get; }
	}
}
