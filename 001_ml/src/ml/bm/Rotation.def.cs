/*
 * Classifies a quad emitter's rotation settings into a Traits.DetailType, reporting which rotation
 * components are actually in use. The rotation type selects which parameter groups are examined,
 * and each component is tested against a 1e-6 tolerance. Results that have an XZ form depend on
 * the context's axis_x and axis_z, while Zero and Non_Zero never do.
 */
using System;
using ml.bm.module.rotation;

namespace ml.bm
{
	namespace module
	{
		namespace rotation
		{
			public unsafe partial class Module
			{
				/// <summary>
				/// Both pointers are dereferenced without a null check, so each must point at valid
				/// data; nothing is written through them.
				/// </summary>
				internal static unsafe Traits.DetailType def
					(AssignContext* context
					, bmb.EffectEmitter_Quad* param
					)
				{
					// Only axis_x and axis_z are read, so a context with just the y axis set gets
					// the non-XZ variants.
					bool IsXZ = (context->axis_x != 0 || context->axis_z != 0) ? true : false;
					
					switch(param->param_rotation.type)
					{
						case 0:
							// A component counts as zero when its magnitude is below 1e-6, so 5e-7
							// passes and 2e-6 does not; all six angle0 and angle1 components must
							// pass to get Zero.
							if(Math.Abs(param->param_rotation.posture.angle.combine.angle0.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.z)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.z)<1e-6f)
							{
								return Traits.DetailType.Zero;
							}
							return Traits.DetailType.Non_Zero;
						case 1:
							// Acceleration is tested first, so any nonzero accel component gives
							// an Acceleration result whatever movement holds.
							if(Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle0.x)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle0.y)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle0.z)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.accel.combine.angle1.z)<1e-6f)
							{
								// With acceleration all zero, any nonzero movement component gives
								// Velocity; for example, movement angle0.y of 0.5 with axis_z set
								// returns Velocity_XZ.
								if(Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle0.x)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle0.y)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle0.z)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.z)<1e-6f)
								{
									// With no acceleration and no movement, the static angle test
									// from type 0 decides.
									if(Math.Abs(param->param_rotation.posture.angle.combine.angle0.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.z)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.z)<1e-6f)
									{
										return Traits.DetailType.Zero;
									}
									return Traits.DetailType.Non_Zero;
								}
								return (IsXZ)? Traits.DetailType.Velocity_XZ: Traits.DetailType.Velocity;
							}
							return (IsXZ)? Traits.DetailType.Acceleration_XZ: Traits.DetailType.Acceleration;
						case 2:
							// A zero destination status returns Zero before any angle is read.
							if(param->param_rotation.posture.dest.status.status == 0)
							{
								return Traits.DetailType.Zero;
							}
							// Only angle1 is tested here; angle0 has no effect on which
							// destination variant is returned.
							if((Math.Abs(param->param_rotation.posture.angle.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.z)<1e-6f))
							{
								return (IsXZ)? Traits.DetailType.Combine_Destiny_XZ: Traits.DetailType.Combine_Destiny;
							}
							return (IsXZ)? Traits.DetailType.Non_Zero_Combine_Destiny_XZ: Traits.DetailType.Non_Zero_Combine_Destiny;
						case 3:
							// With constant status zero, the result is the same as type 0's static
							// angle test.
							if(param->param_rotation.posture.constant.status == 0)
							{
								if(Math.Abs(param->param_rotation.posture.angle.combine.angle0.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle0.z)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.angle.combine.angle1.z)<1e-6f)
								{
									return Traits.DetailType.Zero;
								}
								return Traits.DetailType.Non_Zero;
							}
							// With constant status set, only movement angle1 chooses between the
							// plain and Non_Zero constant variants.
							if(Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.x)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.y)<1e-6f && Math.Abs(param->param_rotation.posture.dyn.movement.combine.angle1.z)<1e-6f)
							{
								return (IsXZ)? Traits.DetailType.Combine_Constant_XZ: Traits.DetailType.Combine_Constant;
							}
							return (IsXZ)? Traits.DetailType.Non_Zero_Combine_Constant_XZ: Traits.DetailType.Non_Zero_Combine_Constant;
						// Any other type value is reported as Zero.
						default:
							return Traits.DetailType.Zero;
					}
				}
			}
		}
	}
}
