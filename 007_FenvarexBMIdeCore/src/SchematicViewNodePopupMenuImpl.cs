/*
 * Fills a context menu with the entries for each node type. Each PopupMenu overload calls small
 * Add helpers in a fixed order, and AddSeparator avoids stacking separators. The private factories
 * build ToolStripMenuItems whose Click handlers run cmd.run commands, mostly inside a
 * RebuildEffect scope, followed by a repaint. The child node for each add entry is created when
 * the menu is built, not when the entry is clicked, and the handler captures that instance.
 */
using System.Collections.Generic;
using Fenvarex.BM.IDEParam;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore.cmd;
using Fenvarex.BM.IdeCore.Resources;
using System;

namespace Fenvarex.BM.IdeCore
{
    public static class SchematicViewNodePopupMenuImpl
    {
        #region エミッター以外
        public static void PopupMenu(ContextMenuStrip cms, EffectProject node)
        {
            // The order of calls here is the visual order of the menu.
            AddEffectNull(cms, node);
            AddSeparator(cms);
            AddEffectPrimitive(cms, node);
            AddSeparator(cms);
            AddObject(cms, node);
			AddSeparator(cms);
            AddConnect(cms, node);
            AddDisconnectFromParent(cms, node);
            AddSeparator(cms);
            AddCopyRemove(cms, node);
            AddSave(cms, node);
        }

        public static void PopupMenu(ContextMenuStrip cms, Image2dProject node)
        {
            AddImage2d(cms, node);
            AddSeparator(cms);
            AddConnect(cms, node);
            AddDisconnectFromParent(cms, node);
            AddSeparator(cms);
            AddCopyRemove(cms, node);
        }

        public static void PopupMenu(ContextMenuStrip cms, EffectNull node)
        {
            AddEffectNull(cms, node);
            AddSeparator(cms);
            AddEffectPrimitive(cms, node);
            AddSeparator(cms);
            AddEffectField(cms, node);
            AddSeparator(cms);
            AddObject(cms, node);
			AddSeparator(cms);
            AddConnect(cms, node);
            AddDisconnectFromParent(cms, node);
            AddSeparator(cms);
            AddCopyRemove(cms, node);
        }

        public static void PopupMenu(ContextMenuStrip cms, ObjectNode node)
        {
            AddConnect(cms, node);
            AddDisconnectFromParent(cms, node);
            AddSeparator(cms);
            AddCopyRemove(cms, node);
        }

        public static void PopupMenu(ContextMenuStrip cms, EffectEmitter node)
        {
			// Emitters of type MassParticle get no field entries.
			if(node.EmitterType != Enums.EmitterType.MassParticle){
				AddEffectField(cms, node);
				AddSeparator(cms);
			}

            AddDisconnectFromParent(cms, node);

            AddSeparator(cms);
            AddCopyRemove(cms, node);
        }
        public static void PopupMenu(ContextMenuStrip cms, EffectField node)
        {
            AddCopyRemove(cms, node);
        }
        public static void PopupMenu(ContextMenuStrip cms, Image2dNode node)
        {
            AddDisconnectFromParent(cms, node);
            // The trailing separator matters here. Image2dNode is accepted as a GroupNodeBase, so
            // the group overload runs next, finds this separator last and adds no second one
            // before the collapse entry.
            AddSeparator(cms);
        }
        #endregion

        #region 共通
        public static void PopupMenu(ContextMenuStrip cms, GroupNodeBase node)
        {
            // This separator becomes a duplicate-free divider ahead of the collapse item.
            AddSeparator(cms);
            AddFlipExpand(cms, node);
        }

        public static void AddSeparator(ContextMenuStrip cms)
        {
            // Adds a separator unless the last item already is one, and still adds one to an empty
            // menu. For example, a non-MassParticle emitter without IsDisconnectFromParent gets
            // the field entries, then one separator, then Copy and Delete, because the second
            // AddSeparator sees a separator last.
            if (cms.Items.Count == 0 || cms.Items[cms.Items.Count - 1].GetType() != typeof(ToolStripSeparator))
            {
                var ms = new ToolStripSeparator();
                cms.Items.Add(ms);
            }
        }

        public static void AddImage2d(ContextMenuStrip cms, GroupNodeBase node)
        {
            // Adds a single background-image entry.
            cms.Items.Add(Image2dNodeAdd(node, SchematicViewString.AddImageBackGround, new Image2dNode(ApplicationManager.Instance.DefualtNode.UberParam), Enums.Image2dType.BackGround));
        }

        public static void AddEffectPrimitive(ContextMenuStrip cms, GroupNodeBase node)
        {
            // Adds six entries, one per emitter type, each owning its own emitter typed by
            // EffectEmitterNodeAdd.
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddQuad, null, Enums.EmitterType.Quad));
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddParticle, null, Enums.EmitterType.Particle));
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddSimpleParticle, null, Enums.EmitterType.SimpleParticle));
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddMassParticle, null, Enums.EmitterType.MassParticle));
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddModel, null, Enums.EmitterType.Model));
            cms.Items.Add(EffectEmitterNodeAdd(node, SchematicViewString.AddStripe, null, Enums.EmitterType.Stripe));
        }

        public static void AddEffectNull(ContextMenuStrip cms, GroupNodeBase node)
        {
            // The EffectNull is built with the default node's UberParam when the menu opens.
            cms.Items.Add(NodeAdd(node, SchematicViewString.AddNull, new EffectNull(ApplicationManager.Instance.DefualtNode.UberParam)));
        }

        public static void AddObject(ContextMenuStrip cms, GroupNodeBase node)
        {
            cms.Items.Add(ObjectNodeAdd(node, SchematicViewString.AddReference, new ObjectNode(ApplicationManager.Instance.DefualtNode.UberParam), Enums.ObjectType.Reference));
        }

        public static void AddEffectField(ContextMenuStrip cms, GroupNodeBase node)
        {
            // Adds seven field entries, each holding a separately constructed EffectField typed by
            // EffectFieldNodeAdd.
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddGravity, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Gravity));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddWind, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Wind));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddVortexField, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Vortex));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddRadialField, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Radialpower));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddDecelerationField, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Deceleration));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddCollisionField, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Collision));
            cms.Items.Add(EffectFieldNodeAdd(node, SchematicViewString.AddGoalField, new EffectField(ApplicationManager.Instance.DefualtNode.UberParam), Enums.FieldType.Goal));
        }
        #endregion
        #region 共通
        public static void AddCopyRemove(ContextMenuStrip cms, GroupNodeBase node)
        {
            cms.Items.Add(NodeCopy(node));
            cms.Items.Add(NodeRemove(node));
        }
        public static void AddSave(ContextMenuStrip cms, GroupNodeBase node)
        {
			var ss = NodeSave(node);
			// The enabled state is read when the menu is built. A later change to
			// EnablePartialSave does not update an open menu.
			ss.Enabled = SolutionManager.Instance.Solution.EnablePartialSave;
            cms.Items.Add(ss);
        }

        public static void AddFlipExpand(ContextMenuStrip cms, GroupNodeBase node)
        {
            cms.Items.Add(NodeFlipExpand(node));
        }

        public static void AddDisconnectFromParent(ContextMenuStrip cms, GroupNodeBase node)
        {
            // When the node does not allow disconnecting, nothing is added and the next
            // AddSeparator decides the spacing alone.
            if (node.IsDisconnectFromParent) cms.Items.Add(NodeDisconnectFromParent(node));
        }

        public static void AddConnect(ContextMenuStrip cms, GroupNodeBase node)
        {
            // The connect entry appears only for nodes with IsControlNode set.
            if (node.IsControlNode) cms.Items.Add(NodeConnect(node));
        }
        #endregion

        #region
        static ToolStripMenuItem EffectEmitterNodeAdd(GroupNodeBase node, string caption, EffectEmitter child_node, Enums.EmitterType et)
        {
            // Creates the emitter from the default node's UberParam and sets its type. NodeAdd
            // later names it after that type.
            var e = new EffectEmitter(ApplicationManager.Instance.DefualtNode.UberParam);
            e.EmitterType = et;
            return NodeAdd(node, caption, e);
        }

        static ToolStripMenuItem ObjectNodeAdd(GroupNodeBase node, string caption, ObjectNode child_node, Enums.ObjectType ot)
        {
            var n = new ObjectNode(ApplicationManager.Instance.DefualtNode.UberParam);
            n.ObjectType = ot;
            return NodeAdd(node, caption, n);
        }

        static ToolStripMenuItem Image2dNodeAdd(GroupNodeBase node, string caption, Image2dNode child_node, Enums.Image2dType ct)
        {
            // Unlike the other factories, this one constructs the node without UberParam.
            var e = new Image2dNode();
            e.Image2dType = ct;
            return NodeAdd(node, caption, e);
        }

        static ToolStripMenuItem EffectFieldNodeAdd(GroupNodeBase node, string caption, EffectField child_node, Enums.FieldType ft)
        {
            var e = new EffectField(ApplicationManager.Instance.DefualtNode.UberParam);
            e.FieldType = ft;
            return NodeAdd(node, caption, e);
        }

        static ToolStripMenuItem NodeAdd(GroupNodeBase node, string caption, NodeBase child_node)
        {
            var item = new ToolStripMenuItem(caption);
            item.Click += delegate(object sender, EventArgs e)
            {
                // The position is computed at click time from the parent's current children, so it
                // accounts for siblings added after the menu was built.
                child_node.LocalPosition = node.MakeNextSiblingLocalPosition();

                using (new RebuildEffect())
                {
                    var ee = child_node as EffectEmitter;
                    var ef = child_node as EffectField;
                    var ei = child_node as Image2dNode;
                    // Only emitters, fields and images are renamed, using the enum name; for
                    // example, a Quad emitter becomes "Quad". EffectNull and ObjectNode keep the
                    // name their constructor gave them.
                    if (ee != null) child_node.Name = ee.EmitterType.ToString(); 
                    else if (ef != null) child_node.Name = ef.FieldType.ToString();
                    else if (ei != null) child_node.Name = ei.Image2dType.ToString();
                    // The naming and the add both happen inside the RebuildEffect scope, which is
                    // disposed before RepaintAll runs.
                    cmd.run.Node.Add(node, child_node);
                }
                ApplicationManager.Instance.RepaintAll();
            };
            // The icon is looked up by the child's IconName. A missing resource yields null and
            // leaves the item without an image, while a non-bitmap resource makes the cast throw
            // InvalidCastException.
            item.Image = (System.Drawing.Bitmap)Properties.Resources.ResourceManager.GetObject(child_node.IconName, Properties.Resources.Culture);
            return item;
        }

        static ToolStripMenuItem NodeCopy(NodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.Copy);
            item.Click += delegate(object sender, EventArgs e)
            {
                using (new RebuildEffect())
                {
                    // The copy runs inside a RebuildEffect scope, and the repaint follows once
                    // that scope ends.
                    cmd.run.Node.Copy(node);
                }
                ApplicationManager.Instance.RepaintAll();
            };
            return item;
        }

        static ToolStripMenuItem NodeSave(NodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.Save);
            item.Click += delegate(object sender, EventArgs e)
            {
                var d = new System.Windows.Forms.SaveFileDialog();
                d.InitialDirectory = SolutionManager.Instance.CurrentSolutionDirectory;
                // Offers .bmsln files first, with an all-files fallback.
                d.Filter = "(*.bmsln)|*.bmsln|All file (*.*)|*.*";
                d.FileName = SolutionManager.Instance.Filename;
                if (d.ShowDialog() == DialogResult.OK)
                {
					// The partial-save flag is switched on only around this one save call and
					// switched back afterwards.
					SolutionManager.Instance.Solution.SetPartialSave(true);
                    cmd.run.SolutionManager.Save(d.FileName);
					SolutionManager.Instance.Solution.SetPartialSave(false);
                }
            };
            return item;
        }

        static ToolStripMenuItem NodeRemove(NodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.Delete);
            item.Click += delegate(object sender, EventArgs e)
            {
                using (new RebuildEffect())
                {
                    // The removal runs inside a RebuildEffect scope, followed by a repaint.
                    cmd.run.Node.Remove(node);
                }
                ApplicationManager.Instance.RepaintAll();
            };
            return item;
        }

        static ToolStripMenuItem NodeFlipExpand(GroupNodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.Collapse);
            // Because the caption is Collapse, a check mark means the node was collapsed when the
            // menu was built.
            item.Checked = !node.IsExpand;
            item.Click += delegate(object sender, EventArgs e)
            {
                // Toggles against the state at click time, not the state captured for the check
                // mark.
                cmd.run.Node.SetExpand(node, !node.IsExpand);
                ApplicationManager.Instance.RepaintAll();
            };
            return item;
        }

        static ToolStripMenuItem NodeDisconnectFromParent(NodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.SeparateParent);
            item.Click += delegate(object sender, EventArgs e)
            {
                // All the disconnects run inside one UndoGroup labelled CommandString.SeparateNode
                // and an inner RebuildEffect scope. For that reason the _NoRebuildEffect variant
                // is called per node.
                using (new UndoGroup(true, CommandString.SeparateNode))
                using (new RebuildEffect())
                {
                    // When the clicked node is part of the selection, every selected node is
                    // processed, each checked for IsDisconnectFromParent. Otherwise only the
                    // clicked node is processed; it already passed that check when the entry was
                    // added.
                    if (node.Selected)
                    {
                        foreach (var n in SolutionManager.Instance.SelectedNode)
                        {
                            if (n.IsDisconnectFromParent) cmd.run.Node.DisconnectFromParent_NoRebuildEffect(n);
                        }
                    }
                    else cmd.run.Node.DisconnectFromParent_NoRebuildEffect(node);
                }
            };
            return item;
        }

        static ToolStripMenuItem NodeConnect(NodeBase node)
        {
            var item = new ToolStripMenuItem(SchematicViewString.ConnectSelectedEffect);
            item.Click += delegate(object sender,EventArgs e)
            {
                // Runs the connect command directly, with no RebuildEffect scope or repaint around
                // it.
                cmd.run.Node.Connect(node);
            };
            return item;
        }
        #endregion
    }
}
