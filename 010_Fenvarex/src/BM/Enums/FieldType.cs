namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Seven field kinds, gravity through goal, numbered 0 to 6; NodeType repeats them from
	/// FieldGravity (9) onward.
	/// </summary>
	public enum FieldType
	{
		[EnumAttribute("重力")]
		Gravity,
		[EnumAttribute("風")]
		Wind,
		[EnumAttribute("渦")]
		Vortex,
		[EnumAttribute("引力ー斥力")]
		Radialpower,
		[EnumAttribute("減速")]
		Deceleration,
		[EnumAttribute("コリジョン")]
		Collision,
		[EnumAttribute("ゴール")]
		Goal,
		MAX
	}
}
