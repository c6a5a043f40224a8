using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public delegate string GetPersistStringCallback();
    /// <summary>
    /// Turns a persisted string back into dock content when a layout is loaded.
    /// </summary>
    public delegate IDockContent DeserializeDockContent(string persistString);
    public enum DockAlignment
    {
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// Flags with power-of-two values, so areas combine with OR; for example, DockLeft | DockRight
    /// is 6. There is no member for zero.
    /// </summary>
    [Editor(typeof(DockAreasEditor), typeof(UITypeEditor)),
    Flags, Serializable]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16,
        Document = 32
    }

    public enum DocumentStyle
    {
        /// <summary>
        /// Standard MDI (MDI children can be docked).
        /// </summary>
        DockingMdi,
        /// <summary>
        /// Dockable window.
        /// </summary>
        DockingWindow,
        /// <summary>
        /// Single Document Interface (MDI children cannot be docked). Does not support Document DockState.
        /// </summary>
        DockingSdi,
        SystemMdi
    }
    /// <summary>
    /// Specifies the state of that the dockable window is about to show.
    /// </summary>
    public enum DockState
    {
        /// <summary>
        /// Unknown is 0 and therefore the default value. Reordering these members changes the
        /// numeric value of every state after the change.
        /// </summary>
        Unknown,
        /// <summary>
        /// Specifies that the window is a floating window.
        /// </summary>
        Float,
        /// <summary>
        /// Specifies that the window is at the top of the <see cref="DockPanel"/>, that it slides into view when the 
        /// mouse hovers over it.
        /// </summary>
        DockTopAutoHide,
        /// <summary>
        /// Specifies that the window is at the left of the <see cref="DockPanel"/>, that it slides into view when the 
        /// mouse hovers over it.
        /// </summary>
        DockLeftAutoHide,
        /// <summary>
        /// Specifies that the window is at the bottom of the <see cref="DockPanel"/>, that it slides into view when the 
        /// mouse hovers over it.
        /// </summary>
        DockBottomAutoHide,
        /// <summary>
        /// Specifies that the window is at the right of the <see cref="DockPanel"/>, that it slides into view when the 
        /// mouse hovers over it.
        /// </summary>
        DockRightAutoHide,
        /// <summary>
        /// Specifies that the window is a document window, i.e. it is displayed as a tabbed document in the main area 
        /// of the <see cref="DockPanel"/>.
        /// </summary>
        Document,
        /// <summary>
        /// Specifies that the window is docked to the top of the <see cref="DockPanel"/>, i.e. between the main area of 
        /// the <see cref="DockPanel"/> and the top edge of the <see cref="DockPanel"/>.
        /// </summary>
        DockTop,
        /// <summary>
        /// Specifies that the window is docked to the left of the <see cref="DockPanel"/>, i.e. between the main area of 
        /// the <see cref="DockPanel"/> and the left edge of the <see cref="DockPanel"/>.
        /// </summary>
        DockLeft,
        /// <summary>
        /// Specifies that the window is docked to the bottom of the <see cref="DockPanel"/>, i.e. between the main area of 
        /// the <see cref="DockPanel"/> and the bottom edge of the <see cref="DockPanel"/>.
        /// </summary>
        DockBottom,
        /// <summary>
        /// Specifies that the window is docked to the right of the <see cref="DockPanel"/>, i.e. between the main area of 
        /// the <see cref="DockPanel"/>
        /// and the right edge of the <see cref="DockPanel"/>.
        /// </summary>
        DockRight,
        /// <summary>
        /// Specifies that the window is hidden and not shown in the <see cref="DockPanel"/>
        /// </summary>
        Hidden,
    }
}
