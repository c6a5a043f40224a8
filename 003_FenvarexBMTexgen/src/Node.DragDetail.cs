/*
 * Describes which part of a node the cursor is over (DragState with a DragKind) and wraps it with
 * the originating node in DragDetail, which the drag calls pass around; a Node keeps the wrapper
 * in dragging_detail_ from Dragging until DragEnd.
 */
using System;
using System.Windows.Forms;
using Fenvarex.BM.Texgen.Resources;
using Fenvarex.BM.Texgen.Properties;

namespace Fenvarex.BM.Texgen
{
	public partial class Node : DragableInterface
	{
		// 現在カーソルがあるオブジェクト部位を表して、ドラック可能かなどを得る
		public class DragState
		{
			public DragKind DragKind { get; set; }
			public int JackIndex { get; set; }
			/// <summary>
			/// Only Header, InputJack and OutputJack start a drag; Body and No do not.
			/// </summary>
			public bool IsDraggable { get { return DragKind == DragKind.Header ||   DragKind == DragKind.InputJack ||  DragKind == DragKind.OutputJack; } }
			public bool IsConnection { get { return DragKind == DragKind.InputJack || DragKind == DragKind.OutputJack; } }
			public bool IsMove { get { return DragKind == DragKind.Header; } }
		}

		public enum DragKind
		{
			No,
			Header,
			Body,
			InputJack,
			OutputJack,
		}

		public class DragDetail : DragDetailBase
		{
			// 子コンポーネントからアクセスできるように拡張情報として提供する
			public DragDetail(DragState ds, Node base_node)
			{
				DragState = ds;
				BaseNode = base_node;
			}
			
			public DragState DragState { get; set; }
			public Node BaseNode { get; set; }
		}

		[NonSerialized()]
		private DragDetail dragging_detail_;
	}	// Class Node
}	// Namespace
