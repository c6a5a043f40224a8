/*
 * Lets the user view, reorder, add and delete custom colors in a dialog, shown as a grid of small
 * colored panels. Load fills two parallel lists, color_list_ and panel_list_, from the list
 * returned by CustomColorManager.Instance.Clone(), and every edit keeps them aligned, with each
 * panel's PanelId equal to its index. A left click reports the color through an optional delegate
 * and starts a drag, and releasing over another cell moves the color there. A right click opens a
 * menu that deletes the color. OK hands the edited list to the manager and saves it, while Cancel
 * reports the constructor's default color back through the delegate.
 */
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore {
/// <summary>
/// Hovering with no left or right button held shows the color's RGB and HSV values in the value
/// labels, and leaving a panel resets them to 0.
/// </summary>
public class CustomColorEditor : Form {
  /// <summary>
  /// Same order and length as panel_list_, and every add, insert and remove changes both lists at
  /// the same index.
  /// </summary>
  private ArrayList color_list_;
  private ArrayList panel_list_;
  /// <summary>
  /// Receives the key id given to the constructor and the clicked color.
  /// </summary>
  public delegate void AttachColorDelegate(int id, DecimalColor src);
  private AttachColorDelegate attach_color_del_;
  /// <summary>
  /// Sent back by Cancel so the receiver is given the color it had before the editor opened.
  /// </summary>
  private DecimalColor attach_default_color_;
  private int key_id_;

  /// <summary>
  /// An index of -1 means no drag or menu target is pending.
  /// </summary>
  int leftdrag_panel_id = -1;
  int rightdrag_panel_id = -1;

  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.Label sv_label;
  private System.Windows.Forms.Label hv_label;
  private System.Windows.Forms.Label vv_label;
  private System.Windows.Forms.Label bv_label;
  private System.Windows.Forms.Label gv_label;
  private System.Windows.Forms.Label rv_label;
  private System.Windows.Forms.Label s_label;
  private System.Windows.Forms.Label h_label;
  private System.Windows.Forms.Label v_label;
  private System.Windows.Forms.Label b_label;
  private System.Windows.Forms.Label g_label;
  private System.Windows.Forms.Label r_label;

  private Panel CustomColorTablePanel;
  private Panel panel2;
  private Fenvarex.Control.Button Cancel_Button;
  private Fenvarex.Control.Button OK_Button;
  private System.Windows.Forms.Button CustomColorAddButton;
  private ColorSelectButton CustomColorSelectButton;
  private ContextMenuStrip CustomColorEditorPopupMenu;
  private ToolStripMenuItem DeleteCustomColor_MenuItem;

  public CustomColorEditor() {
    InitializeComponent();
  }

  /// <summary>
  /// Fields are stored before InitializeComponent. The parameterless constructor leaves the
  /// delegate null, so clicks and Cancel report nothing.
  /// </summary>
  public CustomColorEditor(AttachColorDelegate attach_color_del, int id, DecimalColor default_color) {
    attach_color_del_ = attach_color_del;
    attach_default_color_ = default_color;
    key_id_ = id;
    InitializeComponent();
  }

  public int CustomColorPanelSize { get { return 20; } }
  /// <summary>
  /// Number of 20-pixel cells that fit across the table's width, e.g. 10 for a width of 200.
  /// </summary>
  public int RowCount { get { return CustomColorTablePanel.Width / CustomColorPanelSize; } }

  /// <summary>
  /// With 10 cells per row, id 12 gives x = (12 % 10) * 20 = 40.
  /// </summary>
  public int CustomColorPanelX(int id) {
    return ((id % RowCount) * CustomColorPanelSize);
  }

  /// <summary>
  /// With 10 cells per row, id 12 gives y = (12 / 10) * 20 = 20.
  /// </summary>
  public int CustomColorPanelY(int id) {
    return ((id / RowCount) * CustomColorPanelSize);
  }

  /// <summary>
  /// Maps a point given relative to panel id to a grid index. With 10 per row, id 12, x=25, y=5:
  /// px=(40+25)/20=3, py=((20+5)/20)*10=10, giving 13. The result can be past the last color.
  /// </summary>
  public int CustomColorNumber(int id, int x, int y) {
    int px = (CustomColorPanelX(id) + x) / CustomColorPanelSize;
    int py = ((CustomColorPanelY(id) + y) / CustomColorPanelSize) * RowCount;
    if (0 > px || 0 > py) {
      return -1;
    }
    else {
      return px + py;
    }
  }

  private void CustomColorEditor_Load(object sender, System.EventArgs e) {
    color_list_ = CustomColorManager.Instance.Clone();
    panel_list_ = new ArrayList();
    int cnt = 0;
    foreach(CustomColor color in color_list_) {
      AddCustomColorPanel(MakeNewCustomColorPanel(cnt, color));
      cnt++;
    }
  }

  /// <summary>
  /// panel_list_ stays null until Load runs, so a resize before then does nothing.
  /// </summary>
  private void RearrangePanelPosition() {
    if (panel_list_ != null) {
      int cnt = 0;
      foreach(CustomColorPanel panel in panel_list_) {
        panel.Location = new Point(CustomColorPanelX(cnt), CustomColorPanelY(cnt));
        cnt++;
      }
    }
  }

  private void CustomColorEditor_Resize(object sender, EventArgs e) {
    RearrangePanelPosition();
  }

  private void CustomColorPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
    switch (e.Button) {
    case MouseButtons.Left: {
        if (0 <= leftdrag_panel_id) {
          Cursor.Current = Cursors.Hand;
        }
        break;
      }
    case MouseButtons.Right: {
        break;
      }
    default: {
        CustomColor color = (CustomColor)color_list_[((CustomColorPanel)sender).PanelId];
        rv_label.Text = color.R.ToString();
        gv_label.Text = color.G.ToString();
        bv_label.Text = color.B.ToString();
        hv_label.Text = color.H.ToString();
        sv_label.Text = color.S.ToString();
        vv_label.Text = color.V.ToString();
        break;
      }
    }
  }

  private void CustomColorPanel_MouseLeave(object sender, EventArgs e) {
    rv_label.Text = gv_label.Text = bv_label.Text = hv_label.Text = sv_label.Text = vv_label.Text = 0.ToString();
  }

  private void CustomColorPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
    switch (e.Button) {
    case MouseButtons.Left: {
        leftdrag_panel_id = ((CustomColorPanel)sender).PanelId;
        if (null != attach_color_del_) {
          CustomColor color = (CustomColor)color_list_[leftdrag_panel_id];
          // The first argument is fixed at 1.0, and each channel is scaled from 0–255 to 0–1, so
          // 51 becomes 0.2.
          attach_color_del_(key_id_, new DecimalColor(1.0m,
                    (decimal)color.R / 255,
                    (decimal)color.G / 255,
                    (decimal)color.B / 255));
        }
        Cursor.Current = Cursors.Hand;
        break;
      }
    case MouseButtons.Right: {
        rightdrag_panel_id = ((CustomColorPanel)sender).PanelId;
        Point position = ((CustomColorPanel)sender).PointToScreen(new Point(e.X, e.Y));
        CustomColorEditorPopupMenu.Show(position.X, position.Y);
        break;
      }
    }
  }

  private void ResetPanelId() {
    int cnt = 0;
    foreach(CustomColorPanel panel in panel_list_) {
      panel.PanelId = cnt;
      cnt++;
    }
  }

  /// <summary>
  /// WinForms delivers MouseUp to the panel that got MouseDown, so e.X and e.Y are relative to the
  /// dragged panel.
  /// </summary>
  private void CustomColorPanel_MouseUp(object sender, MouseEventArgs e) {
    if (0 > leftdrag_panel_id) {
      return;
    }

    int num = CustomColorNumber(leftdrag_panel_id, e.X, e.Y);
    if (0 <= num && num != leftdrag_panel_id) {
      // Moving left inserts before the target, so the original shifts to drag+1. Moving right
      // inserts after the target, capped at Count. For example, with 8 colors, dragging 2 to 5
      // inserts at 6 and removes 2, and dragging 2 to 11 appends at 8 and removes 2.
      int ins = System.Math.Min(num < leftdrag_panel_id ? num : num + 1, color_list_.Count);
      int rem = num < leftdrag_panel_id ? leftdrag_panel_id + 1 : leftdrag_panel_id;
      InsertCustomPanel(ins, (CustomColor)color_list_[leftdrag_panel_id], (CustomColorPanel)panel_list_[leftdrag_panel_id]);
      // The same panel object sits at both indices, so removing the old slot also drops it from
      // the table's controls.
      RemoveCustomPanel(rem);
      ResetPanelId();
      // Rebuilding the controls from panel_list_ restores the moved panel and puts the control
      // order in list order.
      while (0 != CustomColorTablePanel.Controls.Count) {
        CustomColorTablePanel.Controls.RemoveAt(0);
      }

      foreach(CustomColorPanel panel in panel_list_) {
        CustomColorTablePanel.Controls.Add(panel);
      }
      RearrangePanelPosition();
    }

    Cursor.Current = Cursors.Default;
    leftdrag_panel_id = -1;
  }

  /// <summary>
  /// Each new panel gets all four mouse handlers, which cast their sender back to CustomColorPanel.
  /// </summary>
  private CustomColorPanel MakeNewCustomColorPanel(int num, CustomColor color) {
    CustomColorPanel newPanel = new CustomColorPanel();
    newPanel.PanelId = num;
    newPanel.BackColor = Color.FromArgb(255, color.R, color.G, color.B);
    newPanel.Location = new Point(CustomColorPanelX(num), CustomColorPanelY(num));
    newPanel.Size = new Size(CustomColorPanelSize, CustomColorPanelSize);
    newPanel.BorderStyle = BorderStyle.FixedSingle;
    newPanel.AllowDrop = true;
    newPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(CustomColorPanel_MouseMove);
    newPanel.MouseLeave += new System.EventHandler(CustomColorPanel_MouseLeave);
    newPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(CustomColorPanel_MouseDown);
    newPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(CustomColorPanel_MouseUp);
    return newPanel;
  }

  private void CustomColorAddButton_Click(object sender, System.EventArgs e) {
    CustomColor color = new CustomColor(CustomColorSelectButton.Color);
    // The index equals Count before the add, so the new color lands in the next free cell at the
    // end.
    AddCustomPanel(color, MakeNewCustomColorPanel(color_list_.Count, color));
  }

  private void AddCustomPanel(CustomColor color, CustomColorPanel p) {
    color_list_.Add(color);
    AddCustomColorPanel(p);
  }

  private void AddCustomColorPanel(CustomColorPanel p) {
    CustomColorTablePanel.Controls.Add(p);
    panel_list_.Add(p);
  }

  /// <summary>
  /// Leaves later panels with stale ids and positions. Callers must follow with ResetPanelId and
  /// RearrangePanelPosition, or rebuild the controls.
  /// </summary>
  private void RemoveCustomPanel(int id) {
    CustomColorPanel p = (CustomColorPanel)panel_list_[id];
    color_list_.RemoveAt(id);
    panel_list_.RemoveAt(id);
    CustomColorTablePanel.Controls.Remove(p);
  }

  private void InsertCustomPanel(int id, CustomColor c, CustomColorPanel p) {
    color_list_.Insert(id, c);
    panel_list_.Insert(id, p);
  }

  private void OK_Button_Click(object sender, System.EventArgs e) {
    // The manager receives the edited list only here.
    CustomColorManager.Instance.ReplaceList(color_list_);
    ApplicationSetting.SaveCustomColor();
    this.Close();
  }

  private void Cancel_Button_Click(object sender, System.EventArgs e) {
    if (null != attach_color_del_) {
      // Undoes any color previewed by left clicks.
      attach_color_del_(key_id_, attach_default_color_);
    }
    this.Close();
  }

  private void DeleteCustomColor_MenuItem_Click(object sender, System.EventArgs e) {
    // Uses the panel recorded by the right-button MouseDown that opened the menu.
    RemoveCustomPanel(rightdrag_panel_id);
    ResetPanelId();
    RearrangePanelPosition();
    rightdrag_panel_id = -1;
  }


  /// <summary>
  /// Disposes the designer container, which owns the popup menu.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Text, sizes and positions come from the form's resource file through ApplyResources. The Load
  /// and Resize handlers are wired at the end.
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomColorEditor));
    this.sv_label = new System.Windows.Forms.Label();
    this.hv_label = new System.Windows.Forms.Label();
    this.vv_label = new System.Windows.Forms.Label();
    this.bv_label = new System.Windows.Forms.Label();
    this.gv_label = new System.Windows.Forms.Label();
    this.rv_label = new System.Windows.Forms.Label();
    this.s_label = new System.Windows.Forms.Label();
    this.h_label = new System.Windows.Forms.Label();
    this.v_label = new System.Windows.Forms.Label();
    this.b_label = new System.Windows.Forms.Label();
    this.g_label = new System.Windows.Forms.Label();
    this.r_label = new System.Windows.Forms.Label();
    this.CustomColorTablePanel = new System.Windows.Forms.Panel();
    this.panel2 = new System.Windows.Forms.Panel();
    this.Cancel_Button = new Fenvarex.Control.Button();
    this.OK_Button = new Fenvarex.Control.Button();
    this.CustomColorAddButton = new System.Windows.Forms.Button();
    this.CustomColorSelectButton = new Fenvarex.Control.ColorSelectButton();
    this.CustomColorEditorPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.DeleteCustomColor_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.panel2.SuspendLayout();
    this.CustomColorEditorPopupMenu.SuspendLayout();
    this.SuspendLayout();
    // 
    // sv_label
    // 
    this.sv_label.AccessibleDescription = null;
    this.sv_label.AccessibleName = null;
    resources.ApplyResources(this.sv_label, "sv_label");
    this.sv_label.Font = null;
    this.sv_label.Name = "sv_label";
    // 
    // hv_label
    // 
    this.hv_label.AccessibleDescription = null;
    this.hv_label.AccessibleName = null;
    resources.ApplyResources(this.hv_label, "hv_label");
    this.hv_label.Font = null;
    this.hv_label.Name = "hv_label";
    // 
    // vv_label
    // 
    this.vv_label.AccessibleDescription = null;
    this.vv_label.AccessibleName = null;
    resources.ApplyResources(this.vv_label, "vv_label");
    this.vv_label.Font = null;
    this.vv_label.Name = "vv_label";
    // 
    // bv_label
    // 
    this.bv_label.AccessibleDescription = null;
    this.bv_label.AccessibleName = null;
    resources.ApplyResources(this.bv_label, "bv_label");
    this.bv_label.Font = null;
    this.bv_label.Name = "bv_label";
    // 
    // gv_label
    // 
    this.gv_label.AccessibleDescription = null;
    this.gv_label.AccessibleName = null;
    resources.ApplyResources(this.gv_label, "gv_label");
    this.gv_label.Font = null;
    this.gv_label.Name = "gv_label";
    // 
    // rv_label
    // 
    this.rv_label.AccessibleDescription = null;
    this.rv_label.AccessibleName = null;
    resources.ApplyResources(this.rv_label, "rv_label");
    this.rv_label.Font = null;
    this.rv_label.Name = "rv_label";
    // 
    // s_label
    // 
    this.s_label.AccessibleDescription = null;
    this.s_label.AccessibleName = null;
    resources.ApplyResources(this.s_label, "s_label");
    this.s_label.Font = null;
    this.s_label.Name = "s_label";
    // 
    // h_label
    // 
    this.h_label.AccessibleDescription = null;
    this.h_label.AccessibleName = null;
    resources.ApplyResources(this.h_label, "h_label");
    this.h_label.Font = null;
    this.h_label.Name = "h_label";
    // 
    // v_label
    // 
    this.v_label.AccessibleDescription = null;
    this.v_label.AccessibleName = null;
    resources.ApplyResources(this.v_label, "v_label");
    this.v_label.Font = null;
    this.v_label.Name = "v_label";
    // 
    // b_label
    // 
    this.b_label.AccessibleDescription = null;
    this.b_label.AccessibleName = null;
    resources.ApplyResources(this.b_label, "b_label");
    this.b_label.Font = null;
    this.b_label.Name = "b_label";
    // 
    // g_label
    // 
    this.g_label.AccessibleDescription = null;
    this.g_label.AccessibleName = null;
    resources.ApplyResources(this.g_label, "g_label");
    this.g_label.Font = null;
    this.g_label.Name = "g_label";
    // 
    // r_label
    // 
    this.r_label.AccessibleDescription = null;
    this.r_label.AccessibleName = null;
    resources.ApplyResources(this.r_label, "r_label");
    this.r_label.Font = null;
    this.r_label.Name = "r_label";
    // 
    // CustomColorTablePanel
    // 
    this.CustomColorTablePanel.AccessibleDescription = null;
    this.CustomColorTablePanel.AccessibleName = null;
    this.CustomColorTablePanel.AllowDrop = true;
    resources.ApplyResources(this.CustomColorTablePanel, "CustomColorTablePanel");
    this.CustomColorTablePanel.BackgroundImage = null;
    this.CustomColorTablePanel.Font = null;
    this.CustomColorTablePanel.Name = "CustomColorTablePanel";
    // 
    // panel2
    // 
    this.panel2.AccessibleDescription = null;
    this.panel2.AccessibleName = null;
    resources.ApplyResources(this.panel2, "panel2");
    this.panel2.BackgroundImage = null;
    this.panel2.Controls.Add(this.Cancel_Button);
    this.panel2.Controls.Add(this.OK_Button);
    this.panel2.Font = null;
    this.panel2.Name = "panel2";
    // 
    // Cancel_Button
    // 
    this.Cancel_Button.AccessibleDescription = null;
    this.Cancel_Button.AccessibleName = null;
    resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
    this.Cancel_Button.BackgroundImage = null;
    this.Cancel_Button.Font = null;
    this.Cancel_Button.Name = "Cancel_Button";
    this.Cancel_Button.UseVisualStyleBackColor = true;
    this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
    // 
    // OK_Button
    // 
    this.OK_Button.AccessibleDescription = null;
    this.OK_Button.AccessibleName = null;
    resources.ApplyResources(this.OK_Button, "OK_Button");
    this.OK_Button.BackgroundImage = null;
    this.OK_Button.Font = null;
    this.OK_Button.Name = "OK_Button";
    this.OK_Button.UseVisualStyleBackColor = true;
    this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
    // 
    // CustomColorAddButton
    // 
    this.CustomColorAddButton.AccessibleDescription = null;
    this.CustomColorAddButton.AccessibleName = null;
    resources.ApplyResources(this.CustomColorAddButton, "CustomColorAddButton");
    this.CustomColorAddButton.BackgroundImage = null;
    this.CustomColorAddButton.Font = null;
    this.CustomColorAddButton.Name = "CustomColorAddButton";
    this.CustomColorAddButton.UseVisualStyleBackColor = true;
    this.CustomColorAddButton.Click += new System.EventHandler(this.CustomColorAddButton_Click);
    // 
    // CustomColorSelectButton
    // 
    this.CustomColorSelectButton.AccessibleDescription = null;
    this.CustomColorSelectButton.AccessibleName = null;
    resources.ApplyResources(this.CustomColorSelectButton, "CustomColorSelectButton");
    this.CustomColorSelectButton.BackColor = System.Drawing.SystemColors.Control;
    this.CustomColorSelectButton.BackgroundImage = null;
    this.CustomColorSelectButton.DifferentValueDraw = false;
    this.CustomColorSelectButton.Font = null;
    this.CustomColorSelectButton.MaximumA = new decimal(new int[] {
            10,
            0,
            0,
            65536});
    this.CustomColorSelectButton.MaximumB = new decimal(new int[] {
            10,
            0,
            0,
            65536});
    this.CustomColorSelectButton.MaximumG = new decimal(new int[] {
            10,
            0,
            0,
            65536});
    this.CustomColorSelectButton.MaximumR = new decimal(new int[] {
            10,
            0,
            0,
            65536});
    this.CustomColorSelectButton.Name = "CustomColorSelectButton";
    this.CustomColorSelectButton.PopupOffset = new System.Drawing.Point(0, 0);
    this.CustomColorSelectButton.ThreeStateOnClickTwoState = false;
    this.CustomColorSelectButton.UseDifferentValueReset = true;
    this.CustomColorSelectButton.UseVisualStyleBackColor = false;
    this.CustomColorSelectButton.ValueValidate = Fenvarex.Control.ValueValidateType.Validate;
    this.CustomColorSelectButton.ViewArrow = true;
    this.CustomColorSelectButton.ViewBarPicker = true;
    this.CustomColorSelectButton.ViewCirclePicker = true;
    this.CustomColorSelectButton.VisibleAlpha = false;
    this.CustomColorSelectButton.VisiblePopupOkCancelButton = false;
    // 
    // CustomColorEditorPopupMenu
    // 
    this.CustomColorEditorPopupMenu.AccessibleDescription = null;
    this.CustomColorEditorPopupMenu.AccessibleName = null;
    resources.ApplyResources(this.CustomColorEditorPopupMenu, "CustomColorEditorPopupMenu");
    this.CustomColorEditorPopupMenu.BackgroundImage = null;
    this.CustomColorEditorPopupMenu.Font = null;
    this.CustomColorEditorPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteCustomColor_MenuItem});
    this.CustomColorEditorPopupMenu.Name = "CustomColorEditorPopupMenu";
    // 
    // DeleteCustomColor_MenuItem
    // 
    this.DeleteCustomColor_MenuItem.AccessibleDescription = null;
    this.DeleteCustomColor_MenuItem.AccessibleName = null;
    this.DeleteCustomColor_MenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    resources.ApplyResources(this.DeleteCustomColor_MenuItem, "DeleteCustomColor_MenuItem");
    this.DeleteCustomColor_MenuItem.BackgroundImage = null;
    this.DeleteCustomColor_MenuItem.Name = "DeleteCustomColor_MenuItem";
    this.DeleteCustomColor_MenuItem.ShortcutKeyDisplayString = null;
    this.DeleteCustomColor_MenuItem.Click += new System.EventHandler(this.DeleteCustomColor_MenuItem_Click);
    // 
    // CustomColorEditor
    // 
    this.AccessibleDescription = null;
    this.AccessibleName = null;
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackgroundImage = null;
    this.Controls.Add(this.CustomColorSelectButton);
    this.Controls.Add(this.CustomColorAddButton);
    this.Controls.Add(this.panel2);
    this.Controls.Add(this.CustomColorTablePanel);
    this.Controls.Add(this.sv_label);
    this.Controls.Add(this.hv_label);
    this.Controls.Add(this.vv_label);
    this.Controls.Add(this.bv_label);
    this.Controls.Add(this.gv_label);
    this.Controls.Add(this.rv_label);
    this.Controls.Add(this.s_label);
    this.Controls.Add(this.h_label);
    this.Controls.Add(this.v_label);
    this.Controls.Add(this.b_label);
    this.Controls.Add(this.g_label);
    this.Controls.Add(this.r_label);
    this.Font = null;
    this.Icon = null;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "CustomColorEditor";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.Load += new System.EventHandler(this.CustomColorEditor_Load);
    this.Resize += new System.EventHandler(this.CustomColorEditor_Resize);
    this.panel2.ResumeLayout(false);
    this.CustomColorEditorPopupMenu.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }

}

/// <summary>
/// Panel that carries its current index in the editor's lists.
/// </summary>
class CustomColorPanel : Panel {
  int panel_id_;

  public int PanelId {
    get {
      return panel_id_;
    }
    set {
      // Setting TabIndex along with the id keeps the tab order the same as the grid order.
      TabIndex = panel_id_ = value;
    }
  }
}
}
