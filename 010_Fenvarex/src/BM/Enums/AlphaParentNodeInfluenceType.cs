/*
 * Options for a node's alpha response to its parent; the trailing MAX takes value 4, the member
 * count.
 */
namespace Fenvarex.BM.Enums
{
	public enum AlphaParentNodeInfluenceType
	{
		[EnumAttribute("線形")]
		Lerp,
		[EnumAttribute("乗算")]
		Multiply,
		[EnumAttribute("受けない")]
		Off,
		[EnumAttribute("受ける")]
		On,
		MAX
	}
}
