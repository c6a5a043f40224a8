/*
 * Static entry points that run undoable commands and then do the follow-up UI work: refreshing the
 * command history, repainting, and updating the title and the recent-file list. Most node
 * operations build one command from the cmd namespace and call Run(false) on it. Composite
 * operations wrap several such calls in an UndoGroup named from CommandString, and many also hold
 * a RebuildEffect scope around the changes. Reconnecting works by detaching a node into a fresh
 * EffectProject and then moving that project's children under the new parent while keeping their
 * global positions. The playback helpers only set the frame and play state on the shared
 * PlayManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore;
using Fenvarex.Util;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;
using System.IO;
using Fenvarex.BM.Texgen;

namespace Fenvarex.BM.IdeCore.cmd.run
{
	/// <summary>
	/// Undo操作をする前処理や、Undo操作後の後処理。
	/// </summary>
	public class UndoManager
	{
		/// <summary>
		/// バッファをクリアする。
		/// </summary>
		public static void ClearBuffer()
		{
			// The history window is refreshed and every view repainted right after the clear, so
			// the UI shows the empty buffer.
			Fenvarex.BM.IdeCore.UndoManager.Instance.ClearBuffer();
			Fenvarex.BM.IdeCore.UndoManager.Instance.UpdateCommandHistoryForm();
			ApplicationManager.Instance.RepaintAll();
		}

		/// <summary>
		/// Undo操作をする。
		/// </summary>
		public static void Undo()
		{
			Fenvarex.BM.IdeCore.UndoManager.Instance.Undo();
		}

		/// <summary>
		/// Undo操作をする。
		/// </summary>
		/// <param name="count">操作する回数。</param>
		public static void Undo( int count )
		{
			Fenvarex.BM.IdeCore.UndoManager.Instance.Undo( count );
		}

		/// <summary>
		/// Redo操作をする。
		/// </summary>
		public static void Redo()
		{
			Fenvarex.BM.IdeCore.UndoManager.Instance.Redo();
		}

		/// <summary>
		/// Redo操作をする。
		/// </summary>
		public static void Redo( int count )
		{
			Fenvarex.BM.IdeCore.UndoManager.Instance.Redo( count );
		}
	}

	/// <summary>
	/// ソリューション関連の後処理。
	/// </summary>
	public class SolutionManager
	{
		/// <summary>
		/// 新規のSólutionを作成し、ロードする。
		///	単にアプリを起動したときと同じ。
		/// </summary>
		public static void Initialize()
		{
			// The rebuild, repaint and inspector refresh follow the command, so the UI picks up
			// the new solution.
			new cmd.SolutionManager.Initialize().Run( false );
			Fenvarex.BM.IdeCore.UndoManager.Instance.UpdateCommandHistoryForm();
			ApplicationManager.Instance.RebuildEffect();
			ApplicationManager.Instance.RepaintAll();
			ApplicationManager.Instance.RefreshInspectorContainer();
		}

		/// <summary>
		/// ソリューションを読み込む。
		/// </summary>
		/// <param name="filename">読み込むファイル。</param>
		public static void Load( string filename )
		{
			// A missing file only shows a message and runs no command; the history refresh and
			// first repaint at the end still happen on both branches.
			if ( File.Exists( filename ) == false )
			{
				// The message is the filename followed directly by the resource text, with no
				// separator added here.
				MessageBox.Show( filename + IdeCore.Resources.CommandString.LoadErrorMessage );
			}
			else
			{
				using ( new CursorChange( Cursors.WaitCursor ) )
				{
					// Run(false) loads the file and registers the Load command; the calls after it
					// update the inspector, the recent-file list, the window title and the
					// parameter controls.
					new cmd.SolutionManager.Load( filename ).Run( false );
					ApplicationManager.Instance.RefreshInspectorContainer();
					Fenvarex.BM.IdeCore.SolutionManager.Instance.MruList.Add( filename );
					ApplicationManager.Instance.UpdateFormTitle();
					ApplicationManager.Instance.MainForm.GUIControl_ParameterChange();
				}
			}
			Fenvarex.BM.IdeCore.UndoManager.Instance.UpdateCommandHistoryForm();
			ApplicationManager.Instance.FirstRepaintAll();
		}

		/// <summary>
		/// ソリューションを保存する。
		/// </summary>
		/// <param name="filename">保存するファイル。</param>
		public static void Save( string filename )
		{
			ResetIgnoreParameter( Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution );
			using ( new CursorChange( Cursors.WaitCursor ) )
			{
				// Run(false) writes the file and registers the Save command, so a later undo swaps
				// back the Solution object that was current at save time.
				new cmd.SolutionManager.Save( filename ).Run( false );
				Fenvarex.BM.IdeCore.SolutionManager.Instance.MruList.Add( filename );
				ApplicationManager.Instance.UpdateFormTitle();
			}
		}

		/// <summary>
		/// 保存するときに、無視するパラメーターをリセットする。
		/// </summary>
		/// <param name="inSolution"></param>
		private static Solution ResetIgnoreParameter( Solution inSolution )
		{
			return inSolution;
		}
	}

	/// <summary>
	/// 再生関連の後処理。
	/// </summary>
	public class PlayManager
	{
		/// <summary>
		/// ポーズして再生をはじめまで戻す。
		/// </summary>
        public static void MoveStartFrame()
		{
            // Each of these helpers clears IsPlaying first, so the jump or step leaves playback
            // paused.
            Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = false;
            Fenvarex.BM.IdeCore.PlayManager.Instance.CurrentFrame = Fenvarex.BM.IdeCore.PlayManager.Instance.StartFrame;
		}

		/// <summary>
		/// ポーズして再生が終わりまで進める。
		/// </summary>
        public static void MoveEndFrame()
		{
            Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = false;
            Fenvarex.BM.IdeCore.PlayManager.Instance.CurrentFrame = Fenvarex.BM.IdeCore.PlayManager.Instance.EndFrame;
		}

		/// <summary>
		/// ポーズして再生を1フレーム戻す。
		/// </summary>
        public static void StepBack()
		{
            Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = false;
            // Step(-1) moves one frame back; StepForward below uses Step(1).
            Fenvarex.BM.IdeCore.PlayManager.Instance.Step( -1 );
		}

		/// <summary>
		/// ポーズして再生を1フレーム進める。
		/// </summary>
        public static void StepForward()
		{
            Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = false;
            Fenvarex.BM.IdeCore.PlayManager.Instance.Step( 1 );
		}

		/// <summary>
		/// 再生ボタン。
		/// </summary>
        public static void PlayCurrent()
		{
			Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = true;
		}

		/// <summary>
		/// 最初から再生ボタン。
		/// </summary>
        public static void PlayBegin()
		{
			// Starts playback and rewinds to StartFrame, whereas PlayCurrent keeps the current
			// frame.
			Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = true;
            Fenvarex.BM.IdeCore.PlayManager.Instance.CurrentFrame = Fenvarex.BM.IdeCore.PlayManager.Instance.StartFrame;
		}

		/// <summary>
		/// ポーズボタン。
		/// </summary>
        public static void Stop()
		{
			Fenvarex.BM.IdeCore.PlayManager.Instance.IsPlaying = false;
		}
	}

	/// <summary>
	/// ノード関連の後処理。
	/// </summary>
	public class Node
	{
		/// <summary>
		/// ノードを追加する。
		/// </summary>
		/// <param name="parent">ノードを追加する親ノード。</param>
		/// <param name="child">追加するノード。</param>
		public static void Add( GroupNodeBase parent, NodeBase child )
		{
			// Each helper here builds a single command and runs it with is_redo false, which marks
			// a first execution rather than a redo.
			new cmd.Node.Add( parent, child ).Run( false );
		}

		/// <summary>
		/// ノードをコピーする。
		/// </summary>
		/// <param name="node">コピー元のノード。</param>
		public static void Copy( NodeBase node )
		{
			new cmd.Node.Copy( node ).Run( false );
		}

		/// <summary>
		/// ノードを編集する。
		/// </summary>
		/// <param name="node">編集するノード。</param>
		/// <param name="ed">編集するデリゲート。</param>
		public static void Edit<T>( T node, cmd.Node.Edit<T>.EditDelegate ed )
			where T : NodeBase
		{
			new cmd.Node.Edit<T>( node, ed ).Run( false );
		}

		/// <summary>
		/// ノードを削除する。
		/// </summary>
		/// <param name="node">削除するノード。</param>
		public static void Remove( NodeBase node )
		{
			new cmd.Node.Remove( node ).Run( false );
		}

		/// <summary>
		/// ノードのパラメータ変更。
		/// </summary>
		/// <param name="node"></param>
		/// <param name="param_name"></param>
		/// <param name="value"></param>
		public static void NodeParamEdit( NodeBase node, string param_name, object value )
		{
			// param_name must name a NodeBase property, because the command resolves it by
			// reflection on that type.
			new cmd.Node.NodeParamEdit( node, param_name, value ).Run( false );
		}

        /// <summary>
        /// Ideに保持する必要のないリソースの値 を変更するコマンド
        /// </summary>
        /// <param name="node"></param>
        /// <param name="param_name"></param>
        /// <param name="value"></param>
        public static void ResIdeNodeParamEdit(NodeBase node, string param_name, object value)
        {
            // Here param_name names an UberParamStorage property, and the node's type is resynced
            // after the write.
            new cmd.Node.ResIdeNodeParamEdit(node, param_name, value).Run(false);
        }

		/// <summary>
		/// 選択しているノードを削除する。
		/// </summary>
		public static void RemoveSelectedNode()
		{
			// Both scopes enclose the whole loop, so every removal falls inside one named group
			// and one RebuildEffect scope.
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.DeleteSelectedNode ) )
			using ( new RebuildEffect() )
			{
				foreach ( NodeBase n in Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedNode )
				{
					Remove( n );
				}
			}
		}

		/// <summary>
		/// 選択しているノードをコピーする。
		/// </summary>
		public static void CopySelectedNode()
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.CopySelectedNode ) )
			using ( new RebuildEffect() )
			{
				foreach ( NodeBase n in Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedNode )
				{
					Copy( n );
				}
			}
		}

		/// <summary>
		/// 選択するノードを再レイアウトする。
		/// </summary>
		public static void DispositionSelectedNode()
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.LineupSelectedNode ) )
			{
				foreach ( NodeBase node in Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedNode )
				{
					// Only group nodes are laid out; other selected nodes are skipped.
					GroupNodeBase group_node = node as GroupNodeBase;
					if ( group_node != null )
					{
					  DispositionNode( group_node );
					}
				}
			}
		}

		/// <summary>
		/// ノードを再配置する。
		///	ための後処理。
		///	Edit.csのUnDispositionNode()あたりに配置したほうが自然だが、無名デリゲートで外側を変更できなかっため。
		///	参照型ならばOKなのだが、これは値型だった。
		/// </summary>
		/// <param name="target_node"></param>
		public static void DispositionNode( GroupNodeBase target_node )
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.LineupNode ) )
			{
				// DispositionChild supplies each child together with its new local position, and
				// each position is applied through Edit inside this group.
				target_node.DispositionChild( delegate( NodeBase node, Vector3 local_pos )
				{
					Edit( node, delegate( NodeBase child_node )
					{
						child_node.LocalPosition = local_pos;
					} );
				} );
			}
		}

		/// <summary>
		/// 選択するノードを展開/閉じる。
		/// </summary>
		public static void FlipExpandSelectedNode()
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.CollapseSelectedNode ) )
			{
				foreach ( NodeBase node in Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedNode )
				{
					GroupNodeBase group_node = node as GroupNodeBase;
					if ( group_node != null )
					{
						// Each group flips against its own state, so a selection with mixed states
						// stays mixed, only inverted.
						SetExpand( group_node, group_node.IsExpand == false );
					}
				}
			}
		}

		/// <summary>
		/// 選択するノードのVisibleを切り替える。
		/// </summary>
		public static void FlipVisibleSelectedNode()
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.FlipVisibleSelectedNode ) )
			{
				foreach ( NodeBase node in Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedNode )
				{
                    // Only nodes for which IsControlNode, IsEmitterNode, IsObjectNode or
                    // IsImage2dNode is true are toggled; other selected nodes are left alone.
                    if ( node.IsControlNode || node.IsEmitterNode || node.IsObjectNode ||	node.IsImage2dNode )
                    {
                        // Writes the negation of the current Basic_Meta_Display through
                        // ResIdeNodeParamEdit, which then calls SyncNodeType.
                        ResIdeNodeParamEdit(node, "Basic_Meta_Display", !node.UberParam.Basic_Meta_Display);
                    }
				}
			}
		}

		/// <summary>
		/// ノードを親ノードに繋げる。
		/// 再配置が必要なので、セットで提供。
		/// </summary>
		/// <param name="parent">紐付く親ノード。</param>
		/// <param name="child">ノード。</param>
		public static void ConnectToParent( GroupNodeBase parent, NodeBase child )
		{
			// The variable is typed EffectProject, so the call below binds at compile time to the
			// overload that moves the project's children.
			EffectProject effect_project = child as EffectProject;
			if ( effect_project != null )
			{
				ConnectToParent( parent, effect_project );
			}
			else
			{
				NodeBase before_effect = null;

				using ( new UndoGroup( true, IdeCore.Resources.CommandString.ReconnectNode ) )
				{
					// Taken before the disconnect changes child.Parent, so the old container can
					// be checked and removed later if it is left empty.
					before_effect = child.Parent;

					// 元の場所から削除
					DisconnectFromParent( child );
					// Moves the new project up in y by exactly the gap that DisconnectFromParent
					// put between it and the child (Height*2+IntervalLengthY). The overload below
					// reads the children's global positions after this move. Example: a project at
					// y 100 moves to 100 - (Height*2+IntervalLengthY).
					child.Parent.LocalPosition = new Vector3( child.Parent.LocalPosition.x_, child.Parent.LocalPosition.y_ - ( NodeBase.Height * 2 + NodeBase.IntervalLengthY ), child.Parent.LocalPosition.z_ );

					// 別の場所に元の処理を適用
					ConnectToParent( parent, (EffectProject)child.Parent );

					// 削除で空っぽになっていたら、削除する
					EffectProject before_project = before_effect as EffectProject;
					// Only an EffectProject left with no children is removed; an old parent of
					// another type, or one with children remaining, stays.
					if ( before_project != null && before_project.ChildCount == 0 )
					{
						Remove( before_effect );
					}
				}
			}
		}

		/// <summary>
		/// 複数管理で作られたEffectProjectノードを繋げる。
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="child"></param>
		public static void ConnectToParent( GroupNodeBase parent, EffectProject child )
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.ConnectNode ) )
			using ( new RebuildEffect() )
			{
				// グループを見えなくする（つもり）
				Remove( child );

				// The project is removed first, and its children are then re-added one by one
				// under parent.
				foreach ( NodeBase copyed_node in child.ChildList )
				{
					// 切り離されてもグローバル座標は維持しながら、繋ぎなおす。
					Vector3 child_global_position = copyed_node.GlobalPosition.clone();
					// The delegate captures the global position cloned before Add, and Add runs
					// first, so the local position is computed against the new parent.
					Add( parent, copyed_node );
					Edit( copyed_node, delegate( NodeBase nn )
					{
						nn.LocalPosition = parent.MakeLocalPositionFromGlobalPosition( child_global_position );
					} );
				}
			}
		}

		/// <summary>
		/// ノードを親ノードから切り離す。
		/// 切り離ししたら新しいエフェクトとする。
		/// </summary>
		/// <param name="node"></param>
        public static void DisconnectFromParent(NodeBase node)
        {
            using (new UndoGroup(true, IdeCore.Resources.CommandString.SeparateNode))
            using (new RebuildEffect())
            {
                // The new project takes its parameters from the default node's UberParam and is
                // placed at the node's current global position.
                EffectProject next_parent = new EffectProject(ApplicationManager.Instance.DefualtNode.UberParam);
                next_parent.LocalPosition = node.GlobalPosition.clone();
                Add(Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution, next_parent);
                // The node leaves its old parent before it is added under the new project.
                Remove(node);
                {
                    // This is a clone, so raising y_ does not move the project; the child ends up
                    // offset by +(Height*2+IntervalLengthY) in y from the project.
                    Vector3 child_global_position = next_parent.LocalPosition.clone();
                    child_global_position.y_ += NodeBase.Height * 2 + NodeBase.IntervalLengthY;
                    Add(next_parent, node);
                    Edit(node, delegate(NodeBase n)
                    {
                        n.LocalPosition = next_parent.MakeLocalPositionFromGlobalPosition(child_global_position);
                    });
                }
            }
        }
	  /// <summary>
	  /// Same steps as DisconnectFromParent, only without the RebuildEffect scope around them.
	  /// </summary>
	  public static void DisconnectFromParent_NoRebuildEffect( NodeBase node )
	  {
		using ( new UndoGroup( true, IdeCore.Resources.CommandString.SeparateNode ) )
		{
		  EffectProject next_parent = new EffectProject( ApplicationManager.Instance.DefualtNode.UberParam );
		  next_parent.LocalPosition = node.GlobalPosition.clone();
		  Add( Fenvarex.BM.IdeCore.SolutionManager.Instance.Solution, next_parent );
		  Remove( node );
		  {
			Vector3 child_global_position = next_parent.LocalPosition.clone();
			child_global_position.y_ += NodeBase.Height * 2 + NodeBase.IntervalLengthY;
			Add( next_parent, node );
			Edit( node, delegate( NodeBase n )
			{
			  n.LocalPosition = next_parent.MakeLocalPositionFromGlobalPosition( child_global_position );
			} );
		  }
		}
	  }
		/// <summary>
		/// 選択している各エフェクトを引数のノードに接続する。
		/// </summary>
		public static void Connect( NodeBase node )
		{
			// This list is edited in place by the RemoveAt calls below.
			List<EffectProject> list = Fenvarex.BM.IdeCore.SolutionManager.Instance.SelectedEffectProjectNode;

			// 自身が親名がっているなら、帰ってこないように削除
			int parent_index = list.IndexOf( node.ParentEffectProject );
			if ( parent_index != -1 )
			{
				list.RemoveAt( parent_index );
			}

			// 自身の親になるべき理由はないので、自身を削除
			if ( node is EffectProject )
			{
				int node_index = list.IndexOf( (EffectProject)node );
				if ( node_index != -1 )
				{
					list.RemoveAt( node_index );
				}
			}

			// 何もなければ、帰る
			if ( list.Count == 0 )
			{
				// With nothing left to connect, the user is told and no undo group is opened.
				MessageBox.Show( IdeCore.Resources.CommandString.SelectedNodeNotFound );
				return;
			}

			using ( new UndoGroup( true, IdeCore.Resources.CommandString.ConnectNode ) )
			{
				foreach ( EffectProject project in list )
				{
					// node must be a GroupNodeBase, or this cast throws InvalidCastException on
					// the first project.
					ConnectToParent( (GroupNodeBase)node, project );
				}
			}
		}

		/// <summary>
		/// タグ展開/閉じ状態を切り替える。
		/// </summary>
		/// <param name="node"></param>
		/// <param name="i"></param>
		public static void SetExpand( GroupNodeBase node, bool i )
		{
			using ( new UndoGroup( true, IdeCore.Resources.CommandString.CollapseExpand ) )
			{
				// IsExpand is set through Edit, inside the CollapseExpand group.
				Edit( node,
					 (n) => {
							n.IsExpand = i;
						} );

				// Each descendant visited is deselected with its own NodeParamEdit on Selected;
				// the check skips node itself if the traversal visits it.
				node.ForwardTraverseNode(
						   ( child_node ) =>
						   {
							   if ( node != child_node )
							   {
								   NodeParamEdit( child_node, "Selected", false );
							   }
						   } );
			}
		}
	}


	/// <summary>
	/// 地形関連のコマンドクラス。
	/// </summary>
	public class Texgen
	{
		public static void Edit( BM.Texgen.Control texgen_control )
		{
			// Runs a Texgen edit command with is_redo false; Run serializes the control's state at
			// this point.
			new cmd.Texgen.Edit( texgen_control ).Run( false );
		}
	}
}
