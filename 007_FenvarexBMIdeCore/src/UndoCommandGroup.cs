using Fenvarex.BM.IdeCore.cmd;
using System;
using System.Collections.Generic;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	///   一連のコマンドをコマンドとしてまとめて処理する
	/// </summary>
	public class UndoCommandGroup : cmd.CommandInterface
	{
		protected	int	undo_count_;
		protected	int	redo_count_;

		public UndoCommandGroup()
		{
		}

		/// <summary>
		///   名前の設定
		/// </summary>
		public void SetName( string name )
		{
			name_ = name;
		}
		
		/// <summary>
		///   名前の取得
		/// </summary>
		public virtual string Name() { return this.name_; }


		/// <summary>
		/// コマンドをプッシュする
		/// </summary>
		public virtual void Push( cmd.CommandInterface cmd )
		{
			// A new command invalidates the redo history, as in an ordinary undo stack.
			redo_stack_.Clear();
			undo_stack_.Push( cmd );
		}
		/// <summary>
		///   アンドゥスタック数
		/// </summary>
		public	int	UndoStackCount { get { return undo_stack_.Count; } }
		/// <summary>
		///   リドゥスタック数
		/// </summary>
		public	int	RedoStackCount { get { return redo_stack_.Count; } }
		
		/// <summary>
		///   最中
		/// </summary>
		public	bool	InUndoing { get { return 0 < undo_count_; } }
		public	bool	InRedoing { get { return 0 < redo_count_; } }
		public	bool	InUndoingRedoing { get { return InUndoing || InRedoing; } }

		/// <summary>
		/// 実行する
		/// </summary>
		public virtual void Run( bool is_redo )
		{
			// The group's commands have already run when pushed, so only a redo replays them.
			if( !is_redo ) { return; }	//初回実行はUndoGroupではできないので終了

			Redo();		//２回目以降はリドゥ
		}

		/// <summary>
		/// 復帰処理
		/// </summary>
		public virtual void Undo()
		{
			// The counters are raised during the loop so InUndoing and InRedoing report true while
			// the group's commands are being reversed or replayed.
			++undo_count_;
			while( 0 < undo_stack_.Count ) SingleUndo();
			--undo_count_;
		}

		/// <summary>
		/// 再実行処理
		/// </summary>
		public virtual void Redo()
		{
			++redo_count_;
			while( 0 < redo_stack_.Count ) SingleRedo();
			--redo_count_;
		}

		/// <summary>
		///   内部バッファ消去
		/// </summary>
		public virtual void ClearBuffer()
		{
			undo_stack_.Clear();
			redo_stack_.Clear();
		}


		/// <summary>
		/// アンドゥを一回処理する
		/// </summary>
		protected void SingleUndo()
		{
			// Commands move between the two stacks one at a time, so the last pushed is undone
			// first and redone last.
			var cmd = undo_stack_.Pop();
			cmd.Undo();
			redo_stack_.Push( cmd );
		}

		/// <summary>
		/// リドゥを一回処理する
		/// </summary>
		protected void SingleRedo()
		{
			var	cmd	= redo_stack_.Pop();
			cmd.Run( true );
			undo_stack_.Push( cmd );
		}


		/// <summary>
		/// 名前
		/// </summary>
		private string name_ = Resources.UndoManagerString.MultiOperation;

		/// <summary>
		/// コマンドの入ったスタック
		/// </summary>
		protected Stack< cmd.CommandInterface > undo_stack_ = new Stack< cmd.CommandInterface >();

		/// <summary>
		///   すでにアンドゥされたコマンドの入ったスタック
		/// </summary>
		protected Stack< cmd.CommandInterface > redo_stack_ = new Stack< cmd.CommandInterface >();
	}
}
