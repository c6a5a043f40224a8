/*
 * The form works on a list of positions rather than on the elements. index_list_ starts as 0 to
 * n-1; Up and Down swap neighbours in it, and Delete removes one entry. After each change,
 * RefreshList rebuilds the list box text from elements_ through those positions. The elements list
 * itself is not changed here; the caller applies ElementIndexList after OK. OK and Cancel carry
 * DialogResults, so Enter and Escape also close the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Reorders and deletes the user-data elements. ElementIndexList gives, in the new order, the
    /// positions in the list the form was made with; a position left out is deleted.
    /// </summary>
    public class InspectorUserDataEditElementControlForm : Form
    {
        private readonly ListBox list_ = new ListBox();
        private readonly List<int> index_list_;
        private readonly List<UserDataElement> elements_;

        public InspectorUserDataEditElementControlForm(List<UserDataElement> elements)
        {
            elements_ = elements;
            index_list_ = Enumerable.Range(0, elements.Count).ToList();

            Text = "User data elements";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 260);
            list_.SetBounds(12, 12, 195, 236);
            Button up = new Button { Text = "Up" };
            up.SetBounds(213, 12, 75, 23);
            up.Click += (s, e) => Move(-1);
            Button down = new Button { Text = "Down" };
            down.SetBounds(213, 41, 75, 23);
            down.Click += (s, e) => Move(1);
            Button delete = new Button { Text = "Delete" };
            delete.SetBounds(213, 70, 75, 23);
            delete.Click += (s, e) => Delete();
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(213, 196, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 225, 75, 23);
            Controls.AddRange(new System.Windows.Forms.Control[] { list_, up, down, delete, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            RefreshList(0);
        }

        public List<int> ElementIndexList
        {
            // A copy is returned, so the caller's changes do not reach the form's order.
            get { return new List<int>(index_list_); }
        }

        private void Move(int step)
        {
            int i = list_.SelectedIndex;
            int j = i + step;
            // For example, with [0, 1, 2] and the first item selected, Down gives [1, 0, 2] and
            // the selection follows to index 1. Down on the last item makes j equal Count, so
            // nothing moves.
            if (i < 0 || j < 0 || j >= index_list_.Count) return;
            int tmp = index_list_[i];
            index_list_[i] = index_list_[j];
            index_list_[j] = tmp;
            RefreshList(j);
        }

        private void Delete()
        {
            int i = list_.SelectedIndex;
            if (i < 0) return;
            index_list_.RemoveAt(i);
            // Deleting the last item selects the new last one. Deleting the only item makes Min
            // return -1, so nothing is selected.
            RefreshList(System.Math.Min(i, index_list_.Count - 1));
        }

        private void RefreshList(int selected)
        {
            list_.Items.Clear();
            foreach (int index in index_list_)
            {
                list_.Items.Add(elements_[index].Name + " (" + elements_[index].UserDataElementType + ")");
            }
            // The range check covers the -1 passed after the list empties and an empty element
            // list at construction.
            if (selected >= 0 && selected < list_.Items.Count) list_.SelectedIndex = selected;
        }
    }
}
