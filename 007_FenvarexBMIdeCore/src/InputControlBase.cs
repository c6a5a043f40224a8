/**
 * @file InputControlBase.cs
 * @brief core
 */

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore {

    /**
     * @brief &gridas[0].xpos;ץ饤Ƭڰڰܿޱ϶Űʪŧ饹
     */
    public class InputControlBase {

        /*
         * public
         */


        /**
        * @brief ޥ֥ɥ󥰤뤫ɤå
        */
        public bool InDragging { get { return is_dragging_; } }


        /**
         * @brief ץ饤Ƭڰ˥ޥ뤫ɤå
         */
        public bool InMouse { get { return is_in_mouse_; } }


        /**
         * @brief ɥä󥰳ϻŤΥޥ
         */
        public DragBeginInfo DragBegin { get; set; }


        /**
         * @brief ɥäǥޥΰ֤ѹ
         */
        public DragMoveInfo DragMove { get; set; }


        /**
        * @brief ޥ˲줿겼Ρ
        */
        public MouseEventArgs DownArgs { get; set; }


        /**
         * @brief ޥư
         */
        public MouseEventArgs MoveArgs { get; set; }


        /**
         * @brief ޥ򤱤
         */
        public MouseEventArgs UpArgs { get; set; }


        /**
         * @brief ޥ뤬ε²줿
         */
        public EventArgs EnterArgs { get; set; }


        /**
         * @brief ޥ뤬Υ줿
         */
        public EventArgs LeaveArgs { get; set; }


        /**
         * @brief ۥ륨٥ȤäȤ
         */
        public MouseEventArgs WheelArgs { get; set; }


        /**
         * @brief ޥ򥯥å
         */
        public EventArgs ClickArgs { get; set; }


        /**
         * @brief ޥΥ֥륯å
         */
        public EventArgs DoubleClickArgs { get; set; }


        /*
         * delegate, event
         */

        /// <summary>
        /// @brief ޥƤå饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseClickEventHandler(EventArgs e);

        /// <summary>
        /// @brief ޥ֥륯å饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseDoubleClickEventHandler(EventArgs e);

        /// <summary>
        /// @brief ޥå饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseDownEventHandler(MouseEventArgs e);

        /// <summary>
        /// @brief ޥɥåå饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseDragEventHandler(MouseEventArgs e, int move_diff_x, int move_diff_y);

        /// <summary>
        /// @brief ޥε²åʱ饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseEnterEventHandler(EventArgs e);

        /// <summary>
        /// @brief ޥΥաʱ饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseLeaveEventHandler(EventArgs e);

        /// <summary>
        /// @brief ޥư顥饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseMoveEventHandler(MouseEventArgs e);

        /// <summary>
        /// @brief ޥå饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseUpEventHandler(MouseEventArgs e);

        /// <summary>
        /// @brief ۥ륨٥ȤäǮʱ饤Ȥˤäư٥ȤƤӽФ
        /// </summary>
        public delegate void MouseWheelEventHandler(MouseEventArgs e);

        /// <summary>
        /// @brief ޥ򲡤
        /// </summary>
        public event MouseDownEventHandler MouseDown;

        /// <summary>
        /// @brief ޥɥ
        /// </summary>
        public event MouseDragEventHandler MouseDrag;

        /// <summary>
        /// @brief ޥư
        /// </summary>
        public event MouseMoveEventHandler MouseMove;

        /// <summary>
        /// @brief ޥפ
        /// </summary>
        public event MouseUpEventHandler MouseUp;

        /// <summary>
        /// @brief ޥε²
        /// </summary>
        public event MouseEnterEventHandler MouseEnter;

        /// <summary>
        /// @brief ޥΥ
        /// </summary>
        public event MouseLeaveEventHandler MouseLeave;

        /// <summary>
        /// @brief ۥ륨٥Ȥ
        /// </summary>
        public event MouseWheelEventHandler MouseWheel;

        /// <summary>
        /// @brief ޥΥå
        /// </summary>
        public event MouseClickEventHandler MouseClick;

        /// <summary>
        /// @brief ޥΥ֥륯å
        /// </summary>
        public event MouseDoubleClickEventHandler MouseDoubleClick;

        /// <summary>
        /// @brief ޥƬդʳΰ֤ľ˥夷֤
        /// </summary>
        public int MoveFrame { get; set; }


        /// <summary>
        /// @brief ޥɥå֤
        /// </summary>
        public int DragFrame { get; set; }

        /// <summary>
        /// @brief ۥ륨ߥ Ѥ뤫ݤ
        /// </summary>
        public bool IsUseWheelEmulation { get; set; }


        /*
         * protected
         */

        protected bool is_dragging_;

        protected bool is_in_mouse_;

        /// <summary>
        /// @brief ɥåʪΥꥹ
        /// </summary>
        protected List<DragableObject> dragable_object_list_ = new List<DragableObject>();


        private Panel panel_;


        /*
         * public method
         */

        /// <summary>
        /// @brief Ϥ줿ѥ֤ͥäƥ饹
        /// </summary>
        public InputControlBase(Panel panel){
            // Wheel emulation is on by default; callers turn it off through IsUseWheelEmulation.
            IsUseWheelEmulation = true;
            this.panel_         = panel;
            DragBegin           = new DragBeginInfo();
            DragMove            = new DragMoveInfo();

            this.is_dragging_ = false;
            panel.MouseDown   += OnMouseDownEvent;
            panel.MouseMove   += OnMouseMoveEvent;
            panel.MouseUp     += OnMouseUpEvent;
            panel.MouseEnter  += OnMouseEnterEvent;
            panel.MouseLeave  += OnMouseLeaveEvent;
            panel.MouseWheel  += OnMouseWheelEvent;
            panel.Click       += OnMouseClickEvent;
            panel.DoubleClick += OnMouseDoubleClickEvent;
        }


        /// <summary>
        /// @brief ɥåȽ
        /// @param [in] di ɥåǽʥܥ֥
        /// @param [in] detail Ծ
        /// </summary>
        public virtual void AddDragObject(DragableInterface di, DragDetailBase detail){
            // Registrations last for one drag only, because the mouse-up handler clears the list
            // after calling DragEnd. Objects must be added again for the next drag.
            DragableObject d = new DragableObject();
            d.Interface      = di;
            d.Detail         = detail;
            dragable_object_list_.Add(d);
        }


        /// <summary>
        /// @brief ɥåä
        /// </summary>
        public virtual void DeleteDragObject(){
        }


        /// <summary>
        /// @brief ޥδΥ٥ȽɤΥ٥
        /// @param [in] e ޥΥȥ
        /// </summary>
        protected void OnMouseDownEvent(Object sender, MouseEventArgs e){
            //ޥä饤ȤططԤ
            ((Panel)sender).Focus();

            DownArgs           = e;

            // Any button press starts a drag, so MouseDrag and the drag objects see left, right
            // and middle drags alike.
            is_dragging_          = true;
            // Neither start point changes during the drag, so each move's offsets are measured
            // from the press point and add up over the whole drag.
            DragBegin.drag_pos_x  = e.X;
            DragBegin.drag_pos_y  = e.Y;
            DragBegin.click_pos_x = e.X;
            DragBegin.click_pos_y = e.Y;
            
            // Virtual key 83 is the S key. The high bit 0x8000 means the key is down right now. It
            // is read once per press, so S pressed or released later does not change the mode of
            // this drag.
            DragBegin.IsPushS       = (Win32.GetAsyncKeyState(83) & 0x8000) == 0x8000;
            // Modifiers are captured at the press, so pressing Alt mid-drag does not switch to
            // wheel emulation until the next press.
            DragBegin.ModifierKeys  = System.Windows.Forms.Control.ModifierKeys;

            // Seeding the previous position with the press point makes the first emulated wheel
            // step relative to where the press happened.
            DragMove.OldX      = e.X;
            DragMove.OldY      = e.Y; 

            // Both counters restart on every press.
            MoveFrame          = 0;
            DragFrame          = 0;

            // call back
            if(MouseDown != null){
                MouseDown(e);
            }
        }

        /// <summary>
        /// @brief ޥΰư٥ȽɤΥ٥
        /// </summary>
        protected virtual void OnMouseMoveEvent(Object sender, MouseEventArgs e){
            MoveArgs = e;
            // The mode comes from the last press. After a press with Alt or S, plain hover moves
            // raise no MouseMove and do not count MoveFrame until the next press without them.
            if (IsUseWheelEmulation && IsUseWheelEmulationState(DragBegin.ModifierKeys)) {
                if (is_dragging_) {
                    // The wheel delta comes from the vertical step since the previous move, times
                    // 8. Moving up 5 px gives +40, and moving down 5 px gives -40. The wheel
                    // handler only forwards it while the pointer is inside.
                    MouseEventArgs bigE = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, (DragMove.OldY - e.Y) * 8);
                    OnMouseWheelEvent(sender, bigE);
                }
            }
            else if (this.is_dragging_) {
                // The offset is the press point minus the current point. Dragging 10 px right
                // gives -10.
                int move_diff_x = DragBegin.drag_pos_x - e.X;
                int move_diff_y = DragBegin.drag_pos_y - e.Y;

                // A move that lands exactly on the press point does not count as a drag frame.
                if (move_diff_x != 0 || move_diff_y != 0)
                {
                    ++DragFrame;
                }

                //β٥ȤɥéȤƤھ
                foreach (var dragObj in dragable_object_list_)
                {
                    dragObj.Interface.Dragging(dragObj.Detail, move_diff_x, move_diff_y, 0);
                }

                // call back
                if (MouseDrag != null)
                {
                    MouseDrag(e, move_diff_x, move_diff_y);
                }

            }
            else {
                ++MoveFrame;

                if (MouseMove != null){
                    MouseMove(e);
                }
            }
            // The previous position is updated after every move in all branches, so each emulated
            // wheel delta covers one step only.
            DragMove.OldX = e.X;
            DragMove.OldY = e.Y;
        }

        /// <summary>
        /// @brief ޥαó٥ȽɤΥ٥
        /// </summary>
        protected virtual void OnMouseUpEvent(Object sender, MouseEventArgs e){
            UpArgs = e;
            // A release with no drag in progress is ignored, and MouseUp is not raised for it.
            if(is_dragging_){

                is_dragging_ = false;

                //Ф줿륪֥ȤΥɥåI/FƤ
                foreach (var dragObj in dragable_object_list_) {
                    dragObj.Interface.DragEnd(dragObj.Detail);
                }
                dragable_object_list_.Clear();

                // call back
                if (MouseUp != null){
                    MouseUp(e);
                }
            }
        }


        /// <summary>
        /// @brief ޥε²٥ȽɤΥ٥
        /// </summary>
        protected void OnMouseEnterEvent(Object sender, EventArgs e){
            EnterArgs = e;
            // Repeated enter or leave notifications are collapsed, so MouseEnter and MouseLeave
            // alternate.
            if (is_in_mouse_ == false){
                is_in_mouse_ = true;
                
                // call back
                if (MouseEnter != null){
                    MouseEnter(e);
                }
            }
        }

        /// <summary>
        /// @brief ޥΥ٥ȽɤΥ٥
        /// </summary>
        protected void OnMouseLeaveEvent(Object sender, EventArgs e){
            LeaveArgs = e;
            if (is_in_mouse_){
                is_in_mouse_ = false;

                // call back
                if (MouseLeave != null){
                    MouseLeave(e);
                }
            }
        }


        /// <summary>
        /// @brief ۥ륨٥ȤޥΥٽɤΥ٥
        /// </summary>
        protected void OnMouseWheelEvent(Object sender, MouseEventArgs e){
            WheelArgs = e;
            // While the pointer is outside the panel, wheel events are dropped, including emulated
            // ones.
            if(is_in_mouse_){

                // call back
                if (MouseWheel != null){
                    MouseWheel(e);
                }
            }
        }


        /// <summary>
        /// @brief ޥΥå٥ȽɤΥ٥
        /// </summary>
        protected void OnMouseClickEvent(Object sender, EventArgs e){
            ClickArgs = e;
            if(is_in_mouse_){

                // call back
                if (MouseClick != null){
                    MouseClick(e);
                }
            }
        }


        /// <summary>
        /// @brief ޥΥ֥륯å٥ȽɤΥ٥
        /// </summary>
        protected void OnMouseDoubleClickEvent(Object sender, EventArgs e){
            DoubleClickArgs = e;
            if(is_in_mouse_){

                // call back
                if (MouseDoubleClick != null){
                    MouseDoubleClick(e);
                }
            }
        }

        /// <summary>
        /// @brief ۥ륨ߥ 礦
        /// </summary>
        protected bool IsUseWheelEmulationState(Keys modifier_keys) {
            // Alt is tested in the modifiers passed in. S is tested in the state captured at the
            // press.
            return ((modifier_keys & Keys.Alt) == Keys.Alt || DragBegin.IsPushS);
        }


        /// <summary>
        /// @brief ɥä󥰤뤿νϻΥޥξ֤
        /// </summary>
        public class DragBeginInfo {
            public int      drag_pos_x     { get; set; }
            public int      drag_pos_y     { get; set; }
            public int      click_pos_x    { get; set; }
            public int      click_pos_y    { get; set; }
            public bool     IsPushS        { get; set; }
            public Keys     ModifierKeys   { get; set; }
        }
 
 
        /// <summary>
        /// @brief ɥåΥޥΰư
        /// </summary>
        public class DragMoveInfo {
            public int OldX { get; set; }
            public int OldY { get; set; }
        }

    }//public class InputControlBase

}//namespace Fenvarex.BM.IdeCore
