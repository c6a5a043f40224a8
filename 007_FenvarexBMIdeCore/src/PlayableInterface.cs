/*
 * Declares a single parameterless Update method for playable objects.
 */
namespace Fenvarex.BM.IdeCore {
	public interface PlayableInterface {
        void Update();
    }
}
