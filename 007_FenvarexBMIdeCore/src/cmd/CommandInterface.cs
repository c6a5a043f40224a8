/*
 * Declares an undoable command with a display name, a Run that is told whether it is a redo, and
 * an Undo.
 */
namespace Fenvarex.BM.IdeCore.cmd {
    public interface CommandInterface {
        string Name();
        void Run(bool is_redo);
        void Undo();
    }
}
