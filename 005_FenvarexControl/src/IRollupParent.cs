using System.IO;

namespace Fenvarex.Control
{
	/// <summary>
	/// The container of rollup groups, which hands a dropped group file on to the group it fits.
	/// </summary>
	public interface IRollupParent
	{
		bool PassDragFileToOtherGroup(RollupControlGridPanel source, Stream stream);
	}
}
