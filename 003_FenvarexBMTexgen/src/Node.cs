/*
 * Represents one node of an image-composition graph: an element that produces the image, a
 * fixed-size array of input nodes indexed by jack, and a list of downstream nodes used to spread
 * the dirty flag. ConnectIn links both directions, rolls back a link that would form a loop, and
 * marks this node and everything downstream dirty. Generate runs inputs depth-first before its own
 * element. Dragging hit-tests a point into a DragState, tracks the cursor, then hands the drop to
 * the parent CompositionGraph, while saving flattens inputs to Id strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Fenvarex.BM.Texgen.Resources;
using Fenvarex.BM.Texgen.Properties;


namespace Fenvarex.BM.Texgen
{
	[Serializable()]
	public partial class Node : DragableInterface
	{
		/// <summary>
		/// One slot per element input, indexed by jack number; null means the jack is unconnected.
		/// The length comes from Element.MaxInputCount.
		/// </summary>
		private Node[] in_array_;
		/// <summary>
		/// Nodes that use this node as an input; read only to spread IsDirty downstream.
		/// </summary>
		private List<Node> out_list_ = new List<Node>();
		private int ViewX_;
		private int ViewY_;

		[XmlAttribute()]
		public int ViewX
		{
			get { return ViewX_; }
			// Never stored below 4; setting -10 stores 4.
			set { ViewX_ = System.Math.Max(4, value); }
		}

		[XmlAttribute()]
		public int ViewY
		{
			get { return ViewY_; }
			// Never below 28. At 28, tags from DrawTag land at y 16 for offset 0 and y 4 for
			// offset 1.
			set { ViewY_ = System.Math.Max(28, value); }
		}

		public int ViewW { get { return 96; } }
		/// <summary>
		/// Header plus a square thumbnail: 16 + 96 = 112.
		/// </summary>
		public int ViewH { get { return HeaderHeight + ViewW; } }

		public static int ThumbnailW { get { return 96; } }
		public static int ThumbnailH { get { return 96; } }

		[XmlIgnore()]
		public Image Image { get { return Element.Image; } }
		
		[XmlIgnore()]
		public CompositionGraph Parent { get; set; }
		public ElementBase Element { get; set; }

		[XmlAttribute()]
		public string Id { get; set; }
		
		[XmlAttribute()]
		public bool IsSelected { get; set; }

		
		// 描画定数
		static int HeaderHeight { get { return 16; } }
		static int RowHeight { get { return 16; } }
		static int JackRadius { get { return 5; } }

		static int JackDrawSize { get { return JackRadius * 2 + 1; } }
		/// <summary>
		/// Integer division gives 5 / 2 = 2, so a jack's hit box reaches 2 px past its 11 px drawn
		/// circle on each side.
		/// </summary>
		static int JackHitSize { get { return (JackRadius / 2); } }


		private bool IsDirty_ = true;

		// ドラッグ系情報
		private Point grag_begin_pos_ = new Point();

		// コンストラクタが呼ばれないことがあるのでデフォルト値側を使用している
		private Point grag_begin_view_offset_pos_ = new Point();
		private Point grag_pos_ = new Point();
		/// <summary>
		/// Top-left of the jack where a jack drag began; set only by BeginDrag, and only for jack
		/// drags.
		/// </summary>
		private Point grag_begin_jack_pos_;


		// コンストラクタ
		public Node()
		{
		}

		public Node(ElementBase manufacturer_element)
		{
			Element = manufacturer_element;
			Element.Initialize(this);
			// Sized after the element is attached because the length is read from
			// Element.MaxInputCount.
			in_array_ = new Node[Element.MaxInputCount];
		}


		#region Graph Control
		// 循環しているか
		bool CircuitionCheck(Node target)
		{
			// Depth-first walk back through inputs; true if target is reached along any chain.
			// Example: B already takes A as input and A now takes B, so A's walk reaches B and
			// finds A there.
			foreach (Node node in in_array_) {
				if (node != null) {
					if (object.ReferenceEquals(node, target)) {
						return true;
					}
					else {
						if (node.CircuitionCheck(target)) {
							return true;
						}
					}
				}
			}

			return false;
		}

		// 自分自身がターゲットに含まれているかチェック
		public bool IsCircuition()
		{
			return CircuitionCheck(this);
		}

		// ノードを接続する
		public void ConnectIn(int index, Node node)
		{
			// The new input is written first and tested afterwards; on a loop the old input and
			// its output link are put back.
			if (object.ReferenceEquals(in_array_[index], node) == false) {
				Node old = in_array_[index];
				in_array_[index] = node;
				node.ConnectOut(this);
				if (IsCircuition()) {
					MessageBox.Show(Resources.String.NotConnectMessage);
					node.DisconnectOut(this);
					in_array_[index] = old;
					if (old != null) {
						old.ConnectOut(this);
					}
				}
			}
			else {
				// Passing the node already in this slot disconnects it instead, so repeating a
				// connection toggles it off.
				DisconnectIn(node); 
			}
			
			// Reached on every path, including a rejected connection.
			SetDirty();
		}

		// ノードを切断する
		public void DisconnectIn(Node node)
		{
			int index = 0;
			// Clears every slot that holds node, not just the first.
			foreach (Node n in in_array_) {
				if (object.ReferenceEquals(n, node)) {
					in_array_[index] = null;
				}
				++index;
			}
			node.DisconnectOut(this);
			SetDirty();
		}

		void ConnectOut(Node node)
		{
			out_list_.Add(node);
		}

		void DisconnectOut(Node node)
		{
			out_list_.Remove(node);
		}

		/// <summary>
		/// 入力ノードを生成してから自身を実行する
		/// </summary>
		public bool Generate(Image dst)
		{
			// 必要なエレメントを更新する
			bool is_another_updated = false;
			// Inputs are generated first, each into a new Image built from dst rather than dst
			// itself; any input reporting an update is remembered for the element.
			foreach (Node n in in_array_)
			{
				if (n != null &&
					// サイズが異なると扱いが困るので複製を渡す
					n.Generate(new Image(dst))) {
					is_another_updated = true;
				}
			}
			
			// 更新に成功していたらファイルを出力
			bool is_updated = Element.Execute(dst, in_array_, is_another_updated);
			// The element's result is also returned, so the calling node receives it as one of its
			// is_another_updated inputs.
			if (is_updated) {
				WriteOutputFile(true);
			}
			return is_updated;
		}

		public void WriteOutputFile(bool is_force)
		{
			Element.WriteOutputFile(is_force);
		}


		[XmlIgnore()]
		public bool IsDirty 
		{
			get { return IsDirty_; }
			// Setting true recurses through out_list_, so every node downstream turns dirty;
			// setting false touches only this node. ConnectIn's loop check is what keeps this
			// recursion finite.
			set
			{
				IsDirty_ = value;
				if (value) {
					foreach (Node node in out_list_) {
						node.IsDirty = value;
					}
				}
			}
		}
		public void SetDirty() { IsDirty = true; }
		#endregion  // Graph Control


		#region Drawing
		static Pen connecting_pen = new Pen(Color.Yellow, 3);
		static Pen connected_pen = new Pen(Color.Orange, 3);
		static Brush body_brush = new SolidBrush(Color.FromArgb(0xFF, 0xB0, 0xB0, 0xB0));
		static Brush preview_back_brush = new SolidBrush(Color.FromArgb(0x80, 0x00, 0x00, 0x00));

		public void Draw(Graphics g, Font font, int layer)
		{
			// Layer 0 draws the pending drag line, 1 the header, thumbnail and jacks, 2 lines to
			// connected inputs; 3 and any other value draw nothing.
			switch (layer) {
				default:
					break;
				
				case 0: // 接続線だけ裏に先に書く
					{
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						// Only the node that owns the drag, and only for a jack drag, draws the
						// pending line.
						if (dragging_detail_ != null &&
							object.ReferenceEquals(dragging_detail_.BaseNode, this) &&
							dragging_detail_.DragState.IsConnection) {
							// Jack positions are top-left corners; adding JackRadius moves to the
							// jack's centre.
							Point offset = new Point(grag_begin_jack_pos_.X + JackRadius, grag_begin_jack_pos_.Y + JackRadius);
							// The curve always runs from the output end to the input end: an
							// input-jack drag treats the cursor as the output end, an output-jack
							// drag treats it as the input end.
							DrawConnectionLine
							(
								g,
								dragging_detail_.DragState.DragKind == DragKind.InputJack ? grag_pos_ : offset,
								dragging_detail_.DragState.DragKind == DragKind.InputJack ? offset : grag_pos_,
								new Point(),
								connecting_pen
							);
						}
					}
					break;
					
				
				case 1: // オブジェクトの本体の描画
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					g.FillRectangle(Element.HeaderBrush, ViewX, ViewY, ViewW, HeaderHeight);
					g.DrawString(Element.HeaderCaption, font, Brushes.Black, ViewX + 3, ViewY + 4);
					g.DrawString(Element.HeaderCaption, font, Brushes.White, ViewX + 2, ViewY + 3);
					g.DrawRectangle(IsSelected?Pens.White:Pens.Black, ViewX, ViewY, ViewW, HeaderHeight);

					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
					g.DrawImage(Image.Thumbnail, ViewX, ViewY + HeaderHeight, ViewW, ViewW);
					g.DrawRectangle(IsSelected?Pens.White:Pens.Black, ViewX, ViewY + HeaderHeight, ViewW, ViewW);


					// 接続端子を描画
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					using(Brush white = new SolidBrush(Color.White)) {
						// One jack per input slot, stacked RowHeight apart, plus a single output
						// jack level with input 0.
						for (int index = 0; index != Element.MaxInputCount; ++index) {
							Point pos = InputJackPosition(index);
							g.FillEllipse(white, pos.X, pos.Y, JackDrawSize, JackDrawSize);
							g.DrawEllipse(Pens.Black, pos.X, pos.Y, JackDrawSize, JackDrawSize);
						}
						{
							Point opos = OutputJackPosition();
							g.FillEllipse(white, opos.X, opos.Y, JackDrawSize, JackDrawSize);
							g.DrawEllipse(Pens.Black, opos.X, opos.Y, JackDrawSize, JackDrawSize);
						}
					}
					break;

				case 2: // 接続線の描画
					{
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						int index = 0;
						// Each edge is drawn by the receiving node, from the source's output jack
						// to the matching input jack, shifted by JackRadius so it runs between
						// centres.
						foreach (Node n in in_array_) {
							if (n != null) {
								DrawConnectionLine(g, n.OutputJackPosition(), InputJackPosition(index), new Point(JackRadius, JackRadius), connected_pen);
							}
							++index;
						}
					}
					break;

				case 3: // 編集中タグの描画
					break;
			}
		}

		/// <summary>
		/// ドラッグ中の表示、または、接続済みの接続線の描画
		/// </summary>
		void DrawConnectionLine(Graphics g, Point p0, Point p1, Point offset, Pen pen)
		{
			// Control points stretch horizontally by the X gap capped at 64: X 100 to 300 gives
			// 64, X 100 to 130 gives 30. The curve leaves p0 heading right and enters p1 from the
			// left.
			int dist = System.Math.Min(System.Math.Abs(p0.X - p1.X), 64);
			g.DrawBezier(pen,
						 p0.X + offset.X,       p0.Y + offset.Y,
						 p0.X + offset.X + dist, p0.Y + offset.Y,
						 p1.X + offset.X - dist, p1.Y + offset.Y,
						 p1.X + offset.X,        p1.Y + offset.Y
			);
		}

		/// <summary>
		/// 処理中や、プレビュー中の表示プロパティの描画
		/// </summary>
		void DrawTag(Graphics g, Font font, int offset, string s, Brush front)
		{
			// Tags stack upward 12 px apart: ViewY 100 puts offset 0 at y 88 and offset 1 at y 76;
			// the black copy 1 px down-right acts as a shadow.
			int y = ViewY - 12 - offset * 12;
			g.DrawString(s, font, Brushes.Black, ViewX + 1, y + 1);
			g.DrawString(s, font, front, ViewX, y);
		}

		/// <summary>
		/// 編集中表示
		/// </summary>
		public void DrawEditing(Graphics g, Font font, int offset)
		{
			DrawTag(g, font, offset, Resources.String.Editing, Brushes.Yellow);
		}

		/// <summary>
		/// プレビュー中表示
		/// </summary>
		public void DrawPreview(Graphics g, Font font, int offset)
		{
			DrawTag(g, font, offset, Resources.String.Preview, Brushes.Lime);
		}
		#endregion // Drawing


		#region DragControlRegion
		/// <summary>
		/// nodeが含まれているか
		/// </summary>
		public bool IsIn(int x, int y)
		{
			// Half-open box ViewW wide and ViewH tall: x runs from ViewX up to ViewX + 95.
			return x >= ViewX && x < ViewX + ViewW && y >= ViewY && y < ViewY + ViewH;
		}


		/// <summary>
		/// 今のドラッグの状態で接続できるかの判定
		/// 入出力が次のケースのみTrue
		/// 入力    出力
		/// OutputJack - InputJack
		/// InputJack - OutputJack
		/// </summary>
		public static bool CanConnect(DragState ds0, DragState ds1)
		{
			// 入力と出力がそれぞれ揃っている
			return ((ds0.DragKind == DragKind.InputJack && ds1.DragKind == DragKind.OutputJack) ||
			        (ds0.DragKind == DragKind.OutputJack && ds1.DragKind == DragKind.InputJack));
		}

		public Point InputJackPosition(int index)
		{
			// Example: ViewX 10, ViewY 40 gives input 0 at (11, 60) and input 1 at (11, 76), since
			// 16 / 4 = 4.
			return new Point(ViewX + 1, ViewY + HeaderHeight + (HeaderHeight / 4) + index * RowHeight);
		}

		public Point OutputJackPosition()
		{
			// X is ViewX + 96 - 11 - 1 = ViewX + 84.
			return new Point(ViewX + ViewW - JackDrawSize - 1, InputJackPosition(0).Y);
		}


		/// <summary>
		/// ドラッグ中の状態を得る
		/// どのオブジェクトのどのポートかだけ。
		/// 対象が見つからなければ DragKind = DragKind.No で返す。
		/// </summary>
		public DragState DragStateFromPos(int x, int y)
		{
			DragState ds = new DragState();
			
			// Checks run input jacks, output jack, header, body, so a jack overlapping the header
			// wins. Hit margins outside the node box never count: x = ViewX - 1 is inside input
			// 0's margin but fails IsIn.
			if (IsIn(x, y)) {
				// 入力端子
				for (int index = 0; index != Element.MaxInputCount; ++index) {
					Point p = InputJackPosition(index);
					if (x >= p.X - JackHitSize && x < p.X + JackDrawSize + JackHitSize &&
						y >= p.Y - JackHitSize && y < p.Y + JackDrawSize + JackHitSize) {
						ds.DragKind = DragKind.InputJack;
						ds.JackIndex = index;
						return ds;
					}
				}

				// 出力端子
				{
					Point p = OutputJackPosition();
					if (x >= p.X - JackHitSize && x < p.X + JackDrawSize + JackHitSize &&
						y >= p.Y - JackHitSize && y < p.Y + JackDrawSize + JackHitSize) {
						ds.DragKind = DragKind.OutputJack;
						return ds;
					}
				}

				// アイコンスペース
				if (y <= ViewY + HeaderHeight) {
					// The test is <=, so the row at ViewY + 16 still counts as header.
					ds.DragKind = DragKind.Header;
					return ds;
				}

				// 本体
				ds.DragKind = DragKind.Body;
				return ds;
			}
			
			// ヒットしない場合は No を返す
			ds.DragKind = DragKind.No;
			return ds;
		}


		/// <summary>
		/// ドラッグ開始・監督者(CompositionGraph)にまず通知する
		/// </summary>
		public void BeginDrag(int x, int y)
		{
			// The parent is notified before any drag state changes.
			Parent.FirePropertyChangingEvent();

			grag_begin_pos_.X = x;
			grag_begin_pos_.Y = y;
			// Keeps the grab point under the cursor: grabbing (50, 40) on a node at (30, 30)
			// stores (-20, -10).
			grag_begin_view_offset_pos_.X = ViewX - x;
			grag_begin_view_offset_pos_.Y = ViewY - y;

			int index;
			DragState ds = DragStateFromPos(x, y);
			// Other kinds leave grag_begin_jack_pos_ as it was.
			switch(ds.DragKind) {
				case DragKind.InputJack:
					index = ds.JackIndex;
					grag_begin_jack_pos_ = InputJackPosition(index);
					break;

				case DragKind.OutputJack:
					grag_begin_jack_pos_ = OutputJackPosition();
					break;
			}
		}

		/// <summary>
		/// ドラッグ中 現在地を算出する
		/// </summary>
		public void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y)
		{
			// Stored so Draw layer 0 can find the pending connection.
			dragging_detail_ = (DragDetail)detail;
			// move_diff is start minus current: begin (50, 40) with diff (-10, 5) gives (60, 35).
			grag_pos_.X = (grag_begin_pos_.X - move_diff_x);
			grag_pos_.Y = (grag_begin_pos_.Y - move_diff_y);

			// Only header drags move the node, still clamped by the ViewX and ViewY setters; jack
			// drags only update grag_pos_ for the pending line.
			if (((DragDetail)detail).DragState.IsMove) {
				ViewX = grag_pos_.X + grag_begin_view_offset_pos_.X;
				ViewY = grag_pos_.Y + grag_begin_view_offset_pos_.Y;
			}
		}


		/// <summary>
		/// ドロップ終了したことを伝え、Node同士の接続をなどの問い合わせはCompositionGraphに問い合わせる
		/// </summary>
		public void DragEnd(DragDetailBase detail, int x, int y)
		{
			// Cleared first so layer 0 stops drawing the pending line; the parent decides what the
			// drop connects.
			dragging_detail_ = null;

			Parent.NodeDragEnd((DragDetail)detail, this, x, y);
			Parent.FirePropertyChangedEvent();
		}
		#endregion // DragControlRegion


		public void SetImageSize(int width, int height)
		{
			Element.SetImageSize(width, height);
		}

		// 矩形と重なっていれば選択状態にする
		public void MakeNodeSelecting(Rectangle r)
		{
			// Overlap is tested by centre distance against half the summed sizes, with integer
			// division. Node at (0, 28) has centre (48, 84); rectangle (90, 80, 20, 20) has centre
			// (100, 90); 52 < 58 and 6 < 66, so it is selected. A miss sets IsSelected to false.
			int mw = ViewX + ViewW / 2;
			int mh = ViewY + ViewH / 2;
			int rx = r.X + r.Width / 2;
			int ry = r.Y + r.Height / 2;
			IsSelected = (System.Math.Abs(mw - rx) < (ViewW + r.Width) / 2) && (System.Math.Abs(mh - ry) < (ViewH + r.Height) / 2);
		}

		//------------------------------------------------------------------------------------
		/// <summary>
		/// 保存用 シリアライズでは入れ物がOKでも内部のNodeへの参照がコピーできないのでこういう処理になります
		/// </summary>
		public string[] ConnectionInfo { get; set; }

		public void MakeConnectionInfo()
		{
			// One entry per slot in slot order, holding the input's Id or an empty string.
			ConnectionInfo = new string[in_array_.Length];
			int n = 0;
			foreach (Node node in in_array_) {
				ConnectionInfo[n++] = (node != null) ? node.Id : "";
			}
		}

		public void OnLoadProject(CompositionGraph parent)
		{
			// Reattaches parent and element, then recreates in_array_ with every slot null;
			// ConnectionInfo is not read here.
			Parent = parent;
			Element.Initialize(this);
			Element.OnLoadProject();
			in_array_ = new Node[Element.MaxInputCount];
		}
	}	// class Node
}	// namespace Fenvarex.BM.Texgen
