/*
 * String constants: a plugin folder name, a tool name, two edition suffixes that begin with a
 * space so they can be appended directly, and a font name.
 */
using System;

namespace Fenvarex.Util
{
	public static partial class Const
	{
		public static class String
		{
			public const string PLUGIN_FOLDER = "Plugins";
			public const string NAME_IDETOOL = "Fenvarex.Bm3.Ide";
			public const string FOR_CORPORATION = " for Corporation.";
			public const string FOR_PERSONAL = " for Personal.";
			public const string FontName = "Tahoma";
		};
	}
}
