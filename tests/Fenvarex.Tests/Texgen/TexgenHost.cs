using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fenvarex.BM.Texgen;
using TexControl = Fenvarex.BM.Texgen.Control;

namespace Fenvarex.Tests.Texgen
{
    // The texture generator control on a shown form, driven as a user drives it: mouse on the
    // graph panel, clicks on its menus, edits through its property grid.
    sealed class TexgenHost : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Form Form = new Form { Size = new Size(1000, 700) };
        public readonly TexControl Control = new TexControl { Dock = DockStyle.Fill };

        public TexgenHost()
        {
            Form.Controls.Add(Control);
            Form.Show();
            Application.DoEvents();
        }

        public T Field<T>(string name) { return (T)typeof(TexControl).GetField(name, Any).GetValue(Control); }
        public CompositionGraph Graph { get { return Field<CompositionGraph>("composition_graph_"); } }
        public Panel GraphPanel { get { return Field<Panel>("GraphPanel"); } }
        public PropertyGrid Grid { get { return Field<PropertyGrid>("PropertyGrid"); } }
        public Bitmap Preview0 { get { return (Bitmap)Field<Panel>("Preview0Panel").BackgroundImage; } }
        public Node Selected { get { return (Node)typeof(TexControl).GetProperty("SelectedNode", Any).GetValue(Control); } }

        public void Mouse(string what, MouseButtons b, Point p)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnMouse" + what, Any)
                .Invoke(GraphPanel, new object[] { new MouseEventArgs(b, 1, p.X, p.Y, 0) });
            Application.DoEvents();
        }

        public void Click(MouseButtons b, Point p) { Mouse("Down", b, p); Mouse("Up", b, p); }

        // Right-click on empty graph space and pick the item from the creation menu.
        public Node AddNode(string menuItem, int x, int y)
        {
            Click(MouseButtons.Right, new Point(x, y));
            Assert(GraphPanel.ContextMenuStrip == Field<ContextMenuStrip>("NodePutContextMenu"));
            Field<ToolStripMenuItem>(menuItem).PerformClick();
            Application.DoEvents();
            return Selected;
        }

        // Drag a wire from the output jack of `from` to input jack 0 of `to`.
        public void Connect(Node from, Node to)
        {
            Point a = from.OutputJackPosition(), b = to.InputJackPosition(0);
            Mouse("Down", MouseButtons.Left, new Point(a.X + 5, a.Y + 5));
            Mouse("Move", MouseButtons.Left, new Point(b.X + 5, b.Y + 5));
            Mouse("Up", MouseButtons.Left, new Point(b.X + 5, b.Y + 5));
        }

        // Select the node and set one of its element's properties through the property grid.
        public void Edit(Node node, string property, object value)
        {
            GridItem target = Row(node, property);
            Grid.SelectedGridItem = target;
            // What the grid does when the user commits a value in the row.
            object old = target.Value;
            target.PropertyDescriptor.SetValue(Grid.SelectedObject, value);
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", Any)
                .Invoke(Grid, new object[] { new PropertyValueChangedEventArgs(target, old) });
            Application.DoEvents();
        }

        // Select the node and give back the property grid's row of one of its element's properties.
        public GridItem Row(Node node, string property)
        {
            Click(MouseButtons.Left, new Point(node.ViewX + 40, node.ViewY + 60));
            GridItem item = Grid.SelectedGridItem;
            while (item.Parent != null) item = item.Parent;
            GridItem target = Find(item, property);
            Assert(target != null);
            return target;
        }

        static GridItem Find(GridItem item, string name)
        {
            if (item.PropertyDescriptor != null && item.PropertyDescriptor.Name == name) return item;
            foreach (GridItem child in item.GridItems)
            {
                GridItem hit = Find(child, name);
                if (hit != null) return hit;
            }
            return null;
        }

        static void Assert(bool ok) { if (!ok) throw new InvalidOperationException("texgen host step failed"); }

        public void Dispose() { Form.Close(); Form.Dispose(); }
    }
}
