/*
 * Two static methods map a particle emitter's spawn velocity settings to a DetailType code, so the
 * code reflects which velocity inputs actually carry a value. dfi reads the plain velocity vectors
 * and rotation modes, and dfj reads the matching _Scale fields; both use the same branch
 * structure. Each switches on a velocity mode and treats a vector as zero only when all three
 * components have magnitude below 1E-06. Code 0 comes back when the relevant vectors are near
 * zero, when the mode's rotation mode is 0, or when the velocity mode is unrecognised.
 */
using System;

internal unsafe partial class Module1
{
	internal static ml.bm.module.uv_rotation.Traits.DetailType dfi(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		// Each case returns a fixed set of codes: mode 0 gives 0 or 1, mode 1 gives 0 to 3, mode 2
		// gives 0, 4 or 5, and mode 3 gives 0, 6 or 7.
		switch ((int)param->Spawn.VelocityMode)
		{
		case 0:
			// The tolerance means tiny values still count as zero: StartVelocity (0, 5E-07, 0)
			// with a zero CurrentVelocity returns 0, but a component of 0.001 returns 1.
			if (Math.Abs(param->Spawn.StartVelocity.X) < 1E-06f && Math.Abs(param->Spawn.StartVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.StartVelocity.Z) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)1;
		case 1:
			// Groups are tested in priority order: any nonzero down or perpendicular component
			// gives 3 even when forward, right, start or current are also set. Moving these checks
			// would change the result whenever several groups hold values.
			if (!(Math.Abs(param->Spawn.DownVelocity.X) < 1E-06f && Math.Abs(param->Spawn.DownVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.DownVelocity.Z) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity.X) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)3;
			}
			// Reached only when down and perpendicular are both near zero.
			if (!(Math.Abs(param->Spawn.ForwardVelocity.X) < 1E-06f && Math.Abs(param->Spawn.ForwardVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.ForwardVelocity.Z) < 1E-06f && Math.Abs(param->Spawn.RightVelocity.X) < 1E-06f && Math.Abs(param->Spawn.RightVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.RightVelocity.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)2;
			}
			// Falls back to the same start and current test that mode 0 uses.
			if (!(Math.Abs(param->Spawn.StartVelocity.X) < 1E-06f && Math.Abs(param->Spawn.StartVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.StartVelocity.Z) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)1;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)0;
		case 2:
			// A rotation mode of 0 returns 0 before any velocity is read, so the vectors have no
			// effect in that case.
			if ((int)param->Spawn.VelocityRotation_BM.mode == 0)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			// Only CurrentVelocity is tested here, so StartVelocity never changes the result in
			// mode 2.
			if (Math.Abs(param->Spawn.CurrentVelocity.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)4;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)5;
		case 3:
			// As in mode 2, a rotation mode of 0 short-circuits to 0.
			if ((int)param->Spawn.RightRotation_BM.mode == 0)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			// Only RightVelocity is tested, so a zero RightVelocity gives 6 and any other value
			// gives 7.
			if (Math.Abs(param->Spawn.RightVelocity.X) < 1E-06f && Math.Abs(param->Spawn.RightVelocity.Y) < 1E-06f && Math.Abs(param->Spawn.RightVelocity.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)6;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)7;
		default:
			return (ml.bm.module.uv_rotation.Traits.DetailType)0;
		}
	}

	/// <summary>
	/// Follows dfi branch for branch, with the same thresholds and return codes. The only
	/// difference is that every field read is the _Scale variant, including the scale rotation
	/// modes.
	/// </summary>
	internal static ml.bm.module.uv_rotation.Traits.DetailType dfj(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		switch ((int)param->Spawn.VelocityMode_Scale)
		{
		case 0:
			if (Math.Abs(param->Spawn.StartVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.StartVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.StartVelocity_Scale.Z) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)1;
		case 1:
			// Same priority as in dfi: down or perpendicular scale velocity wins over forward or
			// right.
			if (!(Math.Abs(param->Spawn.DownVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.DownVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.DownVelocity_Scale.Z) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.PerpendVelocity_Scale.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)3;
			}
			if (!(Math.Abs(param->Spawn.ForwardVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.ForwardVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.ForwardVelocity_Scale.Z) < 1E-06f && Math.Abs(param->Spawn.RightVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.RightVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.RightVelocity_Scale.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)2;
			}
			if (!(Math.Abs(param->Spawn.StartVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.StartVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.StartVelocity_Scale.Z) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Z) < 1E-06f))
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)1;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)0;
		case 2:
			// The scale rotation mode gates this case, independent of the mode dfi reads.
			if ((int)param->Spawn.VelocityRotation_Scale_BM.mode == 0)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			if (Math.Abs(param->Spawn.CurrentVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.CurrentVelocity_Scale.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)4;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)5;
		case 3:
			if ((int)param->Spawn.RightRotation_Scale_BM.mode == 0)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			}
			if (Math.Abs(param->Spawn.RightVelocity_Scale.X) < 1E-06f && Math.Abs(param->Spawn.RightVelocity_Scale.Y) < 1E-06f && Math.Abs(param->Spawn.RightVelocity_Scale.Z) < 1E-06f)
			{
				return (ml.bm.module.uv_rotation.Traits.DetailType)6;
			}
			return (ml.bm.module.uv_rotation.Traits.DetailType)7;
		default:
			return (ml.bm.module.uv_rotation.Traits.DetailType)0;
		}
	}
}
