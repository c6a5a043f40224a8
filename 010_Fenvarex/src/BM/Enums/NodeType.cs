namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Every node kind in one flat list, grouped as control, emitter, field, object, camera and 2D
	/// image. Each group ends with an XXX member whose label names only the category. Within each
	/// group the order follows EmitterType, FieldType, CameraType, ObjectType and Image2dType; for
	/// example EmitterStripe is 7 where EmitterType.Stripe is 5. Values run from 0 to 25 and MAX is
	/// 26, so inserting a member shifts every later value.
	/// </summary>
	public enum NodeType
	{
		[EnumAttribute("コントール - ヌル")]
		ControlNull,
		[EnumAttribute("コントロール")]
		ControlXXX,
		[EnumAttribute("エミッタ - クアッド")]
		EmitterQuad,
		[EnumAttribute("エミッタ - パーティクル")]
		EmitterParticle,
		[EnumAttribute("エミッタ - シンプルパーティクル")]
		EmitterSimpleParticle,
		[EnumAttribute("エミッタ - マスパーティクル")]
		EmitterMassParticle,
		[EnumAttribute("エミッタ - モデル")]
		EmitterModel,
		[EnumAttribute("エミッタ - ストライプ")]
		EmitterStripe,
		[EnumAttribute("エミッタ")]
		EmitterXXX,
		[EnumAttribute("フィールド - 重力")]
		FieldGravity,
		[EnumAttribute("フィールド - 風")]
		FieldWind,
		[EnumAttribute("フィールド - 渦")]
		FieldVortex,
		[EnumAttribute("フィールド - 引力-斥力")]
		FieldRadialpower,
		[EnumAttribute("フィールド - 減速")]
		FieldDeceleration,
		[EnumAttribute("フィールド - コリジョン")]
		FieldCollision,
		[EnumAttribute("フィールド - ゴール")]
		FieldGoal,
		[EnumAttribute("フィールド")]
		FieldXXX,
		[EnumAttribute("オブジェクト - 参照")]
		ObjectReference,
		[EnumAttribute("オブジェクト")]
		ObjectXXX,
		[EnumAttribute("カメラ - 注視点制御")]
		CameraLookat,
		[EnumAttribute("カメラ - ハンディ")]
		CameraHandy,
		[EnumAttribute("カメラ - ドライビング")]
		CameraDriving,
		[EnumAttribute("カメラ - ファイル参照")]
		CameraFileReference,
		[EnumAttribute("カメラ")]
		CameraXXX,
		[EnumAttribute("画像 - 背景")]
		Image2dBackGround,
		[EnumAttribute("画像")]
		Image2dXXX,
		MAX
	}
}
