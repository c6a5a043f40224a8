namespace Fenvarex.Control
{
	/// <summary>
	/// A control that MultiSelectManager can select together with others.
	/// </summary>
	public interface IMultiSelect
	{
		bool EnableMultiSelect { get; }
		void ResetBackColor();
		void SetPersonalValue(string strVal);
	}
}
