/*
 * Saves and restores SolutionManager's dirty flag and file name around one undoable command. OnAdd
 * records the state before the command and sets the new flag; OnUndo and OnRedo both swap the
 * recorded state with the current one, so calls must alternate.
 */
namespace Fenvarex.BM.IdeCore.cmd
{
    public class DirtyFlagControl
    {
        bool is_dirty_;
        string solution_filename_;

        public DirtyFlagControl()
        {
        }
        public void OnAdd(bool is_dirty)
        {
            // Example: a clean "a" followed by OnAdd(true) gives dirty; OnUndo restores clean "a"
            // and keeps dirty for OnRedo.
            this.is_dirty_ = Fenvarex.BM.IdeCore.SolutionManager.Instance.IsDirty;
            this.solution_filename_ = Fenvarex.Util.Copy.DeepCopyClone(Fenvarex.BM.IdeCore.SolutionManager.Instance.Filename);
            Fenvarex.BM.IdeCore.SolutionManager.Instance.IsDirty = is_dirty;
        }
        public void OnUndo()
        {
            bool tmp_is_dirty = Fenvarex.BM.IdeCore.SolutionManager.Instance.IsDirty;
            string tmp_solution_filename = Fenvarex.Util.Copy.DeepCopyClone(Fenvarex.BM.IdeCore.SolutionManager.Instance.Filename);
            Fenvarex.BM.IdeCore.SolutionManager.Instance.IsDirty = this.is_dirty_;
            Fenvarex.BM.IdeCore.SolutionManager.Instance.Filename = this.solution_filename_;
            this.is_dirty_ = tmp_is_dirty;
            this.solution_filename_ = tmp_solution_filename;
        }
        public void OnRedo()
        {
            this.OnUndo();
        }
    }
}
