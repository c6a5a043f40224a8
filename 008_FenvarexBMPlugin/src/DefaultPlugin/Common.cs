/*
 * Defines two string constants in one static class, an older name and a newer one.
 */
namespace Fenvarex.BM.Plugin.DefaultPlugin
{
	public static class Common
	{
		public const string NAME_IDE_WORK_OLD = "!ide_work";
		public const string NAME_IDE_WORK_NEW = "!ide_work_v1_8";
	}
}
