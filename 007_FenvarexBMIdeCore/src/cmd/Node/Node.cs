/*
 * Undoable commands that change one named property of a node through reflection, either on the
 * node itself or on its UberParam storage. Each constructor resolves the property and keeps a
 * DeepCopyClone snapshot of its current value. Run(false) applies the new value and registers the
 * command with UndoManager, while Undo and Run(true) both swap the live value with the stored
 * snapshot. The second command also calls SyncNodeType after every write. Each command reports its
 * add, undo and redo to its own DirtyFlagControl.
 */
using Fenvarex.BM.IDEParam;
using Fenvarex.Util;
using System.Reflection;

namespace Fenvarex.BM.IdeCore.cmd.Node
{
	/// <summary>
	/// ノードのパラメーター変更。
	///	執行時に必要な実行結果パラメーター型変更は使わない。
	///	シリアライズされないためにundoしたら破壊されるし、面倒だし怖い。
	/// </summary>
	public class NodeParamEdit : CommandInterface
	{
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();
		public string Name() { return IdeCore.Resources.CommandString.EditNodeParameter; }

		private NodeBase node_;
		/// <summary>
		/// Holds the value to restore next: the value from before the edit until the first undo,
		/// then the edited value, and so on, because every undo or redo swaps it with the live one.
		/// </summary>
		private object old_;
		/// <summary>
		/// Read only by the first Run(false); a redo takes its value from old_ instead.
		/// </summary>
		private object value_;
		private PropertyInfo prop_info_;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="node">編集するノード。</param>
		/// <param name="param_name">編集するパラメーター名。</param>
		/// <param name="value">編集する値。</param>
		public NodeParamEdit( NodeBase node, string param_name, object value )
		{
			node_ = node;
			value_ = value;
			// Resolved once against NodeBase, so param_name must name a NodeBase property.
			prop_info_ = DotNet.Instance.GetProperty<NodeBase>( param_name );

			// Snapshot taken before Run applies value_. Example: a property at 3 edited to 5 gives
			// old_ = 3; Undo writes 3 and keeps 5 in old_; redo writes 5 and keeps 3 again.
			old_ = Fenvarex.Util.Copy.DeepCopyClone<object>( prop_info_.GetValue( node_, null ) );
		}

		/// <summary>
		/// 実行する。
		/// </summary>
		/// <param name="is_redo">切り戻しなら正しい値。</param>
		public void Run( bool is_redo )
		{
            if (!is_redo)
            {
                dirty_flag_control_.OnAdd(true);
            }
            else
            {
                dirty_flag_control_.OnRedo();
            }
			if ( is_redo == false )
			{
                prop_info_.SetValue(node_, value_, null);
                UndoManager.Instance.Add(this);
			}
			else
			{
				// The current value is snapshotted before it is overwritten, so the next Undo can
				// put it back.
				object tmp = Fenvarex.Util.Copy.DeepCopyClone<object>( prop_info_.GetValue( node_, null ) );
                prop_info_.SetValue(node_, old_, null);
				old_ = tmp;
			}
		}

		/// <summary>
		/// 切り戻す。
		/// </summary>
		public void Undo()
		{
            dirty_flag_control_.OnUndo();
            object tmp = Fenvarex.Util.Copy.DeepCopyClone<object>(prop_info_.GetValue(node_, null));
            prop_info_.SetValue(node_, old_, null);
			old_ = tmp;
		}
	}

    /// <summary>
    /// Ideに保持する必要のないリソースの値 を変更するコマンド
    /// </summary>
    public class ResIdeNodeParamEdit : CommandInterface
    {
        private DirtyFlagControl dirty_flag_control_ = new DirtyFlagControl();
        public string Name() { return IdeCore.Resources.CommandString.EditNodeParameter; }

        private NodeBase node_;
        private object old_;
        private object value_;
        private PropertyInfo prop_info_;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="node">編集するノード。</param>
        /// <param name="param_name">編集するパラメーター名。</param>
        /// <param name="value">編集する値。</param>
        public ResIdeNodeParamEdit(NodeBase node, string param_name, object value)
        {
            node_ = node;
            value_ = value;
            // Looked up on UberParamStorage, so param_name names an UberParam property rather than
            // a NodeBase one.
            prop_info_ = DotNet.Instance.GetProperty<UberParamStorage>(param_name);

            old_ = Fenvarex.Util.Copy.DeepCopyClone<object>(prop_info_.GetValue(node_.UberParam, null));
        }

        /// <summary>
        /// 実行する。
        /// </summary>
        /// <param name="is_redo">切り戻しなら正しい値。</param>
        public void Run(bool is_redo)
        {
            if (!is_redo)
            {
                dirty_flag_control_.OnAdd(true);
            }
            else
            {
                dirty_flag_control_.OnRedo();
            }
            if (is_redo == false)
            {
                prop_info_.SetValue(node_.UberParam, value_, null);
                // SyncNodeType follows every write to UberParam, here and in redo and Undo.
                node_.SyncNodeType();
                UndoManager.Instance.Add(this);
            }
            else
            {
                object tmp = Fenvarex.Util.Copy.DeepCopyClone<object>(prop_info_.GetValue(node_.UberParam, null));
                prop_info_.SetValue(node_.UberParam, old_, null);
                node_.SyncNodeType();
                old_ = tmp;
            }
        }

        /// <summary>
        /// 切り戻す。
        /// </summary>
        public void Undo()
        {
            dirty_flag_control_.OnUndo();
            object tmp = Fenvarex.Util.Copy.DeepCopyClone<object>(prop_info_.GetValue(node_.UberParam, null));
            prop_info_.SetValue(node_.UberParam, old_, null);
            node_.SyncNodeType();
            old_ = tmp;
        }
    }
}
