/*
 * Turns a panel's raw WinForms mouse events into filtered events and drag notifications. A
 * mouse-down starts a drag and records where it began. Each move during the drag reports the
 * offset from that origin to every registered drag object and then to MouseDrag. A mouse-up ends
 * the drag, calls DragEnd on each object and empties their list. Enter and leave toggle an inside
 * flag that gates wheel, click and double-click forwarding. The most recent argument of each kind
 * stays readable through a public property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvarex.BM.Texgen
{
    /// <summary>
    /// マウス入力処理クラス（マウスダウンから次回以降のマウスアップまでの間、別のオブジェクトに渡る事があるのでそういった挙動を防止するために使用する）
    /// </summary>
    public class InputControlBase
    {
        /// <summary>
        /// Filled at mouse-down: both position pairs get the same point, along with the modifier
        /// keys held at that moment.
        /// </summary>
        public class DragBeginInfo
        {
            public int drag_pos_x { get; set; }
            public int drag_pos_y { get; set; }
            public int click_pos_x { get; set; }
            public int click_pos_y { get; set; }
            public Keys ModifierKeys { get; set; }
        }

        /// <summary>
        /// Holds the pointer position from the previous move event and is reset at mouse-down; the
        /// drag offset does not use it.
        /// </summary>
        public class DragMoveInfo
        {
            public int OldX { get; set; }
            public int OldY { get; set; }
        }

        public delegate void MouseDownEventHandler(MouseEventArgs e);
        public delegate void MouseDragEventHandler(MouseEventArgs e, int move_diff_x, int move_diff_y);
        public delegate void MouseMoveEventHandler(MouseEventArgs e);
        public delegate void MouseUpEventHandler(MouseEventArgs e);
        public delegate void MouseEnterEventHandler(EventArgs e);
        public delegate void MouseLeaveEventHandler(EventArgs e);
        public delegate void MouseWheelEventHandler(MouseEventArgs e);
        public delegate void MouseClickEventHandler(EventArgs e);
        public delegate void MouseDoubleClickEventHandler(EventArgs e);

        /// <summary>
        /// Set by mouse-down and cleared only by mouse-up, so it decides whether a move is handled
        /// as a drag or as a hover.
        /// </summary>
        private bool is_dragging_ = false;
        /// <summary>
        /// Lets enter and leave raise their events only when the inside state actually changes, so
        /// repeated notifications are ignored.
        /// </summary>
        private bool is_in_mouse_ = false;

        public bool InDragging
        {
            get { return is_dragging_; }
        }
        public bool InMouse
        {
            get { return is_in_mouse_; }
        }
        public DragBeginInfo DragBegin { get; set; }
        public DragMoveInfo DragMove { get; set; }

        public MouseEventArgs DownArgs { get; set; }
        public MouseEventArgs MoveArgs { get; set; }
        public MouseEventArgs UpArgs { get; set; }
        public EventArgs EnterArgs { get; set; }
        public EventArgs LeaveArgs { get; set; }
        public MouseEventArgs WheelArgs { get; set; }
        public EventArgs ClickArgs { get; set; }
        public EventArgs DoubleClickArgs { get; set; }


        public event MouseDownEventHandler MouseDown;
        public event MouseDragEventHandler MouseDrag;
        public event MouseMoveEventHandler MouseMove;
        public event MouseUpEventHandler MouseUp;
        public event MouseEnterEventHandler MouseEnter;
        public event MouseLeaveEventHandler MouseLeave;
        public event MouseWheelEventHandler MouseWheel;
        public event MouseClickEventHandler MouseClick;
        public event MouseDoubleClickEventHandler MouseDoubleClick;

        // 操作しているフレーム数
        public int MoveFrame { get; set; }
        /// <summary>
        /// Counts move events whose pointer differs from the drag origin. MoveFrame counts moves
        /// made while no drag is active. Both are reset at mouse-down.
        /// </summary>
        public int DragFrame { get; set; }

        /// <summary>
        /// Objects get Dragging and DragEnd calls for the current drag only, because mouse-up
        /// clears this list; they must be added again for each new drag.
        /// </summary>
        List<DragableObject> dragable_object_list_ = new List<DragableObject>();

        // ホイールエミュレーションを有効にするか
        public bool IsUseWheelEmulation { get; set; }

        Panel panel_;
        /// <summary>
        /// Every handler is attached here and never detached, so this object stays reachable for as
        /// long as the panel is.
        /// </summary>
        public InputControlBase(Panel panel)
        {
            IsUseWheelEmulation = true;

            panel_ = panel;

            DragBegin = new DragBeginInfo();
            DragMove = new DragMoveInfo();

            is_dragging_ = false;

            panel.MouseDown += new MouseEventHandler(OnMouseDownEvent);
            panel.MouseMove += new MouseEventHandler(OnMouseMoveEvent);
            panel.MouseUp += new MouseEventHandler(OnMouseUpEvent);
            panel.MouseEnter += new EventHandler(OnMouseEnterEvent);
            panel.MouseLeave += new EventHandler(OnMouseLeaveEvent);
            panel.MouseWheel += new MouseEventHandler(OnMouseWheelEvent);
            panel.Click += new EventHandler(OnMouseClickEvent);
            panel.DoubleClick += new EventHandler(OnMouseDoubleClickEvent);
        }

        public void AddDragObject(DragableInterface di, DragDetailBase detail)
        {
            var obj = new DragableObject();

            obj.Interface = di;
            obj.Detail = detail;

            dragable_object_list_.Add(obj);
        }

        protected void OnMouseDownEvent(object sender, MouseEventArgs e)
        {
            var panel = sender as Panel;

            // Focusing the panel lets it receive mouse wheel messages, which WinForms sends to the
            // focused control.
            panel.Focus();

            DownArgs = e;

            is_dragging_ = true;

            DragBegin.drag_pos_x = e.X;
            DragBegin.drag_pos_y = e.Y;
            DragBegin.click_pos_x = e.X;
            DragBegin.click_pos_y = e.Y;
            // Read from the static Control.ModifierKeys, so it reflects the keyboard state when
            // this handler runs rather than a value carried in the event.
            DragBegin.ModifierKeys = System.Windows.Forms.Control.ModifierKeys;


            DragMove.OldX = e.X;
            DragMove.OldY = e.Y;

            MoveFrame = 0;
            DragFrame = 0;

            if (MouseDown != null)
            {
                MouseDown(e);
            }
        }


        protected void OnMouseMoveEvent(object sender, MouseEventArgs e)
        { 
            MoveArgs = e;

            if (is_dragging_)
            {
                // The offset is origin minus current position and builds up over the drag rather
                // than per event. Starting at (100,50) and moving to (110,45) gives diff_x = -10
                // and diff_y = 5.
                int diff_x = DragBegin.drag_pos_x - e.X;
                int diff_y = DragBegin.drag_pos_y - e.Y;

                if (diff_x != 0 || diff_y != 0)
                {
                    DragFrame++;
                }

                // Registered drag objects are notified before MouseDrag subscribers see the same
                // offset.
                foreach (var obj in dragable_object_list_)
                {
                    obj.Interface.Dragging(obj.Detail, diff_x, diff_y);
                }

                if (MouseDrag != null)
                {
                    MouseDrag(e, diff_x, diff_y);
                }
            }
            else
            {
                MoveFrame++;

                if (MouseMove != null)
                {
                    MouseMove(e);
                }
            }

            DragMove.OldX = e.X;
            DragMove.OldY = e.Y;
        }

        protected void OnMouseUpEvent(object sender, MouseEventArgs e)
        {
            UpArgs = e;

            // Without an earlier mouse-down on this panel the up is ignored, so MouseUp fires only
            // when it ends a drag.
            if (is_dragging_)
            {
                is_dragging_ = false;

                foreach(var obj in dragable_object_list_) 
                {
                    obj.Interface.DragEnd(obj.Detail, e.X, e.Y);
                }

                dragable_object_list_.Clear();

                if (MouseUp != null)
                {
                    MouseUp(e);
                }
            }
        }


        protected void OnMouseEnterEvent(object sender, EventArgs e)
        {
            EnterArgs = e;

            if (!is_in_mouse_)
            {
                is_in_mouse_ = true;

                if (MouseEnter != null)
                {
                    MouseEnter(e);
                }
            }
        }

        protected void OnMouseLeaveEvent(object sender, EventArgs e)
        {
            LeaveArgs = e;

            if (is_in_mouse_)
            {
                is_in_mouse_ = false;

                if (MouseLeave != null)
                {
                    MouseLeave(e);
                }
            }
        }

        protected void OnMouseWheelEvent(object sender, MouseEventArgs e)
        {
            WheelArgs = e;

            // Wheel, click and double-click are dropped while the pointer is outside the panel,
            // although their argument properties are still updated.
            if (is_in_mouse_ && MouseWheel != null)
            {
                MouseWheel(e);
            }
        }

        protected void OnMouseClickEvent(object sender, EventArgs e)
        {
            ClickArgs = e;

            if (is_in_mouse_ && MouseClick != null)
            {
                MouseClick(e);
            }
        }
        protected void OnMouseDoubleClickEvent(object sender, EventArgs e)
        {
            DoubleClickArgs = e;

            if (is_in_mouse_ && MouseDoubleClick != null)
            {
                MouseDoubleClick(e);
            }
        }

        private bool IsUseWheelEmulationState(Keys modifier_keys)
        {
            return true;
        }
    }
}
