/*
 * Builds a dialog that turns noise values into keyframe curves on a chosen timeline curve
 * parameter. The constructor collects curve panels from each node of the holder into param_list_
 * and lists them in TargetCurveListView in the same order. Each of the X, Y and Z control groups
 * fills its own 256-entry table in noise_ from PerlinNoise.Generate2D when one of its controls
 * changes. PutKeyframe samples those tables at SegmentCount even steps, scales each component to
 * its min/max range and hands the values to the selected panel's MakeCurve inside a node edit
 * command. The preview panel paints from the same tables.
 */
#region Using Directives

using Fenvarex.BM;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Fenvarex.BM.IdeCore
{
#region TimelineViewEditNoiseCurveForm

/// <summary>
/// Keyframes are written straight from PutKeyframe while the dialog is open. The OK and Cancel
/// buttons only carry DialogResult values, and this class attaches no click handler to either, so
/// closing with Cancel does not by itself reverse curves already written.
/// </summary>
public class TimelineViewEditNoiseCurveForm : Form
{
	#region インスタンス変数
	/// <summary>
	/// InitializeComponent never assigns this container, so it can stay null; Dispose checks for
	/// that before disposing it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label label3;
	/// <summary>
	/// Its item indices must stay in step with param_list_: NodeParam uses SelectedIndex directly
	/// as an index into that list, so adding, removing or sorting items here without doing the same
	/// to param_list_ would target the wrong curve.
	/// </summary>
	private System.Windows.Forms.ListBox TargetCurveListView;
	private System.Windows.Forms.Button OkButton;
	private System.Windows.Forms.Button Cancel;

	/// <summary>
	/// The X frequency and persistence go to PerlinNoise.Generate2D as doubles, while octave,
	/// ParamX, ParamY and Random are truncated to int first; the Y and Z groups below follow the
	/// same pattern.
	/// </summary>
	private Fenvarex.Control.NumberEdit X_Frequency;
	private Fenvarex.Control.NumberEdit X_Persistence;
	private Fenvarex.Control.NumberEdit X_Octave;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label4;
	/// <summary>
	/// Painted by paintPanel1_Paint; every handler that changes a noise table calls Refresh on it,
	/// so the preview repaints at once.
	/// </summary>
	private Fenvarex.Control.PaintPanel PreviewPanel;
	private Fenvarex.Control.NumberEdit X_ParamY;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label6;
	private Fenvarex.Control.NumberEdit X_ParamX;
	private System.Windows.Forms.Label label7;
	private Fenvarex.Control.NumberEdit X_Random;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	/// <summary>
	/// X_MaxValue and X_MinValue set the output range for the X component; either may hold the
	/// larger number, because MinValue and MaxValue take the smaller and larger of the pair.
	/// </summary>
	private Fenvarex.Control.NumberEdit X_MaxValue;
	private Fenvarex.Control.NumberEdit X_MinValue;
	private System.Windows.Forms.Label label10;
	/// <summary>
	/// Number of keyframe samples PutKeyframe writes per component; its minimum of 2 keeps the step
	/// 1/(count-1) finite.
	/// </summary>
	private Fenvarex.Control.NumberEdit SegmentCount;
	private System.Windows.Forms.GroupBox XRGroupBox;
	private System.Windows.Forms.Label label11;
	/// <summary>
	/// The selected index of this combo is cast straight to KeyframeType in PutKeyframe, so the
	/// item order in the resources must match that enum's order.
	/// </summary>
	private System.Windows.Forms.ComboBox X_Type;
	private Fenvarex.Control.BreakLine breakLine2;
	private Fenvarex.Control.BreakLine breakLine1;
	private System.Windows.Forms.GroupBox groupBox1;
	private Fenvarex.Control.BreakLine breakLine3;
	private Fenvarex.Control.BreakLine breakLine4;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.ComboBox Y_Type;
	private Fenvarex.Control.NumberEdit Y_Octave;
	private Fenvarex.Control.NumberEdit Y_MaxValue;
	private System.Windows.Forms.Label label13;
	private Fenvarex.Control.NumberEdit Y_Frequency;
	private System.Windows.Forms.Label label14;
	private Fenvarex.Control.NumberEdit Y_MinValue;
	private Fenvarex.Control.NumberEdit Y_Persistence;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label16;
	private Fenvarex.Control.NumberEdit Y_Random;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Label label18;
	private Fenvarex.Control.NumberEdit Y_ParamX;
	private Fenvarex.Control.NumberEdit Y_ParamY;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.GroupBox groupBox2;
	private Fenvarex.Control.BreakLine breakLine5;
	private Fenvarex.Control.BreakLine breakLine6;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.ComboBox Z_Type;
	private Fenvarex.Control.NumberEdit Z_Octave;
	private Fenvarex.Control.NumberEdit Z_MaxValue;
	private System.Windows.Forms.Label label22;
	private Fenvarex.Control.NumberEdit Z_Frequency;
	private System.Windows.Forms.Label label23;
	private Fenvarex.Control.NumberEdit Z_MinValue;
	private Fenvarex.Control.NumberEdit Z_Persistence;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.Label label25;
	private Fenvarex.Control.NumberEdit Z_Random;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.Label label27;
	private Fenvarex.Control.NumberEdit Z_ParamX;
	private Fenvarex.Control.NumberEdit Z_ParamY;
	private System.Windows.Forms.Label label28;
	private System.Windows.Forms.Label label29;
	private System.Windows.Forms.Label label30;
	/// <summary>
	/// Read through IsAutoUpdate; when checked, every noise or segment-count change also rewrites
	/// the target curve, not just the preview.
	/// </summary>
	private System.Windows.Forms.CheckBox AutoUpdate;
	/// <summary>
	/// Writes the curve from the current tables on demand, whatever AutoUpdate is set to.
	/// </summary>
	private System.Windows.Forms.Button UpdateButton;
	/// <summary>
	/// Curve panels gathered from the holder's nodes by CollectParam; filled once in the
	/// constructor and indexed in parallel with TargetCurveListView.
	/// </summary>
	private	List<TimelineCurvePanelBase>	param_list_ = new List<TimelineCurvePanelBase>();
	/// <summary>
	/// One table per component: index 0 for X, 1 for Y, 2 for Z. Each has 256 entries, a power of
	/// two that Update relies on for its wrap-around mask and that DrawPreviewCurve matches with
	/// its fixed width of 256.
	/// </summary>
	private double[][] noise_ = new double[][]{ new double[256], new double[256], new double[256] };
	#endregion

	#region 初期化と終了
	/// <summary>
	/// Order matters: the controls must exist before MakeParamList and InitializeControl touch
	/// them, and param_list_ must be full before InitializeControl lists it and sets the type
	/// combos, whose change handlers can reach NodeParam.
	/// </summary>
	public TimelineViewEditNoiseCurveForm(TimelineViewNodeHolder object_holder)
	{
		// Re-creates the same three zeroed 256-entry tables the field initializer built, so every
		// table reads zero until its update handler first runs.
		noise_ = new double[][]{ new double[256], new double[256], new double[256] };
		InitializeComponent();
		MakeParamList(object_holder);
		MakeControlEnable();
		// The first curve is selected before the type combos are set, so if AutoUpdate is on when
		// their change handlers run, the first listed curve is the one written.
		InitializeControl();
	}

	public void MakeParamList(TimelineViewNodeHolder object_holder)
	{
		// Each node gets the same list, so whatever CollectParam adds accumulates in ObjectList
		// order, which becomes the order shown in the list box.
		foreach (TimelineNodeBase node in object_holder.ObjectList) {
			node.CollectParam(param_list_);
		}
	}

	public void InitializeControl()
	{
		// Each entry is the parent data node's name followed by the panel caption in square
		// brackets; a node named Cube with caption Position shows as Cube[Position].
		foreach(TimelineCurvePanelBase param in param_list_) {
			TargetCurveListView.Items.Add(param.Parent.DataNode.Name + "[" + param.Caption + "]");
		}
		// With no collected curves the list stays empty, SelectedIndex stays -1 and NodeParam
		// returns null, so every later write is skipped and the preview stays blank.
		if (TargetCurveListView.Items.Count > 0) TargetCurveListView.SelectedIndex = 0;
		// From its initial -1, setting index 1 raises SelectedIndexChanged, which is wired to
		// UpdateX; this is what first fills noise_[0] from the default control values. The Y and Z
		// lines below do the same for their tables.
		X_Type.SelectedIndex = 1;
		Y_Type.SelectedIndex = 1;
		Z_Type.SelectedIndex = 1;
	}

	public void MakeControlEnable()
	{
	}

	/// <summary>
	/// Read on each change rather than cached, so toggling the check box takes effect on the next
	/// edit without a handler of its own.
	/// </summary>
	bool IsAutoUpdate { get { return AutoUpdate.Checked; } }

	/// <summary>
	/// Unlike the value handlers, this regenerates no noise table; it writes the curve from
	/// whatever the tables already hold and repaints.
	/// </summary>
	void UpdateButton_Click(object sender, EventArgs e)
	{
		UpdateCurve();
		PreviewPanel.Refresh();
	}

	/// <summary>
	/// Segment count only affects sampling in PutKeyframe, not the tables, so nothing is
	/// regenerated; without AutoUpdate the change waits for the Update button, and the preview,
	/// which does not depend on the count, needs no refresh.
	/// </summary>
	void SegmentCount_ValueChanged(object sender, EventArgs e)
	{
		if (IsAutoUpdate) {
			UpdateCurve();
			PreviewPanel.Refresh();
		}
	}

	/// <summary>
	/// Shared handler for every X control, including the range and type controls whose values do
	/// not feed the table; it always regenerates noise_[0] first so the curve write and repaint use
	/// the current parameters.
	/// </summary>
	void UpdateX(object sender, EventArgs e)
	{
		// Octave, ParamX, ParamY and Random are cast to int, dropping any fraction, while
		// frequency and persistence are passed as doubles, for example the defaults 0.05 and 0.5.
		Update(ref noise_[0], (int)SegmentCount.Value, (double)X_Frequency.Value, (double)X_Persistence.Value, (int)X_Octave.Value,
			(int)X_ParamX.Value, (int)X_ParamY.Value, (int)X_Random.Value);
		if (IsAutoUpdate) UpdateCurve();
		// The preview repaints even when AutoUpdate is off, so the new noise is visible before it
		// is written to the curve.
		PreviewPanel.Refresh();
	}

	/// <summary>
	/// Same flow as UpdateX for the Y controls, writing noise_[1], which PutKeyframe and the
	/// preview only use when the target has at least two elements.
	/// </summary>
	void UpdateY(object sender, EventArgs e)
	{
		Update(ref noise_[1], (int)SegmentCount.Value, (double)Y_Frequency.Value, (double)Y_Persistence.Value, (int)Y_Octave.Value,
			(int)Y_ParamX.Value, (int)Y_ParamY.Value, (int)Y_Random.Value);
		if (IsAutoUpdate) UpdateCurve();
		PreviewPanel.Refresh();
	}

	/// <summary>
	/// Same flow for the Z controls and noise_[2], which PutKeyframe and the preview only use when
	/// the target has at least three elements.
	/// </summary>
	void UpdateZ(object sender, EventArgs e)
	{
		Update(ref noise_[2], (int)SegmentCount.Value, (double)Z_Frequency.Value, (double)Z_Persistence.Value, (int)Z_Octave.Value,
			(int)Z_ParamX.Value, (int)Z_ParamY.Value, (int)Z_Random.Value);
		if (IsAutoUpdate) UpdateCurve();
		PreviewPanel.Refresh();
	}

	/// <summary>
	/// Fills every entry of dst from PerlinNoise.Generate2D sampled along one row: x walks the
	/// table from offset pos_x, y stays at pos_y, and frequency, persistence, octave and seed pass
	/// through unchanged.
	/// </summary>
	void Update(ref double[] dst, int segment_count, double frequency, double persistence, int octave, int pos_x, int pos_y, int rand_seed)
	{
		// The table's own length drives both the loop and the mask, so the table must keep a
		// power-of-two length for the mask to wrap correctly.
		int len = dst.Length;
		for(int i = 0; i != len; ++i) {
			// (i + pos_x) & (len - 1) wraps the shifted index inside the table: with len 256 and
			// pos_x 10, i = 250 samples x = 260 & 255 = 4, so with any offset the entries still
			// cover x = 0..255, only rotated.
			dst[i] = PerlinNoise.Generate2D((i + pos_x) & (len - 1), pos_y, frequency, persistence, octave, rand_seed);
		}
	}


	/// <summary>
	/// Writes the selected curve from the current tables and does nothing when no list item is
	/// selected.
	/// </summary>
	void UpdateCurve()
	{
		var node_param = NodeParam;
		if (node_param != null) PutKeyframe(node_param);
	}

	/// <summary>
	/// Maps the list box selection to param_list_ by position; -1 (nothing selected) yields null,
	/// which UpdateCurve and the paint handler both test before using the result.
	/// </summary>
	TimelineCurvePanelBase NodeParam { get { if (TargetCurveListView.SelectedIndex != -1) { return param_list_[TargetCurveListView.SelectedIndex]; } return null; } }

	/// <summary>
	/// Lower bound of a component's output range, taken as the smaller of its two range controls so
	/// reversed entries still work: min 5 and max 2 give 2 here and 5 from MaxValue. Indices past 2
	/// return 0.0.
	/// </summary>
	double	MinValue(int index)
	{
		switch(index) {
		case 0: return (double)System.Math.Min(X_MinValue.Value, X_MaxValue.Value);
		case 1: return (double)System.Math.Min(Y_MinValue.Value, Y_MaxValue.Value);
		case 2: return (double)System.Math.Min(Z_MinValue.Value, Z_MaxValue.Value);
		default: return 0.0;
		}
	}

	/// <summary>
	/// Counterpart to MinValue, taking the larger of the pair, so MinValue(i) &lt;= MaxValue(i)
	/// always holds; equal entries give a zero-width range and a flat curve at that value.
	/// </summary>
	double	MaxValue(int index)
	{
		switch(index) {
		case 0: return (double)System.Math.Max(X_MinValue.Value, X_MaxValue.Value);
		case 1: return (double)System.Math.Max(Y_MinValue.Value, Y_MaxValue.Value);
		case 2: return (double)System.Math.Max(Z_MinValue.Value, Z_MaxValue.Value);
		default: return 0.0;
		}
	}


	/// <summary>
	/// Builds the keyframe values for the target panel, commits them through a node edit command,
	/// then repaints every view.
	/// </summary>
	void PutKeyframe(TimelineCurvePanelBase node_param)
	{
		// The control's 2..1024 range keeps this at least 2.
		int segment_count = (int)SegmentCount.Value;
		double[] min_value = new double[node_param.ElementCount];
		double[] max_value = new double[node_param.ElementCount];
		// Ranges are read once per call, and only for as many components as the panel has.
		for(int i = 0; i < node_param.ElementCount; ++i) {
			min_value[i] = MinValue(i);
			max_value[i] = MaxValue(i);
		}
		// Spacing between sample positions on the 0..1 table scale; 100 segments give 1/99 ≈
		// 0.0101, so sample 0 sits at 0 and sample 99 at about 1.
		float step = 1.0f / (segment_count - 1);
		float ratio = 0.0f;
		// Values are interleaved by sample: with ElementCount 3, sample i occupies values[3i],
		// values[3i+1] and values[3i+2] for X, Y and Z.
		float[] values = new float[segment_count * node_param.ElementCount];
		for(int i = 0; i != segment_count; ++i) {
			for(int j = 0; j != node_param.ElementCount; ++j) {
				// Component j always reads table noise_[j] with the range at index j, so the first
				// element uses the X group, the second Y and the third Z.
				values[i * node_param.ElementCount + j] = (float)NoiseValue(ratio, noise_[j], min_value[j], max_value[j]);
			}
			// ratio is accumulated in float, so after many steps it can land slightly off the
			// exact fraction; NoiseValue clamps it to 0..1, which sends a last sample just above 1
			// to the final table entry.
			ratio += step;
		}
		// Always three types, one per group, whatever ElementCount is; MakeCurve receives the
		// whole list.
		var keyframetypes = new List<KeyframeType>();
		// The combo index is used as the enum value, so the combos' item order decides which
		// KeyframeType is chosen.
		keyframetypes.Add((KeyframeType)X_Type.SelectedIndex);
		keyframetypes.Add((KeyframeType)Y_Type.SelectedIndex);
		keyframetypes.Add((KeyframeType)Z_Type.SelectedIndex);
		// The curve change runs inside the delegate handed to the edit command for the panel's
		// parent data node; the delegate captures segment_count, values and keyframetypes, none of
		// which is modified after this point.
		Fenvarex.BM.IdeCore.cmd.run.Node.Edit<NodeBase>(node_param.Parent.DataNode,
			new Fenvarex.BM.IdeCore.cmd.Node.Edit<NodeBase>.EditDelegate((NodeBase n) =>
			{
				node_param.MakeCurve(segment_count, values, keyframetypes, null, null);
			})
		);
		// Repaints every view so the rewritten curve shows elsewhere too; the local preview is
		// refreshed separately by the handlers that call this.
		ApplicationManager.Instance.ForceRepaintAll();
	}

	/// <summary>
	/// Samples a table at a 0..1 position by linear interpolation between neighbouring entries,
	/// then scales the result from 0..1 into min_value..max_value.
	/// </summary>
	double NoiseValue(double ratio, double[] src, double min_value, double max_value)
	{
		// Clamping keeps out-of-range positions on the end entries instead of reading outside the
		// array.
		ratio = System.Math.Min(System.Math.Max(ratio, 0.0), 1.0);
		// Example with 256 entries and ratio 0.5: v = 127.5, so k = 127 and n = 0.5, and the
		// result lies halfway between src[127] and src[128].
		double v = ratio * (src.Length - 1);
		double m = System.Math.Floor(v);
		double n = v - m;
		int k = (int)m;
		// At ratio 1 the index is the last entry, which has no right neighbour, so it is returned
		// as it is instead of reading src[k+1].
		double r = k == (src.Length-1) ? src[k] : (src[k+1] - src[k])*n + src[k];
		// Table values 0 and 1 map to min_value and max_value; r = 0.4 with a range of -1..3 gives
		// 0.4 * 4 - 1 = 0.6. Values outside 0..1 land outside the range.
		return r * (max_value - min_value) + min_value;
	}

	/// <summary>
	/// Draws the noise tables, not the written keyframes, scaled into the ranges currently set, so
	/// the preview changes even when nothing has been written yet.
	/// </summary>
	void paintPanel1_Paint(object sender, PaintEventArgs e)
	{
		Graphics	g = e.Graphics;
		var node_param = NodeParam;
		// Nothing is drawn without a selected curve, because its element count decides which
		// components appear.
		if (node_param != null) {
			double	x_min = MinValue(0);
			double	x_max = MaxValue(0);
			double	y_min = MinValue(1);
			double	y_max = MaxValue(1);
			double	z_min = MinValue(2);
			double	z_max = MaxValue(2);
			// One shared vertical scale is built from all three ranges even when fewer components
			// are drawn, so a wide Y or Z range flattens the X line on screen.
			double	min_value = System.Math.Min(System.Math.Min(x_min, y_min), z_min);
			double	max_value = System.Math.Max(System.Math.Max(x_max, y_max), z_max);
			// Components are drawn Z, then Y, then X, so the red X line ends up on top where they
			// overlap; element counts other than 1, 2 or 3 draw nothing.
			switch (node_param.ElementCount) {
			case 3:
				DrawPreviewCurve(g, Pens.Blue, noise_[2], z_min, z_max, min_value, max_value);
				DrawPreviewCurve(g, Pens.Green, noise_[1], y_min, y_max, min_value, max_value);
				DrawPreviewCurve(g, Pens.Red, noise_[0], x_min, x_max, min_value, max_value);
				break;
			case 2:
				DrawPreviewCurve(g, Pens.Green, noise_[1], y_min, y_max, min_value, max_value);
				DrawPreviewCurve(g, Pens.Red, noise_[0], x_min, x_max, min_value, max_value);
				break;
			case 1:
				DrawPreviewCurve(g, Pens.Red, noise_[0], x_min, x_max, min_value, max_value);
				break;
			}
		}
	}

	/// <summary>
	/// Draws one table as a polyline: each entry is first scaled into its own min..max, then placed
	/// on the shared all_min..all_max scale inside a 256-pixel square with margins above and below.
	/// </summary>
	void DrawPreviewCurve(Graphics g, Pen pen, double[] table, double min, double max, double all_min, double all_max)
	{
		// Fixed at 256 to match the table length and used for both axes: one pixel per entry
		// across, and the vertical pixel span.
		int	width = 256;
		// A 25.6-pixel offset (10% of 256) that, together with mul = 0.8, leaves a margin of about
		// 10% above and below the curve.
		double	center = width * 0.1;
		double	mul = 0.8;
		// Stops at width-1 because each step draws from entry i to i+1, giving 255 segments
		// without reading past entry 255.
		for (int i=0; i!=width-1; ++i) {
			double	v0 = table[i+0];
			double	v1 = table[i+1];
			// Same mapping NoiseValue applies, so the preview shows the values keyframes would get
			// at these positions.
			double	v2 = ((v0 * (max - min)) + min);
			double	v3 = ((v1 * (max - min)) + min);
			// Position within the shared range, shrunk to 0..0.8.
			double	r0 = (v2 - all_min) / (all_max - all_min) * mul;
			double	r1 = (v3 - all_min) / (all_max - all_min) * mul;
			// Y is flipped so larger values sit higher: r = 0 gives 255 - (int)25.6 = 230 and r =
			// 0.8 gives 255 - (int)230.4 = 25, so the curve stays between rows 25 and 230.
			g.DrawLine(pen, new Point(i, width-1 - (int)(r0 * width + center)), new Point(i+1, width-1 - (int)(r1 * width + center)));
		}
	}
	
   	/// <summary>
   	/// The components container is released only on an explicit dispose; Form's own disposal runs
   	/// in both cases.
   	/// </summary>
   	protected override void Dispose( bool disposing )
   	{
		if( disposing ) {
			if( components != null ) components.Dispose();
		}
		base.Dispose( disposing );
	}
	#endregion


	#region Windows フォーム デザイナ生成コード
	/// <summary>
	/// Creates every control, applies layout and text from the form's resources, sets numeric
	/// limits and defaults, and wires each group's change events to its handler.
	/// </summary>
	private void InitializeComponent ()
	{
		// Each ApplyResources call below copies the resource entries stored under a control's name
		// onto that control.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimelineViewEditNoiseCurveForm));
		this.label3 = new System.Windows.Forms.Label();
		this.TargetCurveListView = new System.Windows.Forms.ListBox();
		this.OkButton = new System.Windows.Forms.Button();
		this.Cancel = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.X_MaxValue = new Fenvarex.Control.NumberEdit();
		this.X_MinValue = new Fenvarex.Control.NumberEdit();
		this.X_Random = new Fenvarex.Control.NumberEdit();
		this.X_ParamX = new Fenvarex.Control.NumberEdit();
		this.X_ParamY = new Fenvarex.Control.NumberEdit();
		this.PreviewPanel = new Fenvarex.Control.PaintPanel();
		this.X_Octave = new Fenvarex.Control.NumberEdit();
		this.X_Persistence = new Fenvarex.Control.NumberEdit();
		this.X_Frequency = new Fenvarex.Control.NumberEdit();
		this.label10 = new System.Windows.Forms.Label();
		this.SegmentCount = new Fenvarex.Control.NumberEdit();
		this.XRGroupBox = new System.Windows.Forms.GroupBox();
		this.breakLine2 = new Fenvarex.Control.BreakLine();
		this.breakLine1 = new Fenvarex.Control.BreakLine();
		this.label11 = new System.Windows.Forms.Label();
		this.X_Type = new System.Windows.Forms.ComboBox();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.breakLine3 = new Fenvarex.Control.BreakLine();
		this.breakLine4 = new Fenvarex.Control.BreakLine();
		this.label12 = new System.Windows.Forms.Label();
		this.Y_Type = new System.Windows.Forms.ComboBox();
		this.Y_Octave = new Fenvarex.Control.NumberEdit();
		this.Y_MaxValue = new Fenvarex.Control.NumberEdit();
		this.label13 = new System.Windows.Forms.Label();
		this.Y_Frequency = new Fenvarex.Control.NumberEdit();
		this.label14 = new System.Windows.Forms.Label();
		this.Y_MinValue = new Fenvarex.Control.NumberEdit();
		this.Y_Persistence = new Fenvarex.Control.NumberEdit();
		this.label15 = new System.Windows.Forms.Label();
		this.label16 = new System.Windows.Forms.Label();
		this.Y_Random = new Fenvarex.Control.NumberEdit();
		this.label17 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.Y_ParamX = new Fenvarex.Control.NumberEdit();
		this.Y_ParamY = new Fenvarex.Control.NumberEdit();
		this.label19 = new System.Windows.Forms.Label();
		this.label20 = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.breakLine5 = new Fenvarex.Control.BreakLine();
		this.breakLine6 = new Fenvarex.Control.BreakLine();
		this.label21 = new System.Windows.Forms.Label();
		this.Z_Type = new System.Windows.Forms.ComboBox();
		this.Z_Octave = new Fenvarex.Control.NumberEdit();
		this.Z_MaxValue = new Fenvarex.Control.NumberEdit();
		this.label22 = new System.Windows.Forms.Label();
		this.Z_Frequency = new Fenvarex.Control.NumberEdit();
		this.label23 = new System.Windows.Forms.Label();
		this.Z_MinValue = new Fenvarex.Control.NumberEdit();
		this.Z_Persistence = new Fenvarex.Control.NumberEdit();
		this.label24 = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.Z_Random = new Fenvarex.Control.NumberEdit();
		this.label26 = new System.Windows.Forms.Label();
		this.label27 = new System.Windows.Forms.Label();
		this.Z_ParamX = new Fenvarex.Control.NumberEdit();
		this.Z_ParamY = new Fenvarex.Control.NumberEdit();
		this.label28 = new System.Windows.Forms.Label();
		this.label29 = new System.Windows.Forms.Label();
		this.label30 = new System.Windows.Forms.Label();
		this.AutoUpdate = new System.Windows.Forms.CheckBox();
		this.UpdateButton = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.X_MaxValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_MinValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Random)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_ParamX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_ParamY)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Octave)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Persistence)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Frequency)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.SegmentCount)).BeginInit();
		// Layout of the group boxes and the form is suspended while controls are added and resumed
		// at the end, so layout runs once rather than after every addition.
		this.XRGroupBox.SuspendLayout();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Y_Octave)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_MaxValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Frequency)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_MinValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Persistence)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Random)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_ParamX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_ParamY)).BeginInit();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Z_Octave)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_MaxValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Frequency)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_MinValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Persistence)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Random)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_ParamX)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_ParamY)).BeginInit();
		// Paired with ResumeLayout(false) and PerformLayout at the end of this method.
		this.SuspendLayout();
		// 
		// label3
		// 
		resources.ApplyResources(this.label3, "label3");
		this.label3.Name = "label3";
		// 
		// TargetCurveListView
		// 
		resources.ApplyResources(this.TargetCurveListView, "TargetCurveListView");
		this.TargetCurveListView.FormattingEnabled = true;
		this.TargetCurveListView.Name = "TargetCurveListView";
		// 
		// OkButton
		// 
		resources.ApplyResources(this.OkButton, "OkButton");
		// Clicking it closes a modally shown form with DialogResult.OK; no click handler is
		// attached, so it writes no curve itself.
		this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OkButton.Name = "OkButton";
		this.OkButton.UseVisualStyleBackColor = true;
		// 
		// Cancel
		// 
		resources.ApplyResources(this.Cancel, "Cancel");
		// Also reached with Esc through CancelButton below; like OK, it only sets the dialog
		// result.
		this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Cancel.Name = "Cancel";
		this.Cancel.UseVisualStyleBackColor = true;
		// 
		// label1
		// 
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// label2
		// 
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		// 
		// label4
		// 
		resources.ApplyResources(this.label4, "label4");
		this.label4.Name = "label4";
		// 
		// label5
		// 
		resources.ApplyResources(this.label5, "label5");
		this.label5.Name = "label5";
		// 
		// label6
		// 
		resources.ApplyResources(this.label6, "label6");
		this.label6.Name = "label6";
		// 
		// label7
		// 
		resources.ApplyResources(this.label7, "label7");
		this.label7.Name = "label7";
		// 
		// label8
		// 
		resources.ApplyResources(this.label8, "label8");
		this.label8.Name = "label8";
		// 
		// label9
		// 
		resources.ApplyResources(this.label9, "label9");
		this.label9.Name = "label9";
		// 
		// X_MaxValue
		// 
		this.X_MaxValue.BackColor = System.Drawing.SystemColors.Window;
		// Two decimal places for the range bounds, so values such as 0.25 can be entered.
		this.X_MaxValue.DecimalPlaces = 2;
		this.X_MaxValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_MaxValue.DifferentValueDraw = false;
		this.X_MaxValue.EnableMultiSelect = true;
		resources.ApplyResources(this.X_MaxValue, "X_MaxValue");
		// decimal(int[]) takes the low, middle and high 32-bit parts plus a flags word; 99999999
		// with flags 0 is +99999999.
		this.X_MaxValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		// The flags word -2147483648 sets only the sign bit, so this minimum is -99999999, which
		// allows negative ranges.
		this.X_MaxValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.X_MaxValue.Name = "X_MaxValue";
		this.X_MaxValue.UseDifferentValueReset = true;
		// The default X range is 0 to 1 (the minimum below defaults to 0), so a table value maps
		// to itself until the range is edited.
		this.X_MaxValue.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.X_MaxValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		// Attached after Value is assigned, so the default above does not run UpdateX during
		// construction.
		this.X_MaxValue.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_MinValue
		// 
		this.X_MinValue.BackColor = System.Drawing.SystemColors.Window;
		this.X_MinValue.DecimalPlaces = 2;
		this.X_MinValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_MinValue.DifferentValueDraw = false;
		this.X_MinValue.EnableMultiSelect = true;
		resources.ApplyResources(this.X_MinValue, "X_MinValue");
		this.X_MinValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		this.X_MinValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.X_MinValue.Name = "X_MinValue";
		this.X_MinValue.UseDifferentValueReset = true;
		this.X_MinValue.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_MinValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_MinValue.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_Random
		// 
		this.X_Random.BackColor = System.Drawing.SystemColors.Window;
		this.X_Random.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_Random.DifferentValueDraw = false;
		this.X_Random.EnableMultiSelect = true;
		resources.ApplyResources(this.X_Random, "X_Random");
		// Seed range 0..65535; the value is cast to int and passed to Generate2D as rand_seed.
		this.X_Random.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.X_Random.Name = "X_Random";
		this.X_Random.UseDifferentValueReset = true;
		this.X_Random.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_Random.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_Random.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_ParamX
		// 
		this.X_ParamX.BackColor = System.Drawing.SystemColors.Window;
		this.X_ParamX.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_ParamX.DifferentValueDraw = false;
		this.X_ParamX.EnableMultiSelect = true;
		resources.ApplyResources(this.X_ParamX, "X_ParamX");
		// ParamX tops out at 255, the last table index; Update's mask wraps any offset into 0..255
		// in any case.
		this.X_ParamX.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.X_ParamX.Name = "X_ParamX";
		this.X_ParamX.UseDifferentValueReset = true;
		this.X_ParamX.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_ParamX.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_ParamX.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_ParamY
		// 
		this.X_ParamY.BackColor = System.Drawing.SystemColors.Window;
		this.X_ParamY.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_ParamY.DifferentValueDraw = false;
		this.X_ParamY.EnableMultiSelect = true;
		resources.ApplyResources(this.X_ParamY, "X_ParamY");
		// ParamY, passed as the fixed y row, is limited to 0..255 as well.
		this.X_ParamY.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.X_ParamY.Name = "X_ParamY";
		this.X_ParamY.UseDifferentValueReset = true;
		this.X_ParamY.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_ParamY.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_ParamY.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// PreviewPanel
		// 
		resources.ApplyResources(this.PreviewPanel, "PreviewPanel");
		this.PreviewPanel.BackColor = System.Drawing.Color.Silver;
		this.PreviewPanel.DoubleBuffered = true;
		this.PreviewPanel.FillBackground = true;
		this.PreviewPanel.Name = "PreviewPanel";
		// The preview's only drawing path; every Refresh on PreviewPanel ends up in
		// paintPanel1_Paint.
		this.PreviewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.paintPanel1_Paint);
		// 
		// X_Octave
		// 
		this.X_Octave.BackColor = System.Drawing.SystemColors.Window;
		this.X_Octave.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_Octave.DifferentValueDraw = false;
		this.X_Octave.EnableMultiSelect = true;
		resources.ApplyResources(this.X_Octave, "X_Octave");
		// Octave count is held between 1 and 15 and starts at 7.
		this.X_Octave.Maximum = new decimal(new int[] {
		15,
		0,
		0,
		0});
		this.X_Octave.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.X_Octave.Name = "X_Octave";
		this.X_Octave.UseDifferentValueReset = true;
		this.X_Octave.Value = new decimal(new int[] {
		7,
		0,
		0,
		0});
		this.X_Octave.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_Octave.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_Persistence
		// 
		this.X_Persistence.BackColor = System.Drawing.SystemColors.Window;
		this.X_Persistence.DecimalPlaces = 3;
		this.X_Persistence.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_Persistence.DifferentValueDraw = false;
		this.X_Persistence.EnableMultiSelect = true;
		// Flags 196608 is a scale of 3 (3 << 16), so the increment is 1 / 1000 = 0.001, matching
		// the three decimal places.
		this.X_Persistence.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.X_Persistence, "X_Persistence");
		// Persistence is capped at 1.
		this.X_Persistence.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.X_Persistence.Name = "X_Persistence";
		this.X_Persistence.UseDifferentValueReset = true;
		// Flags 65536 is a scale of 1, so the default persistence is 5 / 10 = 0.5.
		this.X_Persistence.Value = new decimal(new int[] {
		5,
		0,
		0,
		65536});
		this.X_Persistence.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_Persistence.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// X_Frequency
		// 
		this.X_Frequency.BackColor = System.Drawing.SystemColors.Window;
		this.X_Frequency.DecimalPlaces = 3;
		this.X_Frequency.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.X_Frequency.DifferentValueDraw = false;
		this.X_Frequency.EnableMultiSelect = true;
		this.X_Frequency.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.X_Frequency, "X_Frequency");
		// Frequency is capped at 1.
		this.X_Frequency.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.X_Frequency.Name = "X_Frequency";
		this.X_Frequency.UseDifferentValueReset = true;
		// Flags 131072 is a scale of 2, so the default frequency is 5 / 100 = 0.05.
		this.X_Frequency.Value = new decimal(new int[] {
		5,
		0,
		0,
		131072});
		this.X_Frequency.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.X_Frequency.ValueChanged += new System.EventHandler(this.UpdateX);
		// 
		// label10
		// 
		resources.ApplyResources(this.label10, "label10");
		this.label10.Name = "label10";
		// 
		// SegmentCount
		// 
		resources.ApplyResources(this.SegmentCount, "SegmentCount");
		this.SegmentCount.BackColor = System.Drawing.SystemColors.Window;
		this.SegmentCount.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.SegmentCount.DifferentValueDraw = false;
		this.SegmentCount.EnableMultiSelect = true;
		// At most 1024 samples, so PutKeyframe allocates at most 3072 floats for a three-element
		// curve.
		this.SegmentCount.Maximum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		// A minimum of 2 keeps 1.0f / (segment_count - 1) in PutKeyframe from dividing by zero.
		this.SegmentCount.Minimum = new decimal(new int[] {
		2,
		0,
		0,
		0});
		this.SegmentCount.Name = "SegmentCount";
		this.SegmentCount.UseDifferentValueReset = true;
		// Starts at 100 samples.
		this.SegmentCount.Value = new decimal(new int[] {
		100,
		0,
		0,
		0});
		this.SegmentCount.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		// Wired to its own handler rather than to UpdateX/Y/Z, since a count change calls for a
		// rewrite but no new noise.
		this.SegmentCount.ValueChanged += new System.EventHandler(this.SegmentCount_ValueChanged);
		// 
		// XRGroupBox
		// 
		resources.ApplyResources(this.XRGroupBox, "XRGroupBox");
		// The X group box holds every X control; their positions come from resources.
		this.XRGroupBox.Controls.Add(this.breakLine2);
		this.XRGroupBox.Controls.Add(this.breakLine1);
		this.XRGroupBox.Controls.Add(this.label11);
		this.XRGroupBox.Controls.Add(this.X_Type);
		this.XRGroupBox.Controls.Add(this.X_Octave);
		this.XRGroupBox.Controls.Add(this.X_MaxValue);
		this.XRGroupBox.Controls.Add(this.label8);
		this.XRGroupBox.Controls.Add(this.X_Frequency);
		this.XRGroupBox.Controls.Add(this.label9);
		this.XRGroupBox.Controls.Add(this.X_MinValue);
		this.XRGroupBox.Controls.Add(this.X_Persistence);
		this.XRGroupBox.Controls.Add(this.label1);
		this.XRGroupBox.Controls.Add(this.label2);
		this.XRGroupBox.Controls.Add(this.X_Random);
		this.XRGroupBox.Controls.Add(this.label4);
		this.XRGroupBox.Controls.Add(this.label7);
		this.XRGroupBox.Controls.Add(this.X_ParamX);
		this.XRGroupBox.Controls.Add(this.X_ParamY);
		this.XRGroupBox.Controls.Add(this.label6);
		this.XRGroupBox.Controls.Add(this.label5);
		this.XRGroupBox.Name = "XRGroupBox";
		this.XRGroupBox.TabStop = false;
		// 
		// breakLine2
		// 
		this.breakLine2.HeaderText = "Noise";
		resources.ApplyResources(this.breakLine2, "breakLine2");
		this.breakLine2.Name = "breakLine2";
		this.breakLine2.TabStop = false;
		// 
		// breakLine1
		// 
		this.breakLine1.HeaderText = "Curve";
		resources.ApplyResources(this.breakLine1, "breakLine1");
		this.breakLine1.Name = "breakLine1";
		this.breakLine1.TabStop = false;
		// 
		// label11
		// 
		resources.ApplyResources(this.label11, "label11");
		this.label11.Name = "label11";
		// 
		// X_Type
		// 
		this.X_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.X_Type.FormattingEnabled = true;
		// Two entries from resources, so SelectedIndex can only be 0 or 1, the values PutKeyframe
		// casts to KeyframeType.
		this.X_Type.Items.AddRange(new object[] {
		resources.GetString("X_Type.Items"),
		resources.GetString("X_Type.Items1")});
		resources.ApplyResources(this.X_Type, "X_Type");
		this.X_Type.Name = "X_Type";
		// Changing the type also runs UpdateX, so the table is rebuilt even though the type only
		// matters when the curve is written.
		this.X_Type.SelectedIndexChanged += new System.EventHandler(this.UpdateX);
		// 
		// groupBox1
		// 
		resources.ApplyResources(this.groupBox1, "groupBox1");
		this.groupBox1.Controls.Add(this.breakLine3);
		this.groupBox1.Controls.Add(this.breakLine4);
		this.groupBox1.Controls.Add(this.label12);
		this.groupBox1.Controls.Add(this.Y_Type);
		this.groupBox1.Controls.Add(this.Y_Octave);
		this.groupBox1.Controls.Add(this.Y_MaxValue);
		this.groupBox1.Controls.Add(this.label13);
		this.groupBox1.Controls.Add(this.Y_Frequency);
		this.groupBox1.Controls.Add(this.label14);
		this.groupBox1.Controls.Add(this.Y_MinValue);
		this.groupBox1.Controls.Add(this.Y_Persistence);
		this.groupBox1.Controls.Add(this.label15);
		this.groupBox1.Controls.Add(this.label16);
		this.groupBox1.Controls.Add(this.Y_Random);
		this.groupBox1.Controls.Add(this.label17);
		this.groupBox1.Controls.Add(this.label18);
		this.groupBox1.Controls.Add(this.Y_ParamX);
		this.groupBox1.Controls.Add(this.Y_ParamY);
		this.groupBox1.Controls.Add(this.label19);
		this.groupBox1.Controls.Add(this.label20);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.TabStop = false;
		// 
		// breakLine3
		// 
		this.breakLine3.HeaderText = "Noise";
		resources.ApplyResources(this.breakLine3, "breakLine3");
		this.breakLine3.Name = "breakLine3";
		this.breakLine3.TabStop = false;
		// 
		// breakLine4
		// 
		this.breakLine4.HeaderText = "Curve";
		resources.ApplyResources(this.breakLine4, "breakLine4");
		this.breakLine4.Name = "breakLine4";
		this.breakLine4.TabStop = false;
		// 
		// label12
		// 
		resources.ApplyResources(this.label12, "label12");
		this.label12.Name = "label12";
		// 
		// Y_Type
		// 
		this.Y_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Y_Type.FormattingEnabled = true;
		this.Y_Type.Items.AddRange(new object[] {
		resources.GetString("Y_Type.Items"),
		resources.GetString("Y_Type.Items1")});
		resources.ApplyResources(this.Y_Type, "Y_Type");
		this.Y_Type.Name = "Y_Type";
		// Y_Type goes to UpdateY, like every value control in groupBox1.
		this.Y_Type.SelectedIndexChanged += new System.EventHandler(this.UpdateY);
		// 
		// Y_Octave
		// 
		this.Y_Octave.BackColor = System.Drawing.SystemColors.Window;
		this.Y_Octave.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_Octave.DifferentValueDraw = false;
		this.Y_Octave.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_Octave, "Y_Octave");
		this.Y_Octave.Maximum = new decimal(new int[] {
		15,
		0,
		0,
		0});
		this.Y_Octave.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Y_Octave.Name = "Y_Octave";
		this.Y_Octave.UseDifferentValueReset = true;
		this.Y_Octave.Value = new decimal(new int[] {
		7,
		0,
		0,
		0});
		this.Y_Octave.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_Octave.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// Y_MaxValue
		// 
		this.Y_MaxValue.BackColor = System.Drawing.SystemColors.Window;
		this.Y_MaxValue.DecimalPlaces = 2;
		this.Y_MaxValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_MaxValue.DifferentValueDraw = false;
		this.Y_MaxValue.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_MaxValue, "Y_MaxValue");
		this.Y_MaxValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		this.Y_MaxValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.Y_MaxValue.Name = "Y_MaxValue";
		this.Y_MaxValue.UseDifferentValueReset = true;
		// Y defaults match X: range 0 to 1, frequency 0.05, persistence 0.5, 7 octaves, offsets
		// and seed 0.
		this.Y_MaxValue.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Y_MaxValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_MaxValue.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// label13
		// 
		resources.ApplyResources(this.label13, "label13");
		this.label13.Name = "label13";
		// 
		// Y_Frequency
		// 
		this.Y_Frequency.BackColor = System.Drawing.SystemColors.Window;
		this.Y_Frequency.DecimalPlaces = 3;
		this.Y_Frequency.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_Frequency.DifferentValueDraw = false;
		this.Y_Frequency.EnableMultiSelect = true;
		this.Y_Frequency.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.Y_Frequency, "Y_Frequency");
		this.Y_Frequency.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Y_Frequency.Name = "Y_Frequency";
		this.Y_Frequency.UseDifferentValueReset = true;
		this.Y_Frequency.Value = new decimal(new int[] {
		5,
		0,
		0,
		131072});
		this.Y_Frequency.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_Frequency.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// label14
		// 
		resources.ApplyResources(this.label14, "label14");
		this.label14.Name = "label14";
		// 
		// Y_MinValue
		// 
		this.Y_MinValue.BackColor = System.Drawing.SystemColors.Window;
		this.Y_MinValue.DecimalPlaces = 2;
		this.Y_MinValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_MinValue.DifferentValueDraw = false;
		this.Y_MinValue.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_MinValue, "Y_MinValue");
		this.Y_MinValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		this.Y_MinValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.Y_MinValue.Name = "Y_MinValue";
		this.Y_MinValue.UseDifferentValueReset = true;
		this.Y_MinValue.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_MinValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_MinValue.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// Y_Persistence
		// 
		this.Y_Persistence.BackColor = System.Drawing.SystemColors.Window;
		this.Y_Persistence.DecimalPlaces = 3;
		this.Y_Persistence.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_Persistence.DifferentValueDraw = false;
		this.Y_Persistence.EnableMultiSelect = true;
		this.Y_Persistence.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.Y_Persistence, "Y_Persistence");
		this.Y_Persistence.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Y_Persistence.Name = "Y_Persistence";
		this.Y_Persistence.UseDifferentValueReset = true;
		this.Y_Persistence.Value = new decimal(new int[] {
		5,
		0,
		0,
		65536});
		this.Y_Persistence.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_Persistence.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// label15
		// 
		resources.ApplyResources(this.label15, "label15");
		this.label15.Name = "label15";
		// 
		// label16
		// 
		resources.ApplyResources(this.label16, "label16");
		this.label16.Name = "label16";
		// 
		// Y_Random
		// 
		this.Y_Random.BackColor = System.Drawing.SystemColors.Window;
		this.Y_Random.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_Random.DifferentValueDraw = false;
		this.Y_Random.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_Random, "Y_Random");
		this.Y_Random.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.Y_Random.Name = "Y_Random";
		this.Y_Random.UseDifferentValueReset = true;
		this.Y_Random.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_Random.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_Random.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// label17
		// 
		resources.ApplyResources(this.label17, "label17");
		this.label17.Name = "label17";
		// 
		// label18
		// 
		resources.ApplyResources(this.label18, "label18");
		this.label18.Name = "label18";
		// 
		// Y_ParamX
		// 
		this.Y_ParamX.BackColor = System.Drawing.SystemColors.Window;
		this.Y_ParamX.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_ParamX.DifferentValueDraw = false;
		this.Y_ParamX.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_ParamX, "Y_ParamX");
		this.Y_ParamX.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.Y_ParamX.Name = "Y_ParamX";
		this.Y_ParamX.UseDifferentValueReset = true;
		this.Y_ParamX.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_ParamX.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_ParamX.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// Y_ParamY
		// 
		this.Y_ParamY.BackColor = System.Drawing.SystemColors.Window;
		this.Y_ParamY.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_ParamY.DifferentValueDraw = false;
		this.Y_ParamY.EnableMultiSelect = true;
		resources.ApplyResources(this.Y_ParamY, "Y_ParamY");
		this.Y_ParamY.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.Y_ParamY.Name = "Y_ParamY";
		this.Y_ParamY.UseDifferentValueReset = true;
		this.Y_ParamY.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Y_ParamY.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Y_ParamY.ValueChanged += new System.EventHandler(this.UpdateY);
		// 
		// label19
		// 
		resources.ApplyResources(this.label19, "label19");
		this.label19.Name = "label19";
		// 
		// label20
		// 
		resources.ApplyResources(this.label20, "label20");
		this.label20.Name = "label20";
		// 
		// groupBox2
		// 
		resources.ApplyResources(this.groupBox2, "groupBox2");
		// groupBox2 holds the Z controls, all wired to UpdateZ below.
		this.groupBox2.Controls.Add(this.breakLine5);
		this.groupBox2.Controls.Add(this.breakLine6);
		this.groupBox2.Controls.Add(this.label21);
		this.groupBox2.Controls.Add(this.Z_Type);
		this.groupBox2.Controls.Add(this.Z_Octave);
		this.groupBox2.Controls.Add(this.Z_MaxValue);
		this.groupBox2.Controls.Add(this.label22);
		this.groupBox2.Controls.Add(this.Z_Frequency);
		this.groupBox2.Controls.Add(this.label23);
		this.groupBox2.Controls.Add(this.Z_MinValue);
		this.groupBox2.Controls.Add(this.Z_Persistence);
		this.groupBox2.Controls.Add(this.label24);
		this.groupBox2.Controls.Add(this.label25);
		this.groupBox2.Controls.Add(this.Z_Random);
		this.groupBox2.Controls.Add(this.label26);
		this.groupBox2.Controls.Add(this.label27);
		this.groupBox2.Controls.Add(this.Z_ParamX);
		this.groupBox2.Controls.Add(this.Z_ParamY);
		this.groupBox2.Controls.Add(this.label28);
		this.groupBox2.Controls.Add(this.label29);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.TabStop = false;
		// 
		// breakLine5
		// 
		this.breakLine5.HeaderText = "Noise";
		resources.ApplyResources(this.breakLine5, "breakLine5");
		this.breakLine5.Name = "breakLine5";
		this.breakLine5.TabStop = false;
		// 
		// breakLine6
		// 
		this.breakLine6.HeaderText = "Curve";
		resources.ApplyResources(this.breakLine6, "breakLine6");
		this.breakLine6.Name = "breakLine6";
		this.breakLine6.TabStop = false;
		// 
		// label21
		// 
		resources.ApplyResources(this.label21, "label21");
		this.label21.Name = "label21";
		// 
		// Z_Type
		// 
		this.Z_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Z_Type.FormattingEnabled = true;
		this.Z_Type.Items.AddRange(new object[] {
		resources.GetString("Z_Type.Items"),
		resources.GetString("Z_Type.Items1")});
		resources.ApplyResources(this.Z_Type, "Z_Type");
		this.Z_Type.Name = "Z_Type";
		// Z_Type's change is the last of the three fired by InitializeControl, and it fills
		// noise_[2].
		this.Z_Type.SelectedIndexChanged += new System.EventHandler(this.UpdateZ);
		// 
		// Z_Octave
		// 
		this.Z_Octave.BackColor = System.Drawing.SystemColors.Window;
		this.Z_Octave.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_Octave.DifferentValueDraw = false;
		this.Z_Octave.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_Octave, "Z_Octave");
		this.Z_Octave.Maximum = new decimal(new int[] {
		15,
		0,
		0,
		0});
		this.Z_Octave.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Z_Octave.Name = "Z_Octave";
		this.Z_Octave.UseDifferentValueReset = true;
		this.Z_Octave.Value = new decimal(new int[] {
		7,
		0,
		0,
		0});
		this.Z_Octave.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_Octave.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// Z_MaxValue
		// 
		this.Z_MaxValue.BackColor = System.Drawing.SystemColors.Window;
		this.Z_MaxValue.DecimalPlaces = 2;
		this.Z_MaxValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_MaxValue.DifferentValueDraw = false;
		this.Z_MaxValue.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_MaxValue, "Z_MaxValue");
		this.Z_MaxValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		this.Z_MaxValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.Z_MaxValue.Name = "Z_MaxValue";
		this.Z_MaxValue.UseDifferentValueReset = true;
		// The Z range also defaults to 0..1, so by default all three components share a 0..1
		// preview scale.
		this.Z_MaxValue.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Z_MaxValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_MaxValue.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// label22
		// 
		resources.ApplyResources(this.label22, "label22");
		this.label22.Name = "label22";
		// 
		// Z_Frequency
		// 
		this.Z_Frequency.BackColor = System.Drawing.SystemColors.Window;
		this.Z_Frequency.DecimalPlaces = 3;
		this.Z_Frequency.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_Frequency.DifferentValueDraw = false;
		this.Z_Frequency.EnableMultiSelect = true;
		this.Z_Frequency.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.Z_Frequency, "Z_Frequency");
		this.Z_Frequency.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Z_Frequency.Name = "Z_Frequency";
		this.Z_Frequency.UseDifferentValueReset = true;
		this.Z_Frequency.Value = new decimal(new int[] {
		5,
		0,
		0,
		131072});
		this.Z_Frequency.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_Frequency.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// label23
		// 
		resources.ApplyResources(this.label23, "label23");
		this.label23.Name = "label23";
		// 
		// Z_MinValue
		// 
		this.Z_MinValue.BackColor = System.Drawing.SystemColors.Window;
		this.Z_MinValue.DecimalPlaces = 2;
		this.Z_MinValue.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_MinValue.DifferentValueDraw = false;
		this.Z_MinValue.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_MinValue, "Z_MinValue");
		this.Z_MinValue.Maximum = new decimal(new int[] {
		99999999,
		0,
		0,
		0});
		this.Z_MinValue.Minimum = new decimal(new int[] {
		99999999,
		0,
		0,
		-2147483648});
		this.Z_MinValue.Name = "Z_MinValue";
		this.Z_MinValue.UseDifferentValueReset = true;
		this.Z_MinValue.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_MinValue.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_MinValue.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// Z_Persistence
		// 
		this.Z_Persistence.BackColor = System.Drawing.SystemColors.Window;
		this.Z_Persistence.DecimalPlaces = 3;
		this.Z_Persistence.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_Persistence.DifferentValueDraw = false;
		this.Z_Persistence.EnableMultiSelect = true;
		this.Z_Persistence.Increment = new decimal(new int[] {
		1,
		0,
		0,
		196608});
		resources.ApplyResources(this.Z_Persistence, "Z_Persistence");
		this.Z_Persistence.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.Z_Persistence.Name = "Z_Persistence";
		this.Z_Persistence.UseDifferentValueReset = true;
		this.Z_Persistence.Value = new decimal(new int[] {
		5,
		0,
		0,
		65536});
		this.Z_Persistence.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_Persistence.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// label24
		// 
		resources.ApplyResources(this.label24, "label24");
		this.label24.Name = "label24";
		// 
		// label25
		// 
		resources.ApplyResources(this.label25, "label25");
		this.label25.Name = "label25";
		// 
		// Z_Random
		// 
		this.Z_Random.BackColor = System.Drawing.SystemColors.Window;
		this.Z_Random.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_Random.DifferentValueDraw = false;
		this.Z_Random.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_Random, "Z_Random");
		this.Z_Random.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.Z_Random.Name = "Z_Random";
		this.Z_Random.UseDifferentValueReset = true;
		this.Z_Random.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_Random.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_Random.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// label26
		// 
		resources.ApplyResources(this.label26, "label26");
		this.label26.Name = "label26";
		// 
		// label27
		// 
		resources.ApplyResources(this.label27, "label27");
		this.label27.Name = "label27";
		// 
		// Z_ParamX
		// 
		this.Z_ParamX.BackColor = System.Drawing.SystemColors.Window;
		this.Z_ParamX.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_ParamX.DifferentValueDraw = false;
		this.Z_ParamX.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_ParamX, "Z_ParamX");
		this.Z_ParamX.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.Z_ParamX.Name = "Z_ParamX";
		this.Z_ParamX.UseDifferentValueReset = true;
		this.Z_ParamX.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_ParamX.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_ParamX.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// Z_ParamY
		// 
		this.Z_ParamY.BackColor = System.Drawing.SystemColors.Window;
		this.Z_ParamY.DifferentValue = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_ParamY.DifferentValueDraw = false;
		this.Z_ParamY.EnableMultiSelect = true;
		resources.ApplyResources(this.Z_ParamY, "Z_ParamY");
		this.Z_ParamY.Maximum = new decimal(new int[] {
		255,
		0,
		0,
		0});
		this.Z_ParamY.Name = "Z_ParamY";
		this.Z_ParamY.UseDifferentValueReset = true;
		this.Z_ParamY.Value = new decimal(new int[] {
		0,
		0,
		0,
		0});
		this.Z_ParamY.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
		this.Z_ParamY.ValueChanged += new System.EventHandler(this.UpdateZ);
		// 
		// label28
		// 
		resources.ApplyResources(this.label28, "label28");
		this.label28.Name = "label28";
		// 
		// label29
		// 
		resources.ApplyResources(this.label29, "label29");
		this.label29.Name = "label29";
		// 
		// label30
		// 
		resources.ApplyResources(this.label30, "label30");
		this.label30.Name = "label30";
		// 
		// AutoUpdate
		// 
		resources.ApplyResources(this.AutoUpdate, "AutoUpdate");
		// No Checked value is set in code, so unless the resources supply one the box starts
		// unchecked and edits only update the preview until Update is pressed.
		this.AutoUpdate.Name = "AutoUpdate";
		this.AutoUpdate.UseVisualStyleBackColor = true;
		// 
		// UpdateButton
		// 
		resources.ApplyResources(this.UpdateButton, "UpdateButton");
		this.UpdateButton.Name = "UpdateButton";
		this.UpdateButton.UseVisualStyleBackColor = true;
		// The only Click handler attached in this form.
		this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
		// 
		// TimelineViewEditNoiseCurveForm
		// 
		resources.ApplyResources(this, "$this");
		// Font-based auto scaling resizes the dialog with the system font.
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		// Pressing Esc clicks Cancel, closing the form with DialogResult.Cancel.
		this.CancelButton = this.Cancel;
		// Children of the form itself; the controls inside the three group boxes were added to
		// their boxes above.
		this.Controls.Add(this.UpdateButton);
		this.Controls.Add(this.AutoUpdate);
		this.Controls.Add(this.label30);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.XRGroupBox);
		this.Controls.Add(this.PreviewPanel);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.Cancel);
		this.Controls.Add(this.SegmentCount);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.TargetCurveListView);
		// No maximize, minimize, icon or taskbar entry, as for a secondary dialog.
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "TimelineViewEditNoiseCurveForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		((System.ComponentModel.ISupportInitialize)(this.X_MaxValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_MinValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Random)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_ParamX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_ParamY)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Octave)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Persistence)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.X_Frequency)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.SegmentCount)).EndInit();
		// These EndInit calls pair with the BeginInit calls at the top, closing the batch in which
		// each NumberEdit's properties were set.
		this.XRGroupBox.ResumeLayout(false);
		this.XRGroupBox.PerformLayout();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Y_Octave)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_MaxValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Frequency)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_MinValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Persistence)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_Random)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_ParamX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Y_ParamY)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Z_Octave)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_MaxValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Frequency)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_MinValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Persistence)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_Random)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_ParamX)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.Z_ParamY)).EndInit();
		// Completes the form's suspended layout now that every control is in place.
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
#endregion
}
