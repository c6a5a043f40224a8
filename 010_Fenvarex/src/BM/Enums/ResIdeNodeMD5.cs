namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Internal set of four explicit uint constants, with no labels and no MAX.
	/// </summary>
	enum ResIdeNodeMD5 : uint
	{
		_0 = 0xc0d20548,
		_1 = 0x41e89125,
		_2 = 0x6a7ea9bf,
		_3 = 0xa5b886fc,
	}
}
