using System;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
	partial class Control
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Control ) );
			this.PropertySplitContainer = new System.Windows.Forms.SplitContainer();
			this.PreviewSplitContainer = new System.Windows.Forms.SplitContainer();
			this.Preview0PanelBase = new Fenvarex.Control.PaintPanel();
			this.Preview0Panel = new Fenvarex.Control.PaintPanel();
			this.Preview0HeaderPanel = new System.Windows.Forms.Panel();
			this.Preview0BackColorSelectButton = new Fenvarex.Control.ColorSelectButton();
			this.label1 = new System.Windows.Forms.Label();
			this.Preview1PanelBase = new Fenvarex.Control.PaintPanel();
			this.Preview1Panel = new Fenvarex.Control.PaintPanel();
			this.Preview1HeaderPanel = new System.Windows.Forms.Panel();
			this.Preview1BackColorSelectButton = new Fenvarex.Control.ColorSelectButton();
			this.label2 = new System.Windows.Forms.Label();
			this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ImageSize = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.GraphSplitContainer = new System.Windows.Forms.SplitContainer();
			this.GraphBasePanel = new System.Windows.Forms.Panel();
			this.GraphPanel = new Fenvarex.Control.PaintPanel();
			this.NodePutContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.Menu_Painter = new System.Windows.Forms.ToolStripMenuItem();
			this.光LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_SphereLight = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_RadialLight = new System.Windows.Forms.ToolStripMenuItem();
			this.ノイズNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_PointNoize = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_CircleNoize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Painter_Cloud = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Sand = new System.Windows.Forms.ToolStripMenuItem();
			this.画像PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Picture = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Checker = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Plane = new System.Windows.Forms.ToolStripMenuItem();
			this.図形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Circle = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Ellipse = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Painter_GradationRect = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_RotRoundRect = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_NAngle = new System.Windows.Forms.ToolStripMenuItem();
			this.線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_Line = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Painter_LineDia = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter = new System.Windows.Forms.ToolStripMenuItem();
			this.ブラーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_AmpBlur = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_MotionBlur = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_GaussBlur = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_RadialBlur = new System.Windows.Forms.ToolStripMenuItem();
			this.カラーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_ColorBalance = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_Channel = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_ChannelSwitch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Filter_HLS = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_HSV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Filter_Gamma = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_LogicalOperation = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_Posterization = new System.Windows.Forms.ToolStripMenuItem();
			this.効果ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Combiner_RotZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_Mosaic = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Filter_NormalMap = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Filter_Nop = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Combiner = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Combiner_Combine = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Combiner_Displace = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Combiner_DisplaceDiff = new System.Windows.Forms.ToolStripMenuItem();
			this.NodeContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.NodeContextMenu_PreviewSet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.NodeContextMenu_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.NodeContextMenu_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.propertyGrid2 = new System.Windows.Forms.PropertyGrid();
			this.propertyGrid3 = new System.Windows.Forms.PropertyGrid();
			this.paintPanel1 = new Fenvarex.Control.PaintPanel();
			this.paintPanel2 = new Fenvarex.Control.PaintPanel();
			this.paintPanel3 = new Fenvarex.Control.PaintPanel();
			this.paintPanel4 = new Fenvarex.Control.PaintPanel();
			this.paintPanel5 = new Fenvarex.Control.PaintPanel();
			this.paintPanel6 = new Fenvarex.Control.PaintPanel();
			this.PropertySplitContainer.Panel1.SuspendLayout();
			this.PropertySplitContainer.Panel2.SuspendLayout();
			this.PropertySplitContainer.SuspendLayout();
			this.PreviewSplitContainer.Panel1.SuspendLayout();
			this.PreviewSplitContainer.Panel2.SuspendLayout();
			this.PreviewSplitContainer.SuspendLayout();
			this.Preview0PanelBase.SuspendLayout();
			this.Preview0HeaderPanel.SuspendLayout();
			this.Preview1PanelBase.SuspendLayout();
			this.Preview1HeaderPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.GraphSplitContainer.Panel1.SuspendLayout();
			this.GraphSplitContainer.Panel2.SuspendLayout();
			this.GraphSplitContainer.SuspendLayout();
			this.GraphBasePanel.SuspendLayout();
			this.NodePutContextMenu.SuspendLayout();
			this.NodeContextMenu.SuspendLayout();
			this.paintPanel1.SuspendLayout();
			this.paintPanel3.SuspendLayout();
			this.paintPanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// PropertySplitContainer
			// 
			this.PropertySplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.PropertySplitContainer, "PropertySplitContainer" );
			this.PropertySplitContainer.Name = "PropertySplitContainer";
			// 
			// PropertySplitContainer.Panel1
			// 
			resources.ApplyResources( this.PropertySplitContainer.Panel1, "PropertySplitContainer.Panel1" );
			this.PropertySplitContainer.Panel1.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.PropertySplitContainer.Panel1.Controls.Add( this.PreviewSplitContainer );
			// 
			// PropertySplitContainer.Panel2
			// 
			this.PropertySplitContainer.Panel2.Controls.Add( this.PropertyGrid );
			this.PropertySplitContainer.Panel2.Controls.Add( this.panel1 );
			// 
			// PreviewSplitContainer
			// 
			this.PreviewSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.PreviewSplitContainer, "PreviewSplitContainer" );
			this.PreviewSplitContainer.Name = "PreviewSplitContainer";
			// 
			// PreviewSplitContainer.Panel1
			// 
			resources.ApplyResources( this.PreviewSplitContainer.Panel1, "PreviewSplitContainer.Panel1" );
			this.PreviewSplitContainer.Panel1.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.PreviewSplitContainer.Panel1.Controls.Add( this.Preview0PanelBase );
			this.PreviewSplitContainer.Panel1.Controls.Add( this.Preview0HeaderPanel );
			this.PreviewSplitContainer.Panel1.ForeColor = System.Drawing.Color.White;
			// 
			// PreviewSplitContainer.Panel2
			// 
			this.PreviewSplitContainer.Panel2.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.PreviewSplitContainer.Panel2.Controls.Add( this.Preview1PanelBase );
			this.PreviewSplitContainer.Panel2.Controls.Add( this.Preview1HeaderPanel );
			this.PreviewSplitContainer.Panel2.ForeColor = System.Drawing.Color.White;
			// 
			// Preview0PanelBase
			// 
			resources.ApplyResources( this.Preview0PanelBase, "Preview0PanelBase" );
			this.Preview0PanelBase.BackColor = System.Drawing.Color.Black;
			this.Preview0PanelBase.Controls.Add( this.Preview0Panel );
			this.Preview0PanelBase.DoubleBuffered = true;
			this.Preview0PanelBase.FillBackground = true;
			this.Preview0PanelBase.Name = "Preview0PanelBase";
			this.Preview0PanelBase.Paint += new System.Windows.Forms.PaintEventHandler( this.PanelBase_Paint );
			// 
			// Preview0Panel
			// 
			this.Preview0Panel.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ) );
			this.Preview0Panel.DoubleBuffered = true;
			this.Preview0Panel.FillBackground = true;
			resources.ApplyResources( this.Preview0Panel, "Preview0Panel" );
			this.Preview0Panel.Name = "Preview0Panel";
			// 
			// Preview0HeaderPanel
			// 
			this.Preview0HeaderPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.Preview0HeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Preview0HeaderPanel.Controls.Add( this.Preview0BackColorSelectButton );
			this.Preview0HeaderPanel.Controls.Add( this.label1 );
			resources.ApplyResources( this.Preview0HeaderPanel, "Preview0HeaderPanel" );
			this.Preview0HeaderPanel.Name = "Preview0HeaderPanel";
			// 
			// Preview0BackColorSelectButton
			// 
			resources.ApplyResources( this.Preview0BackColorSelectButton, "Preview0BackColorSelectButton" );
			this.Preview0BackColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.Preview0BackColorSelectButton.DifferentValueDraw = false;
			this.Preview0BackColorSelectButton.MaximumA = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview0BackColorSelectButton.MaximumB = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview0BackColorSelectButton.MaximumG = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview0BackColorSelectButton.MaximumR = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview0BackColorSelectButton.Name = "Preview0BackColorSelectButton";
			this.Preview0BackColorSelectButton.PopupOffset = new System.Drawing.Point( 0,0 );
			this.Preview0BackColorSelectButton.ThreeStateOnClickTwoState = false;
			this.Preview0BackColorSelectButton.UseDifferentValueReset = true;
			this.Preview0BackColorSelectButton.UseVisualStyleBackColor = false;
			this.Preview0BackColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.Preview0BackColorSelectButton.ViewArrow = true;
			this.Preview0BackColorSelectButton.ViewBarPicker = true;
			this.Preview0BackColorSelectButton.ViewCirclePicker = true;
			this.Preview0BackColorSelectButton.VisibleAlpha = true;
			this.Preview0BackColorSelectButton.ColorChange += new System.EventHandler( this.colorSelectButton1_ColorChange );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Name = "label1";
			// 
			// Preview1PanelBase
			// 
			resources.ApplyResources( this.Preview1PanelBase, "Preview1PanelBase" );
			this.Preview1PanelBase.BackColor = System.Drawing.Color.Black;
			this.Preview1PanelBase.Controls.Add( this.Preview1Panel );
			this.Preview1PanelBase.DoubleBuffered = true;
			this.Preview1PanelBase.FillBackground = true;
			this.Preview1PanelBase.Name = "Preview1PanelBase";
			this.Preview1PanelBase.Paint += new System.Windows.Forms.PaintEventHandler( this.PanelBase_Paint );
			// 
			// Preview1Panel
			// 
			this.Preview1Panel.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ) );
			this.Preview1Panel.DoubleBuffered = true;
			this.Preview1Panel.FillBackground = true;
			resources.ApplyResources( this.Preview1Panel, "Preview1Panel" );
			this.Preview1Panel.Name = "Preview1Panel";
			// 
			// Preview1HeaderPanel
			// 
			this.Preview1HeaderPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.Preview1HeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Preview1HeaderPanel.Controls.Add( this.Preview1BackColorSelectButton );
			this.Preview1HeaderPanel.Controls.Add( this.label2 );
			resources.ApplyResources( this.Preview1HeaderPanel, "Preview1HeaderPanel" );
			this.Preview1HeaderPanel.Name = "Preview1HeaderPanel";
			// 
			// Preview1BackColorSelectButton
			// 
			resources.ApplyResources( this.Preview1BackColorSelectButton, "Preview1BackColorSelectButton" );
			this.Preview1BackColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
			this.Preview1BackColorSelectButton.DifferentValueDraw = false;
			this.Preview1BackColorSelectButton.MaximumA = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview1BackColorSelectButton.MaximumB = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview1BackColorSelectButton.MaximumG = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview1BackColorSelectButton.MaximumR = new decimal( new int[] {
            10,
            0,
            0,
            65536});
			this.Preview1BackColorSelectButton.Name = "Preview1BackColorSelectButton";
			this.Preview1BackColorSelectButton.PopupOffset = new System.Drawing.Point( 0,0 );
			this.Preview1BackColorSelectButton.ThreeStateOnClickTwoState = false;
			this.Preview1BackColorSelectButton.UseDifferentValueReset = true;
			this.Preview1BackColorSelectButton.UseVisualStyleBackColor = false;
			this.Preview1BackColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
			this.Preview1BackColorSelectButton.ViewArrow = true;
			this.Preview1BackColorSelectButton.ViewBarPicker = true;
			this.Preview1BackColorSelectButton.ViewCirclePicker = true;
			this.Preview1BackColorSelectButton.VisibleAlpha = true;
			this.Preview1BackColorSelectButton.ColorChange += new System.EventHandler( this.colorSelectButton1_ColorChange );
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.ForeColor = System.Drawing.Color.Lime;
			this.label2.Name = "label2";
			// 
			// PropertyGrid
			// 
			resources.ApplyResources( this.PropertyGrid, "PropertyGrid" );
			this.PropertyGrid.Name = "PropertyGrid";
			this.PropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.PropertyGrid.ToolbarVisible = false;
			this.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler( this.PropertyGrid_SelectedGridItemChanged );
			this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler( this.PropertyGrid_PropertyValueChanged );
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add( this.ImageSize );
			this.panel1.Controls.Add( this.label3 );
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.Name = "panel1";
			// 
			// ImageSize
			// 
			resources.ApplyResources( this.ImageSize, "ImageSize" );
			this.ImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ImageSize.FormattingEnabled = true;
			this.ImageSize.Items.AddRange( new object[] {
            resources.GetString( "ImageSize.Items" ),
            resources.GetString( "ImageSize.Items1" ),
            resources.GetString( "ImageSize.Items2" ),
            resources.GetString( "ImageSize.Items3" ),
            resources.GetString( "ImageSize.Items4" )} );
			this.ImageSize.Name = "ImageSize";
			this.ImageSize.SelectedIndexChanged += new System.EventHandler( this.OutputImageSize_SelectedIndexChanged );
			// 
			// label3
			// 
			resources.ApplyResources( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// GraphSplitContainer
			// 
			resources.ApplyResources( this.GraphSplitContainer, "GraphSplitContainer" );
			this.GraphSplitContainer.Name = "GraphSplitContainer";
			// 
			// GraphSplitContainer.Panel1
			// 
			this.GraphSplitContainer.Panel1.Controls.Add( this.PropertySplitContainer );
			// 
			// GraphSplitContainer.Panel2
			// 
			this.GraphSplitContainer.Panel2.Controls.Add( this.GraphBasePanel );
			// 
			// GraphBasePanel
			// 
			resources.ApplyResources( this.GraphBasePanel, "GraphBasePanel" );
			this.GraphBasePanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.GraphBasePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.GraphBasePanel.Controls.Add( this.GraphPanel );
			this.GraphBasePanel.Name = "GraphBasePanel";
			this.GraphBasePanel.Resize += new System.EventHandler( this.GraphBasePanel_Resize );
			// 
			// GraphPanel
			// 
			this.GraphPanel.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 51 ) ) ) ),( (int)( ( (byte)( 51 ) ) ) ),( (int)( ( (byte)( 51 ) ) ) ) );
			this.GraphPanel.DoubleBuffered = true;
			this.GraphPanel.FillBackground = true;
			resources.ApplyResources( this.GraphPanel, "GraphPanel" );
			this.GraphPanel.Name = "GraphPanel";
			this.GraphPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.GraphPanel_Paint );
			this.GraphPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.GraphPanel_PreviewKeyDown );
			// 
			// NodePutContextMenu
			// 
			this.NodePutContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter,
            this.Menu_Filter,
            this.Menu_Combiner} );
			this.NodePutContextMenu.Name = "NodePutContextMenu";
			resources.ApplyResources( this.NodePutContextMenu, "NodePutContextMenu" );
			this.NodePutContextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler( this.NodePutContextMenu_Closed );
			// 
			// Menu_Painter
			// 
			this.Menu_Painter.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.光LToolStripMenuItem,
            this.ノイズNToolStripMenuItem,
            this.画像PToolStripMenuItem,
            this.図形ToolStripMenuItem,
            this.線ToolStripMenuItem} );
			this.Menu_Painter.Name = "Menu_Painter";
			resources.ApplyResources( this.Menu_Painter, "Menu_Painter" );
			// 
			// 光LToolStripMenuItem
			// 
			this.光LToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter_SphereLight,
            this.Menu_Painter_RadialLight} );
			this.光LToolStripMenuItem.Name = "光LToolStripMenuItem";
			resources.ApplyResources( this.光LToolStripMenuItem, "光LToolStripMenuItem" );
			// 
			// Menu_Painter_SphereLight
			// 
			this.Menu_Painter_SphereLight.Name = "Menu_Painter_SphereLight";
			resources.ApplyResources( this.Menu_Painter_SphereLight, "Menu_Painter_SphereLight" );
			// 
			// Menu_Painter_RadialLight
			// 
			this.Menu_Painter_RadialLight.Name = "Menu_Painter_RadialLight";
			resources.ApplyResources( this.Menu_Painter_RadialLight, "Menu_Painter_RadialLight" );
			// 
			// ノイズNToolStripMenuItem
			// 
			this.ノイズNToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter_PointNoize,
            this.Menu_Painter_CircleNoize,
            this.toolStripMenuItem3,
            this.Menu_Painter_Cloud,
            this.Menu_Painter_Sand} );
			this.ノイズNToolStripMenuItem.Name = "ノイズNToolStripMenuItem";
			resources.ApplyResources( this.ノイズNToolStripMenuItem, "ノイズNToolStripMenuItem" );
			// 
			// Menu_Painter_PointNoize
			// 
			this.Menu_Painter_PointNoize.Name = "Menu_Painter_PointNoize";
			resources.ApplyResources( this.Menu_Painter_PointNoize, "Menu_Painter_PointNoize" );
			// 
			// Menu_Painter_CircleNoize
			// 
			this.Menu_Painter_CircleNoize.Name = "Menu_Painter_CircleNoize";
			resources.ApplyResources( this.Menu_Painter_CircleNoize, "Menu_Painter_CircleNoize" );
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources( this.toolStripMenuItem3, "toolStripMenuItem3" );
			// 
			// Menu_Painter_Cloud
			// 
			this.Menu_Painter_Cloud.Name = "Menu_Painter_Cloud";
			resources.ApplyResources( this.Menu_Painter_Cloud, "Menu_Painter_Cloud" );
			// 
			// Menu_Painter_Sand
			// 
			this.Menu_Painter_Sand.Name = "Menu_Painter_Sand";
			resources.ApplyResources( this.Menu_Painter_Sand, "Menu_Painter_Sand" );
			// 
			// 画像PToolStripMenuItem
			// 
			this.画像PToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter_Picture,
            this.Menu_Painter_Checker,
            this.Menu_Painter_Plane} );
			this.画像PToolStripMenuItem.Name = "画像PToolStripMenuItem";
			resources.ApplyResources( this.画像PToolStripMenuItem, "画像PToolStripMenuItem" );
			// 
			// Menu_Painter_Picture
			// 
			this.Menu_Painter_Picture.Name = "Menu_Painter_Picture";
			resources.ApplyResources( this.Menu_Painter_Picture, "Menu_Painter_Picture" );
			// 
			// Menu_Painter_Checker
			// 
			this.Menu_Painter_Checker.Name = "Menu_Painter_Checker";
			resources.ApplyResources( this.Menu_Painter_Checker, "Menu_Painter_Checker" );
			// 
			// Menu_Painter_Plane
			// 
			this.Menu_Painter_Plane.Name = "Menu_Painter_Plane";
			resources.ApplyResources( this.Menu_Painter_Plane, "Menu_Painter_Plane" );
			// 
			// 図形ToolStripMenuItem
			// 
			this.図形ToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter_Circle,
            this.Menu_Painter_Ellipse,
            this.toolStripMenuItem5,
            this.Menu_Painter_GradationRect,
            this.Menu_Painter_RotRoundRect,
            this.Menu_Painter_NAngle} );
			this.図形ToolStripMenuItem.Name = "図形ToolStripMenuItem";
			resources.ApplyResources( this.図形ToolStripMenuItem, "図形ToolStripMenuItem" );
			// 
			// Menu_Painter_Circle
			// 
			this.Menu_Painter_Circle.Name = "Menu_Painter_Circle";
			resources.ApplyResources( this.Menu_Painter_Circle, "Menu_Painter_Circle" );
			// 
			// Menu_Painter_Ellipse
			// 
			this.Menu_Painter_Ellipse.Name = "Menu_Painter_Ellipse";
			resources.ApplyResources( this.Menu_Painter_Ellipse, "Menu_Painter_Ellipse" );
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources( this.toolStripMenuItem5, "toolStripMenuItem5" );
			// 
			// Menu_Painter_GradationRect
			// 
			this.Menu_Painter_GradationRect.Name = "Menu_Painter_GradationRect";
			resources.ApplyResources( this.Menu_Painter_GradationRect, "Menu_Painter_GradationRect" );
			// 
			// Menu_Painter_RotRoundRect
			// 
			this.Menu_Painter_RotRoundRect.Name = "Menu_Painter_RotRoundRect";
			resources.ApplyResources( this.Menu_Painter_RotRoundRect, "Menu_Painter_RotRoundRect" );
			// 
			// Menu_Painter_NAngle
			// 
			this.Menu_Painter_NAngle.Name = "Menu_Painter_NAngle";
			resources.ApplyResources( this.Menu_Painter_NAngle, "Menu_Painter_NAngle" );
			// 
			// 線ToolStripMenuItem
			// 
			this.線ToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Painter_Line,
            this.Menu_Painter_LineDia} );
			this.線ToolStripMenuItem.Name = "線ToolStripMenuItem";
			resources.ApplyResources( this.線ToolStripMenuItem, "線ToolStripMenuItem" );
			// 
			// Menu_Painter_Line
			// 
			this.Menu_Painter_Line.Name = "Menu_Painter_Line";
			resources.ApplyResources( this.Menu_Painter_Line, "Menu_Painter_Line" );
			// 
			// Menu_Painter_LineDia
			// 
			this.Menu_Painter_LineDia.Name = "Menu_Painter_LineDia";
			resources.ApplyResources( this.Menu_Painter_LineDia, "Menu_Painter_LineDia" );
			// 
			// Menu_Filter
			// 
			this.Menu_Filter.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ブラーToolStripMenuItem,
            this.カラーToolStripMenuItem,
            this.効果ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.Menu_Filter_Nop} );
			this.Menu_Filter.Name = "Menu_Filter";
			resources.ApplyResources( this.Menu_Filter, "Menu_Filter" );
			// 
			// ブラーToolStripMenuItem
			// 
			this.ブラーToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Filter_AmpBlur,
            this.Menu_Filter_MotionBlur,
            this.Menu_Filter_GaussBlur,
            this.Menu_Filter_RadialBlur} );
			this.ブラーToolStripMenuItem.Name = "ブラーToolStripMenuItem";
			resources.ApplyResources( this.ブラーToolStripMenuItem, "ブラーToolStripMenuItem" );
			// 
			// Menu_Filter_AmpBlur
			// 
			this.Menu_Filter_AmpBlur.Name = "Menu_Filter_AmpBlur";
			resources.ApplyResources( this.Menu_Filter_AmpBlur, "Menu_Filter_AmpBlur" );
			// 
			// Menu_Filter_MotionBlur
			// 
			this.Menu_Filter_MotionBlur.Name = "Menu_Filter_MotionBlur";
			resources.ApplyResources( this.Menu_Filter_MotionBlur, "Menu_Filter_MotionBlur" );
			// 
			// Menu_Filter_GaussBlur
			// 
			this.Menu_Filter_GaussBlur.Name = "Menu_Filter_GaussBlur";
			resources.ApplyResources( this.Menu_Filter_GaussBlur, "Menu_Filter_GaussBlur" );
			// 
			// Menu_Filter_RadialBlur
			// 
			this.Menu_Filter_RadialBlur.Name = "Menu_Filter_RadialBlur";
			resources.ApplyResources( this.Menu_Filter_RadialBlur, "Menu_Filter_RadialBlur" );
			// 
			// カラーToolStripMenuItem
			// 
			this.カラーToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Filter_ColorBalance,
            this.Menu_Filter_Channel,
            this.Menu_Filter_ChannelSwitch,
            this.toolStripMenuItem12,
            this.Menu_Filter_HLS,
            this.Menu_Filter_HSV,
            this.toolStripMenuItem13,
            this.Menu_Filter_Gamma,
            this.Menu_Filter_LogicalOperation,
            this.Menu_Filter_Posterization} );
			this.カラーToolStripMenuItem.Name = "カラーToolStripMenuItem";
			resources.ApplyResources( this.カラーToolStripMenuItem, "カラーToolStripMenuItem" );
			// 
			// Menu_Filter_ColorBalance
			// 
			this.Menu_Filter_ColorBalance.Name = "Menu_Filter_ColorBalance";
			resources.ApplyResources( this.Menu_Filter_ColorBalance, "Menu_Filter_ColorBalance" );
			// 
			// Menu_Filter_Channel
			// 
			this.Menu_Filter_Channel.Name = "Menu_Filter_Channel";
			resources.ApplyResources( this.Menu_Filter_Channel, "Menu_Filter_Channel" );
			// 
			// Menu_Filter_ChannelSwitch
			// 
			this.Menu_Filter_ChannelSwitch.Name = "Menu_Filter_ChannelSwitch";
			resources.ApplyResources( this.Menu_Filter_ChannelSwitch, "Menu_Filter_ChannelSwitch" );
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			resources.ApplyResources( this.toolStripMenuItem12, "toolStripMenuItem12" );
			// 
			// Menu_Filter_HLS
			// 
			this.Menu_Filter_HLS.Name = "Menu_Filter_HLS";
			resources.ApplyResources( this.Menu_Filter_HLS, "Menu_Filter_HLS" );
			// 
			// Menu_Filter_HSV
			// 
			this.Menu_Filter_HSV.Name = "Menu_Filter_HSV";
			resources.ApplyResources( this.Menu_Filter_HSV, "Menu_Filter_HSV" );
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			resources.ApplyResources( this.toolStripMenuItem13, "toolStripMenuItem13" );
			// 
			// Menu_Filter_Gamma
			// 
			this.Menu_Filter_Gamma.Name = "Menu_Filter_Gamma";
			resources.ApplyResources( this.Menu_Filter_Gamma, "Menu_Filter_Gamma" );
			// 
			// Menu_Filter_LogicalOperation
			// 
			this.Menu_Filter_LogicalOperation.Name = "Menu_Filter_LogicalOperation";
			resources.ApplyResources( this.Menu_Filter_LogicalOperation, "Menu_Filter_LogicalOperation" );
			// 
			// Menu_Filter_Posterization
			// 
			this.Menu_Filter_Posterization.Name = "Menu_Filter_Posterization";
			resources.ApplyResources( this.Menu_Filter_Posterization, "Menu_Filter_Posterization" );
			// 
			// 効果ToolStripMenuItem
			// 
			this.効果ToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Combiner_RotZoom,
            this.Menu_Filter_Mosaic,
            this.Menu_Filter_NormalMap} );
			this.効果ToolStripMenuItem.Name = "効果ToolStripMenuItem";
			resources.ApplyResources( this.効果ToolStripMenuItem, "効果ToolStripMenuItem" );
			// 
			// Menu_Combiner_RotZoom
			// 
			this.Menu_Combiner_RotZoom.Name = "Menu_Combiner_RotZoom";
			resources.ApplyResources( this.Menu_Combiner_RotZoom, "Menu_Combiner_RotZoom" );
			// 
			// Menu_Filter_Mosaic
			// 
			this.Menu_Filter_Mosaic.Name = "Menu_Filter_Mosaic";
			resources.ApplyResources( this.Menu_Filter_Mosaic, "Menu_Filter_Mosaic" );
			// 
			// Menu_Filter_NormalMap
			// 
			this.Menu_Filter_NormalMap.Name = "Menu_Filter_NormalMap";
			resources.ApplyResources( this.Menu_Filter_NormalMap, "Menu_Filter_NormalMap" );
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources( this.toolStripMenuItem2, "toolStripMenuItem2" );
			// 
			// Menu_Filter_Nop
			// 
			this.Menu_Filter_Nop.Name = "Menu_Filter_Nop";
			resources.ApplyResources( this.Menu_Filter_Nop, "Menu_Filter_Nop" );
			// 
			// Menu_Combiner
			// 
			this.Menu_Combiner.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Combiner_Combine,
            this.toolStripMenuItem1,
            this.Menu_Combiner_Displace,
            this.Menu_Combiner_DisplaceDiff} );
			this.Menu_Combiner.Name = "Menu_Combiner";
			resources.ApplyResources( this.Menu_Combiner, "Menu_Combiner" );
			// 
			// Menu_Combiner_Combine
			// 
			this.Menu_Combiner_Combine.Name = "Menu_Combiner_Combine";
			resources.ApplyResources( this.Menu_Combiner_Combine, "Menu_Combiner_Combine" );
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources( this.toolStripMenuItem1, "toolStripMenuItem1" );
			// 
			// Menu_Combiner_Displace
			// 
			this.Menu_Combiner_Displace.Name = "Menu_Combiner_Displace";
			resources.ApplyResources( this.Menu_Combiner_Displace, "Menu_Combiner_Displace" );
			// 
			// Menu_Combiner_DisplaceDiff
			// 
			this.Menu_Combiner_DisplaceDiff.Name = "Menu_Combiner_DisplaceDiff";
			resources.ApplyResources( this.Menu_Combiner_DisplaceDiff, "Menu_Combiner_DisplaceDiff" );
			// 
			// NodeContextMenu
			// 
			this.NodeContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.NodeContextMenu_PreviewSet,
            this.toolStripMenuItem10,
            this.NodeContextMenu_Copy,
            this.NodeContextMenu_Delete} );
			this.NodeContextMenu.Name = "NodeContextMenu";
			resources.ApplyResources( this.NodeContextMenu, "NodeContextMenu" );
			// 
			// NodeContextMenu_PreviewSet
			// 
			this.NodeContextMenu_PreviewSet.Name = "NodeContextMenu_PreviewSet";
			resources.ApplyResources( this.NodeContextMenu_PreviewSet, "NodeContextMenu_PreviewSet" );
			this.NodeContextMenu_PreviewSet.Click += new System.EventHandler( this.NodeContextMenu_PreviewSet_Click );
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			resources.ApplyResources( this.toolStripMenuItem10, "toolStripMenuItem10" );
			// 
			// NodeContextMenu_Copy
			// 
			this.NodeContextMenu_Copy.Name = "NodeContextMenu_Copy";
			resources.ApplyResources( this.NodeContextMenu_Copy, "NodeContextMenu_Copy" );
			this.NodeContextMenu_Copy.Click += new System.EventHandler( this.NodeContextMenu_Copy_Click );
			// 
			// NodeContextMenu_Delete
			// 
			this.NodeContextMenu_Delete.Name = "NodeContextMenu_Delete";
			resources.ApplyResources( this.NodeContextMenu_Delete, "NodeContextMenu_Delete" );
			this.NodeContextMenu_Delete.Click += new System.EventHandler( this.NodeContextMenu_Delete_Click );
			// 
			// propertyGrid1
			// 
			resources.ApplyResources( this.propertyGrid1, "propertyGrid1" );
			this.propertyGrid1.Name = "propertyGrid1";
			// 
			// propertyGrid2
			// 
			resources.ApplyResources( this.propertyGrid2, "propertyGrid2" );
			this.propertyGrid2.Name = "propertyGrid2";
			// 
			// propertyGrid3
			// 
			resources.ApplyResources( this.propertyGrid3, "propertyGrid3" );
			this.propertyGrid3.Name = "propertyGrid3";
			// 
			// paintPanel1
			// 
			resources.ApplyResources( this.paintPanel1, "paintPanel1" );
			this.paintPanel1.BackColor = System.Drawing.Color.Black;
			this.paintPanel1.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.paintPanel1.Controls.Add( this.paintPanel2 );
			this.paintPanel1.DoubleBuffered = true;
			this.paintPanel1.FillBackground = true;
			this.paintPanel1.Name = "paintPanel1";
			// 
			// paintPanel2
			// 
			this.paintPanel2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ) );
			this.paintPanel2.DoubleBuffered = true;
			this.paintPanel2.FillBackground = true;
			resources.ApplyResources( this.paintPanel2, "paintPanel2" );
			this.paintPanel2.Name = "paintPanel2";
			// 
			// paintPanel3
			// 
			resources.ApplyResources( this.paintPanel3, "paintPanel3" );
			this.paintPanel3.BackColor = System.Drawing.Color.Black;
			this.paintPanel3.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.paintPanel3.Controls.Add( this.paintPanel4 );
			this.paintPanel3.DoubleBuffered = true;
			this.paintPanel3.FillBackground = true;
			this.paintPanel3.Name = "paintPanel3";
			// 
			// paintPanel4
			// 
			this.paintPanel4.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ) );
			this.paintPanel4.DoubleBuffered = true;
			this.paintPanel4.FillBackground = true;
			resources.ApplyResources( this.paintPanel4, "paintPanel4" );
			this.paintPanel4.Name = "paintPanel4";
			// 
			// paintPanel5
			// 
			resources.ApplyResources( this.paintPanel5, "paintPanel5" );
			this.paintPanel5.BackColor = System.Drawing.Color.Black;
			this.paintPanel5.BackgroundImage = global::Fenvarex.BM.Texgen.Properties.Resources.checher;
			this.paintPanel5.Controls.Add( this.paintPanel6 );
			this.paintPanel5.DoubleBuffered = true;
			this.paintPanel5.FillBackground = true;
			this.paintPanel5.Name = "paintPanel5";
			// 
			// paintPanel6
			// 
			this.paintPanel6.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ),( (int)( ( (byte)( 0 ) ) ) ) );
			this.paintPanel6.DoubleBuffered = true;
			this.paintPanel6.FillBackground = true;
			resources.ApplyResources( this.paintPanel6, "paintPanel6" );
			this.paintPanel6.Name = "paintPanel6";
			// 
			// Control
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add( this.GraphSplitContainer );
			this.DoubleBuffered = true;
			this.Name = "Control";
			this.PropertySplitContainer.Panel1.ResumeLayout( false );
			this.PropertySplitContainer.Panel2.ResumeLayout( false );
			this.PropertySplitContainer.ResumeLayout( false );
			this.PreviewSplitContainer.Panel1.ResumeLayout( false );
			this.PreviewSplitContainer.Panel2.ResumeLayout( false );
			this.PreviewSplitContainer.ResumeLayout( false );
			this.Preview0PanelBase.ResumeLayout( false );
			this.Preview0HeaderPanel.ResumeLayout( false );
			this.Preview0HeaderPanel.PerformLayout();
			this.Preview1PanelBase.ResumeLayout( false );
			this.Preview1HeaderPanel.ResumeLayout( false );
			this.Preview1HeaderPanel.PerformLayout();
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.GraphSplitContainer.Panel1.ResumeLayout( false );
			this.GraphSplitContainer.Panel2.ResumeLayout( false );
			this.GraphSplitContainer.ResumeLayout( false );
			this.GraphBasePanel.ResumeLayout( false );
			this.NodePutContextMenu.ResumeLayout( false );
			this.NodeContextMenu.ResumeLayout( false );
			this.paintPanel1.ResumeLayout( false );
			this.paintPanel3.ResumeLayout( false );
			this.paintPanel5.ResumeLayout( false );
			this.ResumeLayout( false );

		}

		#endregion

		SplitContainer PropertySplitContainer;
		PropertyGrid PropertyGrid;
		SplitContainer GraphSplitContainer;
		Fenvarex.Control.PaintPanel GraphPanel;
		ContextMenuStrip NodePutContextMenu;
		ToolStripMenuItem Menu_Combiner;
		ToolStripMenuItem Menu_Filter;
		ToolStripMenuItem Menu_Painter;
		ToolStripMenuItem Menu_Combiner_Combine;
		ToolStripSeparator toolStripMenuItem1;
		ToolStripMenuItem Menu_Combiner_Displace;
		ToolStripMenuItem Menu_Combiner_DisplaceDiff;
		Fenvarex.Control.ColorSelectButton Preview0BackColorSelectButton;
		ContextMenuStrip NodeContextMenu;
		ToolStripMenuItem NodeContextMenu_Delete;
		ToolStripMenuItem NodeContextMenu_Copy;
		Fenvarex.Control.PaintPanel paintPanel1;
		Fenvarex.Control.PaintPanel paintPanel2;
		PropertyGrid propertyGrid1;
		Fenvarex.Control.PaintPanel paintPanel3;
		Fenvarex.Control.PaintPanel paintPanel4;
		PropertyGrid propertyGrid2;
		SplitContainer PreviewSplitContainer;
		Fenvarex.Control.PaintPanel Preview0PanelBase;
		Fenvarex.Control.PaintPanel Preview1PanelBase;
		Fenvarex.Control.PaintPanel Preview1Panel;
		Fenvarex.Control.PaintPanel paintPanel5;
		Fenvarex.Control.PaintPanel paintPanel6;
		PropertyGrid propertyGrid3;
		ToolStripMenuItem NodeContextMenu_PreviewSet;
		ToolStripSeparator toolStripMenuItem10;
		Panel Preview0HeaderPanel;
		Label label1;
		Panel Preview1HeaderPanel;
		Label label2;
		Panel GraphBasePanel;
		Fenvarex.Control.ColorSelectButton Preview1BackColorSelectButton;
		Panel panel1;
		ComboBox ImageSize;
		Label label3;
		ToolStripMenuItem Menu_Filter_Nop;
		Fenvarex.Control.PaintPanel Preview0Panel;
		ToolStripMenuItem ブラーToolStripMenuItem;
		ToolStripMenuItem Menu_Filter_AmpBlur;
		ToolStripMenuItem Menu_Filter_MotionBlur;
		ToolStripMenuItem Menu_Filter_GaussBlur;
		ToolStripMenuItem Menu_Filter_RadialBlur;
		ToolStripMenuItem カラーToolStripMenuItem;
		ToolStripMenuItem Menu_Filter_ColorBalance;
		ToolStripMenuItem Menu_Filter_Channel;
		ToolStripSeparator toolStripMenuItem12;
		ToolStripMenuItem Menu_Filter_HLS;
		ToolStripMenuItem Menu_Filter_HSV;
		ToolStripSeparator toolStripMenuItem13;
		ToolStripMenuItem Menu_Filter_Gamma;
		ToolStripMenuItem Menu_Filter_LogicalOperation;
		ToolStripMenuItem Menu_Filter_Posterization;
		ToolStripMenuItem 効果ToolStripMenuItem;
		ToolStripMenuItem Menu_Combiner_RotZoom;
		ToolStripMenuItem Menu_Filter_Mosaic;
		ToolStripSeparator toolStripMenuItem2;
		ToolStripMenuItem 線ToolStripMenuItem;
		ToolStripMenuItem Menu_Painter_Line;
		ToolStripMenuItem Menu_Painter_LineDia;
		ToolStripMenuItem ノイズNToolStripMenuItem;
		ToolStripMenuItem Menu_Painter_Cloud;
		ToolStripMenuItem Menu_Painter_PointNoize;
		ToolStripMenuItem Menu_Painter_CircleNoize;
		ToolStripSeparator toolStripMenuItem3;
		ToolStripMenuItem 光LToolStripMenuItem;
		ToolStripMenuItem Menu_Painter_SphereLight;
		ToolStripMenuItem Menu_Painter_RadialLight;
		ToolStripMenuItem 画像PToolStripMenuItem;
		ToolStripMenuItem Menu_Painter_Picture;
		ToolStripMenuItem Menu_Painter_Checker;
		ToolStripMenuItem Menu_Painter_Plane;
		ToolStripMenuItem 図形ToolStripMenuItem;
		ToolStripMenuItem Menu_Painter_Circle;
		ToolStripMenuItem Menu_Painter_GradationRect;
		ToolStripMenuItem Menu_Painter_RotRoundRect;
		ToolStripMenuItem Menu_Painter_Ellipse;
		ToolStripSeparator toolStripMenuItem5;
		ToolStripMenuItem Menu_Painter_NAngle;
		ToolStripMenuItem Menu_Painter_Sand;
		private ToolStripMenuItem Menu_Filter_NormalMap;
		ToolStripMenuItem Menu_Filter_ChannelSwitch;

	}
}
