/*
 * Seven blend modes from none to reverse, each with a Japanese display label; MAX is 7.
 */
namespace Fenvarex.BM.Enums
{
	public enum BlendType
	{
		[EnumAttribute("なし")]
		Non,
		[EnumAttribute("透過")]
		Semitrans,
		[EnumAttribute("透過加算")]
		SemiAdd,
		[EnumAttribute("透過減算")]
		SemiSub,
		[EnumAttribute("加算")]
		Add,
		[EnumAttribute("減算")]
		Sub,
		[EnumAttribute("反転")]
		Reverse,
		MAX
	}
}
