namespace Fenvarex.Control
{
	/// <summary>
	/// ColumnLayoutPanel のレイアウト方法.
	/// </summary>
	public enum LayoutType
	{
		ToRight,
		FlexibleRight
	}
}
