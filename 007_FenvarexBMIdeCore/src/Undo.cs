/*
 * Keeps the application's single undo history and groups commands so that several edits undo as
 * one. UndoManager is itself a command group whose inherited stacks hold the history.
 * Begin/EndCommandGroup, or an UndoGroup using block, collect commands into a temporary group that
 * is pushed as one entry when the outermost group closes. Undo and Redo run inside CursorChange
 * and RebuildEffect scopes. OnFinalUndoRedo then rebuilds, repaints, and refreshes the history
 * list and window title.
 */
using System;
using System.Collections.Generic;

namespace Fenvarex.BM.IdeCore {
	public class UndoManager : UndoCommandGroup {
		private static UndoManager instance_ = new UndoManager();
		public static UndoManager Instance {
			get {
				return instance_;
			}
		}
		private UndoManager() {
        }
		/// <summary>
		/// Only the outermost BeginCommandGroup creates this group; nested calls just raise
		/// group_stack_count_.
		/// </summary>
		UndoCommandGroup group_ = null;
		int group_stack_count_ = 0;
		/// <summary>
		/// グルーピング中かどうか
		/// </summary>
		public bool InGrouping {
			get {
				return (group_stack_count_ > 0);
			}
		}
		public override string Name() {
			return this.GetType().ToString();
		}
		/// <summary>
		/// コマンドのグルーピングを開始する
		/// </summary>
		public void BeginCommandGroup() {
			BeginCommandGroup(null);
		}
		public void BeginCommandGroup(string name) {
			if(group_stack_count_ == 0) {
				group_ = new UndoCommandGroup();
				if(name != null) {
					group_.SetName(name);
				}
			}
			group_stack_count_ ++;
		}
		public void EndCommandGroup(bool is_valid) {
			EndCommandGroup(is_valid, null);
		}
		/// <summary>
		/// Only the outermost End acts: its is_valid and name decide the result, and inner values
		/// are ignored. For example Begin, Begin, End(false), End(true) pushes the group, while a
		/// group holding no commands is dropped.
		/// </summary>
		public void EndCommandGroup(bool is_valid, string name) {
			group_stack_count_ --;
			if(group_stack_count_ == 0) {
				if(name != null) {
					group_.SetName(name);
				}
				if(is_valid && group_.UndoStackCount > 0) {
					this.Push(group_);
					UpdateCommandHistoryForm();
					ApplicationManager.Instance.UpdateFormTitle();
				}
				group_ = null;
			}
		}
		public int GroupUndoStackCount {
			get {
				return group_.UndoStackCount;
			}
		}
		public bool InGroup {
			get {
				return group_ != null;
			}
		}
		/// <summary>
		/// Commands added inside a group wait in group_ without any UI refresh. The history form
		/// and title update once, when the group is pushed.
		/// </summary>
		public void Add(Fenvarex.BM.IdeCore.cmd.CommandInterface cmd) {
			if(InGroup) {
				group_.Push(cmd);
			} else {
				Push(cmd);
				UpdateCommandHistoryForm();
				ApplicationManager.Instance.UpdateFormTitle();
			}
		}
		/// <summary>
		/// Undo
		/// </summary>
		public override void Undo() {
			Undo(1);
		}
		/// <summary>
		/// Stops after count steps or once the undo stack empties; a count of 0 on a non-empty
		/// stack still runs the final rebuild. Redo(int) follows the same pattern on the redo
		/// stack.
		/// </summary>
		public void Undo(int count) {
			if(undo_stack_.Count <= 0) {
				return;
			}
			undo_count_ ++;
			using(new CursorChange(System.Windows.Forms.Cursors.WaitCursor)) {
				using(new RebuildEffect()) {
					for(int i = 0; i != count && undo_stack_.Count > 0; i ++) {
						SingleUndo();
					}
				}
			}
			undo_count_ --;
			OnFinalUndoRedo();
		}
		public override void Redo() {
			Redo(1);
		}
		public void Redo(int count) {
			if(redo_stack_.Count <= 0) {
				return;
			}
			redo_count_ ++;
			using(new CursorChange(System.Windows.Forms.Cursors.WaitCursor)) {
				using(new RebuildEffect()) {
					for(int i = 0; i != count && redo_stack_.Count > 0; i ++) {
						SingleRedo();
					}
				}
			}
			redo_count_ --;
			OnFinalUndoRedo();
		}
		public void OnFinalUndoRedo() {
			//最終的な再構築と描画
			ApplicationManager.Instance.RebuildEffect();
			PlayManager.Instance.RefreshCurrentFrame();
			ApplicationManager.Instance.RefreshInspectorContainer();
			ApplicationManager.Instance.RepaintAll();
			UpdateCommandHistoryForm();
			ApplicationManager.Instance.UpdateFormTitle();
		}
		/// <summary>
		/// Sends the command names of both stacks, in their enumeration order, to the history form.
		/// </summary>
		public void UpdateCommandHistoryForm() {
			List<string> undo_name_list = new List<string>();
			foreach(Fenvarex.BM.IdeCore.cmd.CommandInterface cmd in undo_stack_) {
				undo_name_list.Add(cmd.Name());
			}
			List<string> redo_name_list = new List<string>();
			foreach(Fenvarex.BM.IdeCore.cmd.CommandInterface cmd in redo_stack_) {
				redo_name_list.Add(cmd.Name());
			}
			CommandHistoryForm.Instance.UpdateList(undo_name_list, redo_name_list);
		}
		public void PopFront() {
			undo_stack_.Pop();
		}
		public bool IsEmptyUndoBuffer {
			get {
				return undo_stack_.Count == 0;
			}
		}
		public bool IsEmptyRedoBuffer {
			get {
				return redo_stack_.Count == 0;
			}
		}
		public int UndoCount {
			get {
				return undo_stack_.Count;
			}
		}
		public int RedoCount {
			get {
				return redo_stack_.Count;
			}
		}
	};
	/// <summary>
	/// Wraps Begin/EndCommandGroup in a using block, so the group closes even when an exception
	/// leaves the block.
	/// </summary>
	public class UndoGroup : IDisposable {
		bool is_valid_;
		public UndoGroup(bool is_valid)
			: this(is_valid, null) {
		}
		public UndoGroup(bool is_valid, string name) {
			is_valid_ = is_valid;
			UndoManager.Instance.BeginCommandGroup(name);
		}
		public void Dispose() {
			UndoManager.Instance.EndCommandGroup(is_valid_);
		}
	};
    /// <summary>
    /// Shows a cursor for the lifetime of a using block and restores the previous one on Dispose,
    /// so nested scopes unwind in reverse.
    /// </summary>
    public class CursorChange : IDisposable {
		System.Windows.Forms.Cursor old_;
		public CursorChange(System.Windows.Forms.Cursor c) {
			old_ = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = c;
		}
		public void Dispose() {
			System.Windows.Forms.Cursor.Current = old_;
		}
	};
	public class PaintGroup : IDisposable {
		public PaintGroup() {
			ApplicationManager.Instance.IncRepaintGroupDepth();
		}
		public void Dispose() {
			ApplicationManager.Instance.DecRepaintGroupDepth();
		}
	};
	/// <summary>
	/// Removes the effect on entry, and Dispose refreshes the current frame and inspector without
	/// rebuilding. The rebuild comes from OnFinalUndoRedo after undo or redo.
	/// </summary>
	public class RebuildEffect : IDisposable {
		public RebuildEffect() {
			ApplicationManager.Instance.RemoveEffect();
		}
		public void Dispose() {
			PlayManager.Instance.RefreshCurrentFrame();
			ApplicationManager.Instance.RefreshInspectorContainer();
		}
	};
}
