/*
 * Chooses the trimming variant for a quad emitter from its render settings. An attached emitter is
 * classified by its distance and direction. Otherwise trim_mode selects the kind of trimming, and
 * direction picks the normal or reverse form.
 */
using ml.bm.module.uv_trimming;

namespace ml.bm
{
	namespace module
	{
		namespace uv_trimming
		{
			public unsafe partial class Module
			{
				internal static unsafe Traits.DetailType deh
					(AssignContext* context
					, bmb.EffectEmitter_Quad* param
					)
				{
					// A nonzero attach takes precedence, and trim_mode is then never read.
					if (param->param_render.attach != 0)
					{
						// A zero distance returns the enum's zero value, the same result that an
						// unlisted trim_mode gets below.
						if (param->distance == 0)
						{
							return 0;
						}
						else
						{
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.Trimming;
							}
							else
							{
								return Traits.DetailType.Trimming_reverse;
							}
						}
					}
					
					// In each case from 1 to 5, a direction of 0 gives the forward variant and any
					// other value gives the reverse one.
					switch (param->param_render.trim_mode)
					{
						case 1:
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.Time;
							}
							else
							{
								return Traits.DetailType.Time_reverse;
							}
						case 2:
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.XY;
							}
							else
							{
								return Traits.DetailType.XY_reverse;
							}
						case 3:
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.Wipeup;
							}
							else
							{
								return Traits.DetailType.Wipeup_reverse;
							}
						case 4:
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.Wipeleft;
							}
							else
							{
								return Traits.DetailType.Wipeleft_reverse;
							}
						case 5:
							if (param->param_render.enum_trimming.direction == 0)
							{
								return Traits.DetailType.WiperadialRight;
							}
							else
							{
								return Traits.DetailType.WiperadialRight_reverse;
							}
						default:
							return 0;
					}
				}
			}
		}
	}
}
