/*
 * Default render settings: an opaque black background, grey diffuse and ambient light colors, and
 * a light direction.
 */
namespace Fenvarex.Util
{
	public static partial class Const
	{
		public static class Default
		{
			public static readonly ColorRGBA BackColor = new ColorRGBA(0.0f, 0.0f, 0.0f, 1.0f);

			public static readonly ColorRGBA LightDiffuseColor = new ColorRGBA(0.6f, 0.6f, 0.6f, 1.0f);

			public static readonly ColorRGBA LightAmbientColor = new ColorRGBA(0.2f, 0.2f, 0.2f, 1.0f);

			/// <summary>
			/// Not unit length: sqrt(1 + 1 + 0.04) ≈ 1.43.
			/// </summary>
			public static readonly Math.Vector3 LightDirection = new Math.Vector3(-1.0f, -1.0f, 0.2f);
		};

	}
}
