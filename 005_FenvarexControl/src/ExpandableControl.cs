namespace Fenvarex.Control
{
	/// <summary>
	/// A control whose expanded height ColumnLayoutPanel uses to pick columns.
	/// </summary>
	public interface ExpandableControl
	{
		int GetExpandHeigth();
	}
}
