/*
 * Maps a quad emitter's translation settings to a Traits.DetailType, following the same decision
 * tree as the rotation classifier but on pos0 and pos1. The translation type picks which parameter
 * groups are examined, and a component counts as zero when its magnitude is under 1e-6. Unlike the
 * rotation version, an unrecognised type yields Unknown rather than Zero.
 */
using System;
using ml.bm.module.translation;

namespace ml.bm
{
	namespace module
	{
		namespace translation
		{
			public unsafe partial class Module
			{
				/// <summary>
				/// Both pointers are dereferenced directly, so callers must pass valid, non-null
				/// data; the method only reads through them.
				/// </summary>
				internal static unsafe Traits.DetailType deg
					(AssignContext* context
					, bmb.EffectEmitter_Quad* param
					)
				{
					// True when either axis_x or axis_z in the context is nonzero; the y axis is
					// not consulted.
					bool IsXZ = (context->axis_x != 0 || context->axis_z != 0) ? true : false;
					
					switch(param->param_translation.type)
					{
						case 0:
							// Zero only when all six pos0 and pos1 components are under 1e-6 in
							// magnitude; a single pos1.z of 0.001 already gives Non_Zero.
							if(Math.Abs(param->param_translation.position.angle.combine.pos0.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.z)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.z)<1e-6f)
							{
								return Traits.DetailType.Zero;
							}
							return Traits.DetailType.Non_Zero;
						case 1:
							// Priority runs acceleration, then movement, then static position, so
							// a nonzero accel component wins regardless of movement.
							if(Math.Abs(param->param_translation.position.dyn.accel.combine.pos0.x)<1e-6f && Math.Abs(param->param_translation.position.dyn.accel.combine.pos0.y)<1e-6f && Math.Abs(param->param_translation.position.dyn.accel.combine.pos0.z)<1e-6f && Math.Abs(param->param_translation.position.dyn.accel.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.dyn.accel.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.dyn.accel.combine.pos1.z)<1e-6f)
							{
								// Reached only when acceleration is all zero; any nonzero movement
								// component gives a Velocity variant.
								if(Math.Abs(param->param_translation.position.dyn.movement.combine.pos0.x)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos0.y)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos0.z)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.z)<1e-6f)
								{
									// Neither accel nor movement is set, so the static position
									// decides, exactly as in type 0.
									if(Math.Abs(param->param_translation.position.angle.combine.pos0.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.z)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.z)<1e-6f)
									{
										return Traits.DetailType.Zero;
									}
									return Traits.DetailType.Non_Zero;
								}
								return (IsXZ)? Traits.DetailType.Velocity_XZ: Traits.DetailType.Velocity;
							}
							return (IsXZ)? Traits.DetailType.Acceleration_XZ: Traits.DetailType.Acceleration;
						case 2:
							// A zero destination status returns Zero without looking at any
							// position.
							if(param->param_translation.position.dest.status.status == 0)
							{
								return Traits.DetailType.Zero;
							}
							// pos0 is ignored here, so pos0.x of 3 with pos1 all zero still gives
							// Combine_Destiny.
							if((Math.Abs(param->param_translation.position.angle.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.z)<1e-6f))
							{
								return (IsXZ)? Traits.DetailType.Combine_Destiny_XZ: Traits.DetailType.Combine_Destiny;
							}
							return (IsXZ)? Traits.DetailType.Non_Zero_Combine_Destiny_XZ: Traits.DetailType.Non_Zero_Combine_Destiny;
						case 3:
							// A zero constant status falls back to the static position test.
							if(param->param_translation.position.constant.status == 0)
							{
								if(Math.Abs(param->param_translation.position.angle.combine.pos0.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos0.z)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.angle.combine.pos1.z)<1e-6f)
								{
									return Traits.DetailType.Zero;
								}
								return Traits.DetailType.Non_Zero;
							}
							// Only movement pos1 is checked when choosing between the plain and
							// Non_Zero constant variants.
							if(Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.x)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.y)<1e-6f && Math.Abs(param->param_translation.position.dyn.movement.combine.pos1.z)<1e-6f)
							{
								return (IsXZ)? Traits.DetailType.Combine_Constant_XZ: Traits.DetailType.Combine_Constant;
							}
							return (IsXZ)? Traits.DetailType.Non_Zero_Combine_Constant_XZ: Traits.DetailType.Non_Zero_Combine_Constant;
						// Unrecognised types return Unknown here, whereas the rotation classifier
						// returns Zero.
						default:
							return Traits.DetailType.Unknown;
					}
				}
			}
		}
	}
}
