/*
 * An undoable command that replaces the current solution with a newly created one. Run saves the
 * current Solution reference before calling CreateSolution, and Undo assigns that reference back.
 * The command registers with UndoManager only on its first run.
 */
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore.cmd.SolutionManager
{
    public class Initialize : CommandInterface
    {
        IDEParam.Solution solution_;

        DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();

        public Initialize()
        { }
        public string Name()
        {
            return CommandString.InitializeSolution;
        }

        public void Run(bool is_redo)
        {
            if (!is_redo)
            {
                dirty_flag_control_.OnAdd(false);
            }
            else
            {
                dirty_flag_control_.OnRedo();
            }

            // The current solution is read on every Run, including a redo, so a redo saves
            // whatever solution is current then.
            this.solution_ = IdeCore.SolutionManager.Instance.Solution;

            // Each redo creates another new solution; the one created by the previous run is not
            // kept.
            IdeCore.SolutionManager.Instance.CreateSolution();

            if (!is_redo)
            {
                UndoManager.Instance.Add(this);
            }
        }

        public void Undo()
        {
            IdeCore.SolutionManager.Instance.Solution = solution_;
            // The order is the reverse of Run: the solution is restored first, then the dirty
            // flag.
            dirty_flag_control_.OnUndo();
        }
    }
}
