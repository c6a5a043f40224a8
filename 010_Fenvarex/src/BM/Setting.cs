/*
 * Version strings held as const fields; referencing assemblies embed the values when they
 * themselves are compiled.
 */
namespace Fenvarex.BM
{
	/// <summary>
	/// リビジョンナンバーや定数の定義
	/// </summary>
	public static class Setting
	{
		public const string Revision = "16690";
		public const string Version = "1.9.0.beta02";
		public const string ContestVersion = "forEffectContest2016";
		public const string BMSLNVersion = "1.3.3";
	}
}
