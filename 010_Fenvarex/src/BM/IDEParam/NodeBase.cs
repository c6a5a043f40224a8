/*
 * Base class for nodes in an editor tree. It holds the node's parameter storage, extra data, local
 * and global position, selection and expand flags, and a non-serialized parent link. Positions
 * flow downward: setting LocalPosition or Parent calls MakeGlobalPosition, which reads the
 * parent's stored global position, so ancestors must be placed first. Type tests, hit tests, drag
 * snapping and summary text all read the parameter storage, often matching
 * DataNodeParameterAttribute against the runtime type name. Saving and loading use two lazily
 * built static XmlSerializers whose overrides list every NodeBase type in the assembly, so group
 * child lists keep their concrete types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization; 
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

using Fenvarex.Util;
using Fenvarex.Math;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam.Resources;

namespace Fenvarex.BM.IDEParam
{
/// <summary>
/// XML output comes from the public properties, so the NonSerialized parameter storage field is
/// still written as the ResIdeNode element through UberParam; NonSerialized affects only binary
/// serialization.
/// </summary>
[Serializable] public class NodeBase : System.IDisposable
{
	/// <summary>節点型配置情報</summary>
	[NonSerialized] private UberParamStorage		UberParam_ = new UberParamStorage();
	/// <summary>付加情報</summary>
	private ResIdeNodeAdditionParam					ResIdeNodeAdditionParam_ = new ResIdeNodeAdditionParam();
	/// <summary>親ノードから見たローカル座標</summary>
	private Fenvarex.Math.Vector3					LocalPosition_ = new Fenvarex.Math.Vector3();
	/// <summary>ノードを選択状態にするか否か</summary>
	private bool									selected = false;
	/// <summary>現在展開しているか</summary>
	private bool									isExpand = true;
	/// <summary>親階層</summary>
	[NonSerialized] private GroupNodeBase Parent_ = null;
	/// <summary>絶対座標</summary>
	private Fenvarex.Math.Vector3					GlobalPosition_ = new Fenvarex.Math.Vector3();

		/// <summary>XmlSerializer</summary>
	private static XmlSerializer xmlSerializerForSave = null;
	/// <summary>
	/// Each serializer is built on first use and then reused. The save one uses the runtime type of
	/// the first saved instance, and the load one uses the type argument of the first
	/// LoadFromStream call.
	/// </summary>
	private static XmlSerializer xmlSerializerForLoad = null;


	/// <summary>public メソッドではありません、手動でメモリを解放してください</summary>
	virtual public void Dispose()
	{
		// Releases only the parameter storage, so an override releases it only if it calls this
		// base method.
		UberParam_.Dispose();
	}
	/// <summary>デフォルトのノードの幅</summary>
	static public float	 					Width						{ get { return 56.0f; } }
	/// <summary>デフォルトのノードの高さ</summary>
	static public float						Height						{ get { return  8.0f; } }
	/// <summary>ノード配置のスナップ単位</summary>
	static private int						PositionAlign				{ get { return 8; } }
	/// <summary>ノード間の横方向の間隔の長さ</summary>
	static public float						IntervalLengthX				{ get { return 16.0f; } }
	/// <summary>ノード間の縦方向の間隔の長さ</summary>
	static public float						IntervalLengthY				{ get { return 16.0f; } }

	/// <summary>抽象性を持つノードであるか否か、抽象性を表示するか否かの切り替え等に使う</summary>
	virtual public bool IsAbstract { get { return false; } } 
	/// <summary>アイコン名(拡張子なし)</summary>
	virtual public string IconName { get { return null; } } 
	/// <summary>矩形選択範囲内部に入ったか</summary>
	[XmlIgnore] virtual public bool InsideSelectBox { get; set; }
	/// <summary>データノードのパラメータ名</summary>
	virtual public string DataNodeParameterString
	{
		// Defaults to the runtime class name, e.g. "DefaultNode". IsUseTexture and the summary
		// lookups compare it against DataNodeParameterAttribute entries.
		get { return this.GetType().Name; }
	}

	/// <summary>節点型配置情報(パラメータ)</summary>
	[XmlElement("ResIdeNode")] public UberParamStorage UberParam
	{
		get { return UberParam_; }
		// Stores a clone, so later changes to the assigned object do not reach this node;
		// assigning null throws inside Clone.
		set { UberParam_ = value.Clone(); }
	}
	/// <summary>付加情報(パラメータ)</summary>
	[XmlElement("ResIdeNodeAdditionParam")] public ResIdeNodeAdditionParam ResIdeNodeAdditionParam
	{
		get { return ResIdeNodeAdditionParam_; }
		set { ResIdeNodeAdditionParam_ = value; }
	}
	/// <summary>ノードを選択状態にするか否か</summary>
	[XmlElement("Selected")] virtual public bool	Selected
	{
		get { return selected; }
		set { selected = value; }
	}
	/// <summary>親ノードから見たローカル座標</summary>
	[XmlElement("LocalPosition")] public Fenvarex.Math.Vector3 LocalPosition
		{
			get { return LocalPosition_; }
			set {
				LocalPosition_ = value;
				// Under a non-abstract parent, y is clamped to at least Height*2+IntervalLengthY =
				// 8*2+16 = 32, so y 10 becomes 32. With no parent or an abstract parent, any y is
				// kept.
				if (IsDisconnectFromParent)
					LocalPosition_.y_ = System.Math.Max(LocalPosition_.y_, Height * 2.0f + IntervalLengthY);
				// The global position is recomputed at once and is only right if the parent's
				// global position is already current.
				MakeGlobalPosition();
			}
		}
	/// <summary>現在展開しているか</summary>
	[XmlElement("IsExpand")] public bool			IsExpand
	{
		get { return isExpand; }
		set { isExpand = value; }
	}
	/// <summary>親階層</summary>
	[XmlIgnore] public GroupNodeBase				Parent
	{
		get { return Parent_; }
		// Changing the parent recomputes the global position against it, but the local y is not
		// re-clamped here.
		set { Parent_ = value; MakeGlobalPosition(); }
	}
	/// <summary>絶対座標</summary>
	public Fenvarex.Math.Vector3			GlobalPosition					{ get { return GlobalPosition_; } }
	/// <summary>節点の名前</summary>
	[XmlIgnore] public string				Name
	{
		// Name and Color live in the parameter storage, so they are copied, restored and saved
		// with it rather than as separate fields.
		get { return UberParam.Basic_Meta_Name; }
		set { UberParam.Basic_Meta_Name = value; }
	}
	/// <summary>節点の色</summary>
	[XmlIgnore] public Fenvarex.Util.ColorRGBA Color
	{
		get { return UberParam.Basic_Meta_NodeColor; }
		set { UberParam.Basic_Meta_NodeColor = value; }
	}
	/// <summary>現在展開しているか</summary>
	[XmlIgnore] public bool							IsExpanded
	{
		// This flag is kept in the addition data, separate from IsExpand; setting one does not
		// change the other.
		get { return ResIdeNodeAdditionParam.IsExpanded; }
		set { ResIdeNodeAdditionParam.IsExpanded = value; }
	}
	/// <summary>ドラッグ移動開始時のローカル位置</summary>
	[XmlIgnore] public Vector3						MoveBeginLocalPosition { get; set; }


	/// <summary>このノードの戻し情報</summary>
	public UndoInfo GetUndoInfo()
	{
		return new UndoInfo(this);
	}
	/// <summary>プロジェクトの状態を戻します</summary>
	public void SetUndoInfo(UndoInfo ui)
	{
		// The UberParam setter clones this clone again, so the snapshot never shares storage with
		// the node and can be restored repeatedly.
		UberParam 				= ui.UberParam.Clone();
		ResIdeNodeAdditionParam = Copy.DeepCopyClone(ui.AdditionParam);
		Selected				= ui.Selected;
		// LocalPosition is assigned before Parent, so its clamp and first global computation use
		// the current parent. The Parent assignment below then recomputes the global position for
		// the restored parent.
		LocalPosition 			= ui.LocalPosition.clone();
		IsExpand				= ui.IsExpand;
		Parent					= ui.Parent;
	}
	/// <summary>子の数(このクラスでは0であり子を持たない)</summary>
	virtual public int ChildCount
	{
		get { return 0; }
	}
	/// <summary>パラメータを、他節点からコピーします</summary>
	public void CopyUberParam(NodeBase Source)
	{
		UberParam = Source.UberParam.Clone();
		// ファイル情報存在していないが共有状態である子ノードを更新する
		GroupNodeBase this_gnb   = this   as GroupNodeBase;
		GroupNodeBase source_gnb = Source as GroupNodeBase;
		// Children are copied only when both nodes are groups, pairwise by index and recursively.
		// The source must have at least as many children as this node, or indexing fails.
		if (this_gnb != null && source_gnb != null) {
			for (int i = 0; i < this_gnb.ChildList.Count; i++) {
				this_gnb.ChildList[i].CopyUberParam(source_gnb.ChildList[i]);
			}
			UberParam.AssignChildArray(this_gnb.ChildList);
		}
	}
	/// <summary>指定したノードが、接続可能か？</summary>
	public bool IsConnectParent(NodeBase child)
	{
		// フィールドは、コントロールとエミッターの親に成れる
		if (child is EffectField)
			return IsControlNode || IsEmitterNode;

		// A non-field child accepts only a control parent, so an emitter under an emitter returns
		// false, while a field under an emitter is allowed.
		return IsControlNode;
	}
	/// <summary>親かが存在し、システムか？</summary>
	public bool IsDisconnectFromParent
	{
		// True when a parent exists and is not abstract; LocalPosition uses this to decide whether
		// to clamp y.
		get { return HasParent && Parent.IsAbstract == false; }
	}
	/// <summary>子との接続可能か</summary>
	public bool IsConnectChild
	{
		get {
			return true;
		}
	}
	/// <summary>親が選択状態であるか</summary>
	public bool ParentSelected
	{
		// Walks the whole ancestor chain, so a selected ancestor at any depth makes this true.
		get { return HasParent && (Parent.Selected || Parent.ParentSelected); }
	}
	/// <summary>親階層について</summary>
	public bool HasParent
	{
		get { return Parent_ != null; }
	}
	/// <summary>全ての「テクスチャ」-「ピクチャ名」パラメータについて、パラメータと一致するのが一つ以上存在するならtrueを返す</summary>
	public bool IsUseTexture
	{
		get {
			// Only the layer-1 picture name property is checked. The result is true when one of
			// its DataNodeParameterAttribute entries contains this node's DataNodeParameterString;
			// the inner loop only needs the property to also carry a GroupUnitParameterAttribute.
			PropertyInfo pi = typeof(UberParamStorage).GetProperty("Texture_Layer1_PictureName");
			foreach (DataNodeParameterAttribute dnp in DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(pi))
				foreach (GroupUnitParameterAttribute gun in DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(pi))
				{
					if (dnp.IsContains(DataNodeParameterString))
						return true;
				}
			return false;
		}
	}
	/// <summary>親かをたどり最初に見つかったエフェクトプロジェクトを返す</summary>
	public EffectProject ParentEffectProject
	{
		get {
			// Recurses upward comparing exact types, so a parent whose class derives from
			// EffectProject is passed over. A node with no such ancestor gets null.
			if (HasParent)
				if (Parent.GetType() != typeof(EffectProject))
					return Parent.ParentEffectProject;
				else
					return (EffectProject)Parent;
			return null;
		}
	}
	/// <summary>コントロールノードであるか？</summary>
	public bool IsControlNode
	{
		get {
			return UberParam.Basic_Meta_NodeType == NodeType.ControlNull ||
				   UberParam.Basic_Meta_NodeType == NodeType.ControlXXX;
		}
	}
	/// <summary>エミッターノードであるか？</summary>
	public bool IsEmitterNode
	{
		get { return NodeUtility.IsEmitterNode(UberParam.Basic_Meta_NodeType); }
	}
	/// <summary>フィールドノードであるか？</summary>
	public bool IsFieldNode
	{
		get { return NodeUtility.IsFieldNode(UberParam.Basic_Meta_NodeType); }
	}
	/// <summary>オブジェクトノードであるか？</summary>
	public bool IsObjectNode
	{
		get { return NodeUtility.IsObjectNode(UberParam.Basic_Meta_NodeType); }
	}
	/// <summary>2dオブジェクトであるか？</summary>
	public bool IsImage2dNode
	{
		get { return NodeUtility.IsImage2dNode(UberParam.Basic_Meta_NodeType); }
	}
	/// <summary>エミッタータイプ、フィールドタイプ、オブジェクトタイプ、2dオブジェクトタイプのいずれかを、ノードタイプにコピーします</summary>
	public void SyncNodeType()
	{
		// The category comes from the current node type, then the node type is rebuilt from that
		// category's own subtype field. Categories are tried in the order emitter, field, object,
		// 2D; a node in none of them, such as a control node, is left unchanged.
		if (IsEmitterNode)
			UberParam.Basic_Meta_NodeType = NodeUtility.EmitterTypeToNodeType(UberParam.Basic_Basic_EmitterType);
		else if (IsFieldNode)
			UberParam.Basic_Meta_NodeType = NodeUtility.FieldTypeToNodeType(UberParam.Basic_Basic_FieldType);
		else if (IsObjectNode)
			UberParam.Basic_Meta_NodeType = NodeUtility.ObjectTypeToNodeType(UberParam.Basic_Basic_ObjectType);
		else if (IsImage2dNode)
			UberParam.Basic_Meta_NodeType = NodeUtility.Image2dTypeToNodeType(UberParam.Basic_Basic_Image2dType);
	}
	/// <summary>エミッタータイプを、ノードタイプにコピーします</summary>
	public void SyncEmitterNodeType()
	{
		UberParam.Basic_Meta_NodeType = NodeUtility.EmitterTypeToNodeType(UberParam.Basic_Basic_EmitterType);
	}
	/// <summary>フィールドタイプを、ノードタイプにコピーします</summary>
	public void SyncFieldNodeType()
	{
		UberParam.Basic_Meta_NodeType = NodeUtility.FieldTypeToNodeType(UberParam.Basic_Basic_FieldType);
	}
	/// <summary>オブジェクトタイプを、ノードタイプにコピーします</summary>
	public void SyncObjectNodeType()
	{
		UberParam.Basic_Meta_NodeType = NodeUtility.ObjectTypeToNodeType(UberParam.Basic_Basic_ObjectType);
	}
	/// <summary>2dオブジェクトタイプを、ノードタイプにコピーします</summary>
	public void SyncImage2dNodeType()
	{
		UberParam.Basic_Meta_NodeType = NodeUtility.Image2dTypeToNodeType(UberParam.Basic_Basic_Image2dType);
	}
	/// <summary>このノードの親ノードを設定します</summary>
	virtual public void SetParentHierarchy(GroupNodeBase parent)
	{
		Parent = parent;
	}
	/// <summary>絶対座標を基に、ローカル座標を作り出します</summary>
	public Fenvarex.Math.Vector3 MakeLocalPositionFromGlobalPosition(Fenvarex.Math.Vector3 global_position)
	{
		Fenvarex.Math.Vector3 global_diff = new Fenvarex.Math.Vector3();
		// The result is the offset of the given point from this node's global position.
		global_diff.sub(global_position, GlobalPosition);
		return global_diff;
	}
	/// <summary>親階層では何番目の子であるかを表す番号</summary>
	public int Index
	{
		get {
			// A root node reports -1.
			if (!HasParent) return -1;
			return Parent.ChildIndex(this);
		}
	}
	/// <summary>開始フレーム(0なら親と同じ開始フレーム)</summary>
	public int ActiveStartHierarchy
	{
		get {
			if (!HasParent)
				return UberParam.Basic_Basic_ActiveStart;
			// Start frames add up along the ancestor chain: a root at 10 with a child at 5 gives
			// the child 15.
			return UberParam.Basic_Basic_ActiveStart + Parent.ActiveStartHierarchy;
		}
	}

	public bool IsExpandAllHierarchy()
	{
		return IsExpandAllHierarchy(true);
	}
	private bool IsExpandAllHierarchy(bool is_first)
	{
		// The node's own flag is skipped on the first call, so a collapsed node still counts as
		// visible as long as every ancestor is expanded. With a root expanded and its child
		// collapsed, the child gives true and the grandchild false.
		if (is_first == false && !IsExpand)
			return false;

		if (HasParent && Parent.IsExpandAllHierarchy(false) == false)
			return false;

		return true;
	}
	/// <summary>絶対座標を作り出し、ファイルに保存して問題ない変数を作り出す</summary>
	virtual public void MakeGlobalPosition()
	{
		// The parent's global position is read as stored, not recomputed, and this base version
		// updates no other node.
		LocalPosition_.copy(GlobalPosition);
		if (HasParent)
			GlobalPosition.add(Parent.GlobalPosition);
	}
	/// <summary>渡された座標に該当するノードであるか？</summary>
	virtual public NodeBase GetNode(Fenvarex.Math.Vector3 position)
	{
		// The hit box is ±Width by ±Height (112 by 16) around the global position, and nodes under
		// a collapsed ancestor never match. A node at (100,40) is hit at (150,45) but not at
		// (160,40).
		float distance_x = System.Math.Abs(position.x_ - GlobalPosition.x_);
		float distance_y = System.Math.Abs(position.y_ - GlobalPosition.y_);

		if (IsExpandAllHierarchy() && distance_x <= Width && distance_y <= Height)
			return this;
		return null;
	}

	public delegate void PredicateDelegate(NodeBase node);
	public void ForwardTraverseNode(PredicateDelegate predicate)
	{
		ForwardTraverseNode(predicate, null, null, null, null);
	}
	public delegate bool IsTraverseChildNodeDelegate(GroupNodeBase node);
	/// <summary>順方向に節点をたどり、predicateを実行する</summary>
	virtual public void  ForwardTraverseNode(PredicateDelegate predicate, IsTraverseChildNodeDelegate is_traverse_child_node, PredicateDelegate timing_a, PredicateDelegate timing_b, PredicateDelegate timing_c)
	{
		// A leaf visits only itself; the child filter and the three timing callbacks are not used
		// at this level.
		if (predicate != null)
			predicate(this);
	}

	public void ReverseTraverseNode(PredicateDelegate predicate)
	{
		ReverseTraverseNode(predicate, null, null, null, null);
	}
	/// <summary>逆方向に節点をたどり、predicateを実行する</summary>
	virtual public void  ReverseTraverseNode(PredicateDelegate predicate, IsTraverseChildNodeDelegate is_traverse_child_node, PredicateDelegate timing_a, PredicateDelegate timing_b, PredicateDelegate timing_c)
	{
		if (predicate != null)
			predicate(this);
	}

	/// <summary>ドラッグ移動開始時のローカル位置を記録する</summary>
	virtual public void BeginDragMove()
	{
		// A node that cannot be dragged keeps its earlier start position, which
		// DragMoveLocalPosition will then use.
		if (CanDragMove)
			MoveBeginLocalPosition = LocalPosition;
	}
	/// <summary>ドラッグ移動で変更されるパラメータ名</summary>
	public string DragMoveChangeParamString
	{
		get { return "LocalPosition"; }
	}
	/// <summary>ドラッグ移動可能であるか</summary>
	public bool CanDragMove
	{
		// Abstract nodes, and nodes under a selected ancestor, are not dragged on their own. The
		// latter follow the ancestor because their local position is relative to it.
		get { return IsAbstract == false && ParentSelected == false; }
	}
	/// <summary>ドラッグして移動した時設定するローカル座標</summary>
	public Vector3 DragMoveLocalPosition(Vector3 diff)
	{
		// ドラッグ開始地点からどれだけ移動したか
		Fenvarex.Math.Vector3 dest_float_pos = MoveBeginLocalPosition.clone();

		// The offset is snapped, subtracted, and the result snapped again. Start (40,24) with diff
		// (13,-9) snaps the diff to (8,-8) and yields (32,32).
		Fenvarex.Math.Vector3 align_difference = AlignPosition(diff);
		dest_float_pos.x_ -= align_difference.x_;
		dest_float_pos.y_ -= align_difference.y_;

		// 絶対座標を作り出し、ファイルに保存して問題ない変数に代入する
		return AlignPosition(dest_float_pos);
	}
	/// <summary>ファイルから読み込まれた後に必要な処理</summary>
	virtual public void OnPostLoading()
	{
		// LoadFromStream calls this after the parent is set and NodeCompatibility has converted
		// the data.
		UberParam.OnPostLoading();
	}

	/// <summary>自動で修正されたローカル座標を返します</summary>
	static public Fenvarex.Math.Vector3 AlignPosition(Fenvarex.Math.Vector3 src)
	{
		Fenvarex.Math.Vector3 dest = src.clone();
		// The int cast truncates toward zero: 21.7 becomes 21, then 21/8*8 = 16, while -21.7
		// becomes -16. z is unchanged.
		dest.x_ = (int)dest.x_ / NodeBase.PositionAlign * NodeBase.PositionAlign;
		dest.y_ = (int)dest.y_ / NodeBase.PositionAlign * NodeBase.PositionAlign;
		return dest;
	}

	/// <summary>相対パスを修正する</summary>
	private void SetRelativePath(GroupNodeBase g, string relative_path)
	{
		// Nested groups are rewritten before each child, so every descendant of g is updated but
		// g's own parameters are not.
		foreach (NodeBase n in g.ChildList)
		{
			if (n is GroupNodeBase)
				SetRelativePath((GroupNodeBase)n, relative_path);
			NodeUtility.SetRelativePath(n.UberParam, relative_path);
		}
	}
	/// <summary>XMLファイル出力</summary>
	public void SaveToStream(Stream stream)
	{
		// The cast requires the instance to be a Solution. The Date is stamped just before
		// writing.
		if (xmlSerializerForSave == null)
			xmlSerializerForSave = new XmlSerializer(GetType(), XmlAttributeOverrides());
		((Solution)this).Date = DateTime.Now.ToString("s");  // s 付けて出力するなら、T を入れない
		// Serialization errors are passed on to the caller.
		xmlSerializerForSave.Serialize(stream, this);
	}
	/// <summary>XMLファイル出力</summary>
	public void SaveToFile(string filename, string database_dir)
	{
		if (database_dir != null && Directory.Exists(database_dir))
		{
			// The trailing backslash makes the file's folder the base, so a file C:\p\a.xml and a
			// database C:\p\db give "db".
			var from_uri = new Uri(Path.GetDirectoryName(filename) + "\\");
			var to_uri = from_uri.MakeRelativeUri(new Uri(Path.GetFullPath(database_dir)));
			
			SetRelativePath((GroupNodeBase)this, to_uri.ToString().Replace("file:///", ""));
		}
		
		// Locking on the runtime type keeps two saves of the same node type from writing at once;
		// FileMode.Create truncates an existing file.
		lock (GetType())
		{
			using (FileStream fs = new FileStream(filename, FileMode.Create))
				SaveToStream(fs);
		}
	}

	/// <summary>XMLファイル入力</summary>
	static private NodeBase LoadFromStream<T>(Stream stream, GroupNodeBase parent)
	{
		try {
			// Serializer creation errors and InvalidOperationException from Deserialize are shown
			// in a message box and returned as null. Other exception types reach the caller.
			if (xmlSerializerForLoad == null)
				xmlSerializerForLoad = new XmlSerializer(typeof(T), XmlAttributeOverrides());
		}
		catch (System.InvalidOperationException e) {
			MessageBox.Show(e.ToString(), "BISHMON ERROR");
			return null;
		}

		try {
			var dest = (NodeBase)xmlSerializerForLoad.Deserialize(stream);
			// The parent is linked first so that conversion and OnPostLoading see a node already
			// attached, with its global position computed against the parent.
			dest.SetParentHierarchy(parent);
			NodeCompatibility.ConvertToCurrentVersion(dest);
			dest.OnPostLoading();

			return dest;
		}
		catch (System.InvalidOperationException e) {
			MessageBox.Show(e.ToString(), "BISHMON LOAD ERROR");
			return null;
		}
	}
	/// <summary>XMLファイル入力</summary>
	static public NodeBase LoadFromFile<T>(string filename, GroupNodeBase parent)
	{
		// The stream is closed on return, including the null return after an error.
		using (FileStream fs = new FileStream(filename, FileMode.Open))
			return LoadFromStream<T>(fs, parent);
	}
	/// <summary>XmlSerializer作成に渡す引数 NodeBaseから派生している全てのクラスとして吸い出します(マルチファイル用)</summary>
	static private XmlAttributeOverrides XmlAttributeOverrides()
	{
		XmlAttributeOverrides dest = new XmlAttributeOverrides();
		XmlAttributes         xa   = new XmlAttributes();
		// Every type in the executing assembly that is NodeBase or derives from it becomes an
		// allowed item type of GroupNodeBase.ChildList, so a child list can hold and restore any
		// concrete node class.
		Type []           types    = Assembly.GetExecutingAssembly().GetTypes();
		foreach (Type type in types)
		{
			if (type.IsSubclassOf(typeof(NodeBase)) || type == typeof(NodeBase))
				xa.XmlArrayItems.Add(new XmlArrayItemAttribute(type));
		}
		dest.Add(typeof(GroupNodeBase), "ChildList", xa);
		return dest;
	}


	/// <summary>ノードを含む矩形情報を返します。EnclosedRectangle()とIsEnclosedRectangle()に使います</summary>
	virtual public Rectangle HierarchyRectangle()
	{
		// The rectangle spans ±64 by ±16 around the global position: Width or Height plus half the
		// matching interval.
		return new Rectangle() {
			MinX = GlobalPosition.x_ - NodeBase.Width  - NodeBase.IntervalLengthX * 0.5f,
			MaxX = GlobalPosition.x_ + NodeBase.Width  + NodeBase.IntervalLengthX * 0.5f,
			MinY = GlobalPosition.y_ - NodeBase.Height - NodeBase.IntervalLengthY * 0.5f,
			MaxY = GlobalPosition.y_ + NodeBase.Height + NodeBase.IntervalLengthY * 0.5f
		};
	}
	/// <summary>ノードを囲む矩形の最大値と最小値</summary>
	public class Rectangle
	{
		public float MinX { get; set; }
		public float MaxX { get; set; }
		public float MinY { get; set; }
		public float MaxY { get; set; }
	}
	/// <summary>このノードの世代数。ルートなら0を返す</summary>
	public int GenerationCount
	{
		get {
			// A root gives 0, its child 1, a grandchild 2.
			return HasParent ? Parent.GenerationCount + 1 : 0;
		}
	}
	/// <summary>説明文字列の代入情報</summary>
	public delegate string SummryStringLocalizationSelectionDelegate(string[] strings);
	/// <summary>概略文章</summary>
	public string SummryString(SummryStringLocalizationSelectionDelegate d)
	{
		// Lines are joined with "\n" and no trailing newline; an empty list gives an empty string.
		StringBuilder sb = new StringBuilder();
		bool is_first = true;
		foreach (string s in MakeSummryStringList(d))
		{
			if (is_first) {
				is_first = false;
			} else
				sb.Append("\n");
			sb.Append(s);
		}
		return sb.ToString();
	}
	/// <summary>サマリー文章に使うプロパティの値(オブジェトまでは引っ張らない)。見つからないかnullならnull</summary>
	private object GetPropertySummry(string property_name)
	{
		// A value is returned only when the property exists, applies to this node's
		// DataNodeParameterString, and has a GroupUnitParameterAttribute. Otherwise the result is
		// null, so parameters that don't apply to this node type drop out of the summary.
		PropertyInfo pi = typeof(UberParamStorage).GetProperty(property_name);
		if (pi != null)
			foreach (DataNodeParameterAttribute dnp in DotNet.Instance.GetCustomAttributes<DataNodeParameterAttribute>(pi))
				foreach (GroupUnitParameterAttribute gun in DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(pi))
				{
					if (dnp.IsContains(DataNodeParameterString))
						return pi.GetValue(UberParam, null);
				}
		return null;
	}
	/// <summary>Enumプロパティ値をローカライズしたstringにして返す。エラーなら「不明」</summary>
	private string GetEnumPropertyString(object value, SummryStringLocalizationSelectionDelegate d)
	{
		Type t = value.GetType();
		string name = Enum.GetName(t, value);
		// The member's EnumAttribute supplies a caption array, one entry per locale, and the
		// delegate picks which entry to show. Only the first attribute is read.
		object[] attrs = t.GetField(name).GetCustomAttributes(typeof(Fenvarex.BM.Enums.EnumAttribute), false);

		foreach(var o in attrs)
		{
			Fenvarex.BM.Enums.EnumAttribute r = (Fenvarex.BM.Enums.EnumAttribute)o;
			// 自然な文章が生成できるようにロケールごとに配列から指定
			return d(r.Caption);
		}
		return "不明";
	}
	/// <summary>boolプロパティ値を対応する文字列にして返す</summary>
	private string GetBoolPropertyString(object value, string true_string, string false_string)
	{
		// The value must be a boxed bool; the cast throws for any other type.
		if ((bool)value == false) return false_string;
		return true_string;
	}
	/// <summary>マイナー説明文章</summary>
	private List<string> MakeSummryStringList(SummryStringLocalizationSelectionDelegate d)
	{
		List<string> sl = new List<string>();
		object result;

		// Lines appear in this fixed order, each only when its property applies to this node. The
		// display flag is shown as ON or OFF; the rest are localized enum captions.
		result = GetPropertySummry("Basic_Meta_Display");
		if (result != null) sl.Add(GlobalString.Display    + GetBoolPropertyString(result, "ON" , "OFF"));
		
		result = GetPropertySummry("Basic_Basic_EmitterType");
		if (result != null) sl.Add(GlobalString.EmitterType+ GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Generate_Basic_GenerateType");
		if (result != null) sl.Add(GlobalString.GenerateType+ GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Translate_Basic_TranslateType");
		if (result != null) sl.Add(GlobalString.TranslateType+ GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Rotate_Basic_RotateType");
		if (result != null) sl.Add(GlobalString.RotateType + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Scale_Basic_ScaleType");
		if (result != null) sl.Add(GlobalString.ScaleType  + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Color_Basic_ColorType");
		if (result != null) sl.Add(GlobalString.ColorType  + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Blend_Basic_BlendType");
		if (result != null) sl.Add(GlobalString.BlendType  + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Deformation_Basic_TransformType");
		if (result != null) sl.Add(GlobalString.ShapeType  + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Detail_Basic_QuadType");
		if (result != null) sl.Add(GlobalString.QuadType   + GetEnumPropertyString (result, d));
		
		result = GetPropertySummry("Detail_Basic_StripeType");
		if (result != null) sl.Add(GlobalString.StripeType + GetEnumPropertyString (result, d));
		
		return sl;
	}
	/// <summary>どちらかがどちらかの親であるか？</summary>
	static public bool IsParentChildPair(NodeBase n0, NodeBase n1)
	{
		if (n0 == null || n1 == null)
			return false;
		// A null on either side gives false; otherwise the order of the two nodes does not matter.
		return n0.Parent == n1 || n1.Parent == n0;
	}
	/// <summary>n0の親がn1ならn1を返し、そうでないならn0を返す</summary>
	static public NodeBase RiddleParent(NodeBase n0, NodeBase n1)
	{
		// For a pair known to be parent and child in either order, this yields the parent: n1 if
		// it is n0's parent, otherwise n0.
		return n0.Parent != n1 ? n0 : n1;
	}
	/// <summary>n0の親がn1ならn0を返し、そうでないならn1を返す</summary>
	static public NodeBase RiddleChild(NodeBase n0, NodeBase n1)
	{
		// The counterpart for such a pair, yielding the child: n0 if n1 is its parent, otherwise
		// n1.
		return n0.Parent != n1 ? n1 : n0;
	}
	private class SequentialNameInfo
	{
		public SequentialNameInfo()
		{
			// An entry is created only when a numbered name is found, so the first number always
			// replaces -1.
			MaxNumber = -1;
		}
		public int MaxNumber { get; set; }
	}
	/// <summary>かならず、同階層連番も自動判定される。末尾に数字付き連番をつけた名前にする</summary>
	public void SetSequentialNumberName(List<NodeBase> src_node)
	{
		// (保持している文字)(保持している連番の数値)$    は、3項以上の命名時に重宝する。1項目には適用されない
		Regex regex = new Regex(@"(.*[^0123456789])([0123456789]+)$");
		// string Train...ver10 ならば ("Train...ver1", 10) が入る
		Dictionary<string, SequentialNameInfo> dic = new Dictionary<string, SequentialNameInfo>();
		// Collects, per prefix, the highest trailing number among the other nodes, skipping this
		// node. The pattern needs at least one non-digit before the digits, so "12" does not
		// match.
		foreach (NodeBase n in src_node)
		{
			if (n == this)
				continue;
			Match m = regex.Match(n.Name);
			if (m.Success)
			{
				string keep_char = m.Groups[1].ToString();
				int    number    = int.Parse(m.Groups[2].ToString());
				if (!dic.ContainsKey(keep_char))
					dic[keep_char] = new SequentialNameInfo();
				// 指定した文字が持ち得る最大の連番
				dic[keep_char].MaxNumber = System.Math.Max(dic[keep_char].MaxNumber, number);
			}
		}
		// (保持している文字)(保持している連番の数値)$    は、2項で名前を付ける時に最重要
		Match m0 = regex.Match(this.Name);
		// With siblings Emitter3 and Emitter7, a node named Emitter1 becomes Emitter8. A prefix no
		// sibling uses starts at 1, so Spark5 with no numbered Spark siblings becomes Spark1.
		if (m0.Success)	// つまり 名前 の形式になっているか？
		{
			string keep_char = m0.Groups[1].ToString();
			// もしなければ初め
			int    number    = dic.ContainsKey(keep_char) ? dic[keep_char].MaxNumber + 1 : 1;
			this.Name = keep_char + number.ToString();
		}
		else
		{
			// もしなければ初め
			int number = dic.ContainsKey(this.Name) ? dic[this.Name].MaxNumber + 1 : 1;
			this.Name = this.Name + number.ToString();
		}
	}
}
}
