/*
 * Chooses a uv_rotation DetailType for an emitter model from its axis calculation mode and from
 * whether certain vector parameters are all near zero. dhe and dhf run the same decision tree: dhe
 * reads the first parameter set, and dhf reads the fields ending in "2". Neither method reads the
 * AssignContext pointer or writes to the model. Each dereferences the model pointer without a null
 * check, so callers must pass a valid one.
 */
using li = ml.bm.module.uv_rotation;

internal partial class Module1 {

	/// <summary>
	/// Branches on axis_calc_type. Values 0 to 3 each have their own rule, and any other value
	/// gives FUNDAMENTIAL.
	/// </summary>
	internal static unsafe li.Traits.DetailType dhe(ml.bm.module.AssignContext* _, ml.bm.bmb.EffectEmitter_Model* param) {
		switch (param->axis_calc_type) {
		case 0: {
				// A component counts as zero when its absolute value is below 1e-6. For example,
				// 0.0000005f counts as zero and 0.00001f does not. A NaN component fails the
				// comparison and so counts as nonzero.
				if (System.Math.Abs(param->const_start.x) < 0.000001f && 
					System.Math.Abs(param->const_start.y) < 0.000001f && 
					System.Math.Abs(param->const_start.z) < 0.000001f && 
					System.Math.Abs(param->const_end.x  ) < 0.000001f && 
					System.Math.Abs(param->const_end.y  ) < 0.000001f && 
					System.Math.Abs(param->const_end.z  ) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_SIMULATION;
			}
		case 1: {
				// Mode 1 tests three groups in order: the random ranges, then the init and cur
				// degrees, then the constants. The first group with a nonzero component decides
				// the result. For example, all-zero start_rand and end_rand with init_deg.y = 45
				// gives FUNDAMENTIAL_ANALYSIS.
				if (
					System.Math.Abs(param->start_rand.x) < 0.000001f &&
					System.Math.Abs(param->start_rand.y) < 0.000001f &&
					System.Math.Abs(param->start_rand.z) < 0.000001f &&
					System.Math.Abs(param->end_rand.x) < 0.000001f &&
					System.Math.Abs(param->end_rand.y) < 0.000001f &&
					System.Math.Abs(param->end_rand.z) < 0.000001f
				) {
					if (
						System.Math.Abs(param->init_deg.x) < 0.000001f &&
						System.Math.Abs(param->init_deg.y) < 0.000001f &&
						System.Math.Abs(param->init_deg.z) < 0.000001f &&
						System.Math.Abs(param->cur_deg.x) < 0.000001f &&
						System.Math.Abs(param->cur_deg.y) < 0.000001f &&
						System.Math.Abs(param->cur_deg.z) < 0.000001f
					) {
						// This is reached only when the random and degree groups are both near
						// zero. From here the result follows the same rule as mode 0.
						if (
							System.Math.Abs(param->const_start.x) < 0.000001f &&
							System.Math.Abs(param->const_start.y) < 0.000001f &&
							System.Math.Abs(param->const_start.z) < 0.000001f &&
							System.Math.Abs(param->const_end.x) < 0.000001f &&
							System.Math.Abs(param->const_end.y) < 0.000001f &&
							System.Math.Abs(param->const_end.z) < 0.000001f
						) {
							return li.Traits.DetailType.FUNDAMENTIAL;
						}
						return li.Traits.DetailType.FUNDAMENTIAL_SIMULATION;
					}
					return li.Traits.DetailType.FUNDAMENTIAL_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTH;
			}
		case 2: {
				// When this flag is zero, the result is FUNDAMENTIAL whatever const_end holds. Any
				// nonzero value goes on to the const_end test.
				if (param->bmaupdatewithoutcom == 0) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				// Unlike modes 0 and 1, only const_end is tested here; const_start has no effect
				// on the result.
				if (System.Math.Abs(param->const_end.x) < 0.000001f && 
					System.Math.Abs(param->const_end.y) < 0.000001f && 
					System.Math.Abs(param->const_end.z) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL_IPTM_STATE_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTM_STATE;
			}
		case 3: {
				// Same pattern as mode 2, with the degree flag as the gate and cur_deg as the
				// tested vector.
				if (param->bmaupdatewithoutcom_deg == 0) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				if (System.Math.Abs(param->cur_deg.x) < 0.000001f && 
					System.Math.Abs(param->cur_deg.y) < 0.000001f && 
					System.Math.Abs(param->cur_deg.z) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL_IPTM_NO_STATE_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTM_NO_STATE;
			}
		// Covers negative and out-of-range values of axis_calc_type too.
		default:
			return li.Traits.DetailType.FUNDAMENTIAL;
		}
	}

	/// <summary>
	/// Mirrors dhe branch for branch but reads axis_calc_type2 and the second parameter set. An
	/// edit to one tree leaves the two methods out of step unless it is repeated in the other.
	/// </summary>
	internal static unsafe li.Traits.DetailType dhf(ml.bm.module.AssignContext* _, ml.bm.bmb.EffectEmitter_Model* param) {
		switch (param->axis_calc_type2) {
		case 0: {
				if (System.Math.Abs(param->const_start2.x) < 0.000001f && 
					System.Math.Abs(param->const_start2.y) < 0.000001f && 
					System.Math.Abs(param->const_start2.z) < 0.000001f && 
					System.Math.Abs(param->const_end2.x  ) < 0.000001f && 
					System.Math.Abs(param->const_end2.y  ) < 0.000001f && 
					System.Math.Abs(param->const_end2.z  ) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_SIMULATION;
			}
		case 1: {
				if (
					System.Math.Abs(param->start_rand2.x) < 0.000001f &&
					System.Math.Abs(param->start_rand2.y) < 0.000001f &&
					System.Math.Abs(param->start_rand2.z) < 0.000001f &&
					System.Math.Abs(param->end_rand2.x) < 0.000001f &&
					System.Math.Abs(param->end_rand2.y) < 0.000001f &&
					System.Math.Abs(param->end_rand2.z) < 0.000001f
				) {
					if (
						System.Math.Abs(param->init_deg2.x) < 0.000001f &&
						System.Math.Abs(param->init_deg2.y) < 0.000001f &&
						System.Math.Abs(param->init_deg2.z) < 0.000001f &&
						System.Math.Abs(param->cur_deg2.x) < 0.000001f &&
						System.Math.Abs(param->cur_deg2.y) < 0.000001f &&
						System.Math.Abs(param->cur_deg2.z) < 0.000001f
					) {
						// As in dhe, reaching this test means start_rand2, end_rand2, init_deg2
						// and cur_deg2 are all near zero.
						if (
							System.Math.Abs(param->const_start2.x) < 0.000001f &&
							System.Math.Abs(param->const_start2.y) < 0.000001f &&
							System.Math.Abs(param->const_start2.z) < 0.000001f &&
							System.Math.Abs(param->const_end2.x) < 0.000001f &&
							System.Math.Abs(param->const_end2.y) < 0.000001f &&
							System.Math.Abs(param->const_end2.z) < 0.000001f
						) {
							return li.Traits.DetailType.FUNDAMENTIAL;
						}
						return li.Traits.DetailType.FUNDAMENTIAL_SIMULATION;
					}
					return li.Traits.DetailType.FUNDAMENTIAL_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTH;
			}
		case 2: {
				if (param->bmaupdatewithoutcom2 == 0) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				// Only const_end2 is tested; const_start2 is ignored in this mode.
				if (System.Math.Abs(param->const_end2.x) < 0.000001f && 
					System.Math.Abs(param->const_end2.y) < 0.000001f && 
					System.Math.Abs(param->const_end2.z) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL_IPTM_STATE_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTM_STATE;
			}
		case 3: {
				if (param->bmaupdatewithoutcom_deg2 == 0) {
					return li.Traits.DetailType.FUNDAMENTIAL;
				}
				if (System.Math.Abs(param->cur_deg2.x) < 0.000001f && 
					System.Math.Abs(param->cur_deg2.y) < 0.000001f && 
					System.Math.Abs(param->cur_deg2.z) < 0.000001f
				) {
					return li.Traits.DetailType.FUNDAMENTIAL_IPTM_NO_STATE_ANALYSIS;
				}
				return li.Traits.DetailType.FUNDAMENTIAL_IPTM_NO_STATE;
			}
		// Any unhandled axis_calc_type2 value falls back to FUNDAMENTIAL, as in dhe.
		default:
			return li.Traits.DetailType.FUNDAMENTIAL;
		}
	}
}
