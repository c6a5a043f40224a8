/*
 * Builds a node's context menu as an extension method on NodeBase. The first matching type test
 * adds that type's entries through SchematicViewNodePopupMenuImpl. A separate check then appends
 * the group entries for any GroupNodeBase. A node that matches none of the tests gets an empty
 * menu.
 */
using Fenvarex.BM.IDEParam;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore.Properties;
using Fenvarex.BM.IdeCore.cmd;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IdeCore.control;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
    public static class SchematicViewNodePopupMenu
    {
        public static ContextMenuStrip PopupMenu(this NodeBase node)
        {
            var cms = new ContextMenuStripEx();

            // The chain stops at the first match, so a node passing several of these tests gets
            // only the earliest branch's entries.
            if (node is EffectProject)      SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as EffectProject);
            else if (node is Image2dProject)   SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as Image2dProject);
            else if (node is EffectNull)    SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as EffectNull);
            else if (node is ObjectNode)    SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as ObjectNode);
            else if (node is EffectEmitter) SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as EffectEmitter);
            else if (node is EffectField)   SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as EffectField);
            else if (node is Image2dNode)   SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as Image2dNode);

            // This is an independent if, so it runs in addition to the branch above.
            if (node is GroupNodeBase) SchematicViewNodePopupMenuImpl.PopupMenu(cms, node as GroupNodeBase);

            return cms;
        }


    }
}
