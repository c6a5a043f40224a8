/*
 * Shows the undo and redo history as one list whose selected row marks the current point, and
 * turns toolbar clicks and row picks into calls on UndoManager. UpdateList stores both lists,
 * which the draw and selection handlers then read; only one instance exists, reached through
 * Instance.
 */
using Fenvarex.BM.IdeCore.cmd.run;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Fenvarex.BM.IdeCore
{
  public partial class CommandHistoryForm : DockingFormBase
  {
    public static CommandHistoryForm Instance { get { return instance_; } }

    static CommandHistoryForm instance_ = new CommandHistoryForm();

    Font font_italic_;
    Font font_regular_;
    List<string> undo_list_;
    List<string> redo_list_;


    private CommandHistoryForm()
      : base()
    {
      this.InitializeComponent();

      this.UpdateList(new List<string>(), new List<string>());

      this.font_italic_ = new Font("MS UI Gothic", 9.0f, FontStyle.Italic, GraphicsUnit.Point, ((byte)(128)));
      this.font_regular_ = new Font("MS UI Gothic", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
    }

    public void UpdateList(List<string> undo_list, List<string> redo_list)
    {
      this.undo_list_ = undo_list;
      this.redo_list_ = redo_list;

      this.UndoButton.Enabled = this.undo_list_.Count > 0;
      this.RedoButton.Enabled = this.redo_list_.Count > 0;
      this.BufferClearButton.Enabled = this.undo_list_.Count > 0 || this.redo_list_.Count > 0;

      this.CommandListBox.BeginUpdate();

      this.CommandListBox.Items.Clear();

      this.CommandListBox.Items.Add(Fenvarex.BM.IdeCore.Resources.CommandString.HistoryStart);

      // Inserting each entry at 1 reverses the undo list, so undo_list_[0] lands just above the
      // redo entries; with 3 undo entries it sits at index 3.
      foreach (var str in this.undo_list_)
        this.CommandListBox.Items.Insert(1, str);

      foreach (var str in this.redo_list_)
        this.CommandListBox.Items.Add(str);

      this.CommandListBox.EndUpdate();
      // Set after undo_list_ is stored, so the handler this fires sees index equal to the undo
      // count and does nothing.
      this.CommandListBox.SelectedIndex = this.undo_list_.Count;

      this.Refresh();
    }

    private void UndoListBox_DrawItem(object sender, DrawItemEventArgs e)
    {
      e.DrawBackground();

      if (e.Index != -1)
      {
        // Rows up to the undo count (the start row and all undo entries) draw regular black; redo
        // rows draw italic gray unless selected.
        using (Brush brush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? e.ForeColor : (e.Index <= this.undo_list_.Count ? Color.Black : Color.Gray)))
        {
          e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Index <= this.undo_list_.Count ? this.font_regular_ : this.font_italic_, brush, e.Bounds);
        }
      }

      e.DrawFocusRectangle();
    }

    private void UndoButton_Click(object sender, System.EventArgs e)
    {
      cmd.run.UndoManager.Undo();
    }

    private void RedoButton_Click(object sender, System.EventArgs e)
    {
      cmd.run.UndoManager.Redo();
    }

    private void BufferClearButton_Click(object sender, EventArgs e)
    {
      cmd.run.UndoManager.ClearBuffer();
    }

    private void CommandListBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Clearing the items leaves no selection, which lands here as -1.
      if (this.CommandListBox.SelectedIndex < 0)
        return;
      // With 3 undo entries, picking row 1 undoes 2 steps and picking row 5 redoes 2.
      int history_index = this.undo_list_.Count;
      if (this.CommandListBox.SelectedIndex < history_index)
        cmd.run.UndoManager.Undo(history_index - this.CommandListBox.SelectedIndex);
      else if (this.CommandListBox.SelectedIndex > history_index)
        cmd.run.UndoManager.Redo(this.CommandListBox.SelectedIndex - history_index);
    }
  }
}
