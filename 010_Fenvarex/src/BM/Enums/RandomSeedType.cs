namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Random seed source, either random or an assigned seed; MAX is 2.
	/// </summary>
	public enum RandomSeedType
	{
		[EnumAttribute("ランダム")]
		RootNode,
		[EnumAttribute("種指定")]
		RootNodeSeedAssign,
		MAX
	}
}
