namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Six emitter kinds numbered 0 to 5; NodeType lists them again, shifted up by 2.
	/// </summary>
	public enum EmitterType
	{
		[EnumAttribute("クアッド")]
		Quad,
		[EnumAttribute("パーティクル")]
		Particle,
		[EnumAttribute("シンプルパーティクル")]
		SimpleParticle,
		[EnumAttribute("マスパーティクル")]
		MassParticle,
		[EnumAttribute("モデル")]
		Model,
		[EnumAttribute("ストライプ")]
		Stripe,
		MAX
	}
}
