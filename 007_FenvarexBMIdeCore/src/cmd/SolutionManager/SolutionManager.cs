/*
 * Undoable commands that load and save the whole solution held by the IDE's SolutionManager. Each
 * Run(false) remembers the current Solution object in solution_, performs the file operation, and
 * registers itself with UndoManager. Undo and Run(true) then swap the manager's Solution with
 * solution_, so repeated undo and redo alternate between the two objects without reading or
 * writing the file again.
 */
using System;
using Fenvarex.BM.IDEParam;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore.cmd.SolutionManager
{
	/// <summary>
	/// ソリューションを読み込む。
	/// </summary>
	public class Load : CommandInterface
	{
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();
		public string Name() { return IdeCore.Resources.CommandString.LoadSolution; }

        public Load(String filename)
		{
			filename_ = filename;
		}


		/// <summary>
		/// 実行する。
		/// </summary>
		/// <param name="is_redo">切り戻しなら正しい値。</param>
		public void Run( bool is_redo )
		{
            if (!is_redo)
            {
                // Load and Save report themselves with OnAdd(false), where the parameter edits
                // pass true.
                dirty_flag_control_.OnAdd(false);
            }
            else
            {
                dirty_flag_control_.OnRedo();
            }
			if ( is_redo == false )
			{
                using (new RebuildEffect())
                {
                    // Kept before LoadFromFile replaces it, so Undo can bring back the solution
                    // that was open before loading.
                    solution_ = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
                    Fenvarex.BM.IdeCore.SolutionManager.Instance.LoadFromFile(filename_);

                    UndoManager.Instance.Add(this);
                }
			}
			else
			{
				Solution tmp = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
				Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution = solution_;
				solution_ = tmp;
			}
		}

		/// <summary>
		/// 切り戻す。
		/// </summary>
		public void Undo()
		{
			Solution tmp = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
			Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution = solution_;
            dirty_flag_control_.OnUndo();
			solution_ = tmp;
		}

		/// <summary>
		/// The other side of the swap: the previous solution after Run(false), then whichever one
		/// was displaced by the latest undo or redo.
		/// </summary>
		private Solution solution_;
		private String filename_;
	}

	/// <summary>
	/// ソリューションを保存する。
	/// </summary>
	public class Save : CommandInterface
	{
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();
		public string Name() { return IdeCore.Resources.CommandString.SaveSolution; }

        public Save(String filename)
		{
			filename_ = filename;
		}

		/// <summary>
		/// 実行する。
		/// </summary>
		/// <param name="is_redo">切り戻しなら正しい値。</param>
		public void Run( bool is_redo )
		{
            if (!is_redo)
            {
                dirty_flag_control_.OnAdd(false);
            }
            else
            {
                dirty_flag_control_.OnRedo();
            }
			if ( is_redo == false )
			{
				// Undo and redo swap against the object that was current at save time.
				solution_ = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
				Fenvarex.BM.IdeCore.SolutionManager.Instance.SaveToFile( filename_ );
				UndoManager.Instance.Add( this );
			}
			else
			{
				Solution tmp = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
				Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution = solution_;
				solution_ = tmp;
			}
		}

		/// <summary>
		/// 切り戻す。
		/// </summary>
		public void Undo()
		{
			Solution tmp = Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution;
			Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution = solution_;
            dirty_flag_control_.OnUndo();
			solution_ = tmp;
		}

		private Solution solution_;
		private String filename_;
	}
}
