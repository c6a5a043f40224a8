/*
 * Hosts a timeline view in a dockable window and routes mouse drags on keyframes and slope handles
 * to the objects being edited. Each TimelineViewForm wraps one TimelineView built for a platform
 * string, restores its column widths from the persisted parameters, and joins the static
 * form_list_ so RequestCurrentTimelineParam reaches every open timeline. TimelineViewInputControl
 * keeps its own list of selected keyframe drag targets beside the base drag list; callers merge or
 * trim it, mouse moves send each entry the drag offset and one shared rotation angle, and mouse up
 * ends the drag. SelectedBox holds the rubber-band rectangle as a centre and signed half-size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Enums;
using Fenvarex.Math;
using Fenvarex.Util;

using System.Linq.Expressions;
using Fenvarex.BM.IdeCore.Resources;

namespace Fenvarex.BM.IdeCore
{
    public partial class TimelineViewForm :
        DockingFormBase,
        NeedFormCloseReleaseInterface,
        ShortcutReceiveInterface
    {
        /// <summary>
        /// The single child control that fills the form; every scale, expand, refresh and release
        /// call on the form is forwarded to it.
        /// </summary>
        private TimelineView view_;

        /// <summary>
        /// Appends the two column widths to the base persist string as key/value pairs, so that the
        /// constructor can read them back under the same "TagWidth" and "ValueWidth" keys when the
        /// layout is restored.
        /// </summary>
        protected override string GetPersistString()
        {
            Dictionary<string, string> param_dict = new Dictionary<string, string>();
            param_dict["TagWidth"] = view_.TagWidth.ToString();
            param_dict["ValueWidth"] = view_.ValueWidth.ToString();

            return base.GetPersistString() + DockingFormManager.MakeParamString(param_dict);
        }

        /// <summary>
        /// The base form toggles its own floating state first, then the view is told so it can
        /// react to the change.
        /// </summary>
        public override void Shortcut_ToggleFloat()
        {
            base.Shortcut_ToggleFloat();
            view_.OnShortcut_ToggleFloat();
        }

        //ショートカット用インスタンスベースタイプの名前を返す
        public Type ShortcutBaseType()
        {
            return typeof(TimelineViewForm);
        }

        /// <summary>
        /// Registry of live timeline forms that RequestCurrentTimelineParam walks. Each constructor
        /// adds itself, and both FormClosing and Release remove it; List.Remove returns false
        /// without throwing when the form is already gone, so running both paths is harmless.
        /// </summary>
        public static List<TimelineViewForm> form_list_ = new List<TimelineViewForm>();

        /// <summary>
        /// The platform string picks the rendering back end of the TimelineView and also shows in
        /// the window title. Width entries are optional; a form created with an empty dictionary
        /// keeps the view's default widths.
        /// </summary>
        public TimelineViewForm(string pratform, Dictionary<string, string> param_dict)
        {
            InitializeComponent();
            // Lets the float-toggle shortcut reach Shortcut_ToggleFloat on this form.
            IsEnableShortcutToggleFloat = true;

            view_ = new TimelineView(pratform);
            view_.Dock = DockStyle.Fill;
            this.Controls.Add(view_);

            this.Text = TimelineString.TimelineTab + "(" + pratform + ")";

            string tag_width;
            if (param_dict.TryGetValue("TagWidth", out tag_width))
            {
                // int.Parse throws FormatException if the stored text is not an integer, which
                // would abort construction of the form.
                view_.TagWidth = int.Parse(tag_width);
            }
            string value_width;
            if (param_dict.TryGetValue("ValueWidth", out value_width))
            {
                view_.ValueWidth = int.Parse(value_width);
            }

            // Registering here makes the application manager call Release on this form;
            // FormClosing unregisters it again so a form that closes on its own is not released a
            // second time by the manager.
            ApplicationManager.Instance.AddNeedFormCloseRelease(this);

            form_list_.Add(this);
        }

        /// <summary>
        /// Releases the view's resources before the form goes away and takes the form out of both
        /// the application manager and the static broadcast list.
        /// </summary>
        private void TimelineViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            view_.Release();
            ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);

            form_list_.Remove(this);
        }

        /// <summary>
        /// Redraws the form's own surface and then the hosted view, which does not redraw when only
        /// the base form is refreshed.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            view_.Refresh();
        }

        #region NeedFormCloseRelease interface

        //NeedFormCloseReleaseInterface
        public void Release()
        {
            // Called by the application manager for forms registered with AddNeedFormCloseRelease.
            // It releases the view and leaves the broadcast list, but does not unregister from the
            // manager, since that is the caller here.
            view_.Release();
            form_list_.Remove(this);
        }

        #endregion


        #region GraphicsPrimitiveInterface interface

        /// <summary>
        /// Reached only through the static RequestCurrentTimelineParam broadcast; the view decides
        /// what to show for the given node, group, unit and parameter names.
        /// </summary>
        private void RequestCurrentTimelineParamImpl(NodeBase node, string group_name, string unit_name, string param_name)
        {
            view_.RequestCurrentTimelineParamImpl(node, group_name, unit_name, param_name);
        }


        public void ScaleUp()
        {
            view_.ScaleUp();
        }

        public void ScaleDown()
        {
            view_.ScaleDown();
        }

        public void ScaleReset()
        {
            view_.ScaleReset();
        }

        /// <summary>
        /// Reuses the view's button click handler with null sender and arguments, so that handler
        /// must not depend on either.
        /// </summary>
        public void NodeExpansion()
        {
            view_.NodeExpansionBtn_Click(null, null);
        }

        public void NodeCollapse()
        {
            view_.NodeCollapseBtn_Click(null, null);
        }

        #endregion

        /// <summary>
        /// The parameterless overload always builds the Directx9 variant with no stored widths.
        /// </summary>
        public static TimelineViewForm CreateInstance()
        {
            return new TimelineViewForm_Directx9(new Dictionary<string, string>());
        }

        public static TimelineViewForm CreateInstance(string pratform)
        {
            return CreateInstance(pratform, new Dictionary<string, string>());
        }

        /// <summary>
        /// Chooses the subclass by exact, case-sensitive match on the platform string. Any other
        /// value, including "opengl" in lower case, falls back to the Opengl variant, so the
        /// default differs from the parameterless overload.
        /// </summary>
        public static TimelineViewForm CreateInstance(string pratform, Dictionary<string, string> param_dict)
        {
            switch (pratform)
            {
                case "Opengl":
                    return new TimelineViewForm_Opengl(param_dict);
                case "Directx9":
                    return new TimelineViewForm_Directx9(param_dict);
            }
            return new TimelineViewForm_Opengl(param_dict);
        }

        /// <summary>
        /// Sends the same request to every open timeline form in list order; with no forms open
        /// nothing happens.
        /// </summary>
        public static void RequestCurrentTimelineParam(NodeBase node, string group_name, string unit_name, string param_name)
        {
            foreach (TimelineViewForm vi in form_list_)
            {
                vi.RequestCurrentTimelineParamImpl(node, group_name, unit_name, param_name);
            }
        }
    }


    /// <summary>
    /// Fixes the platform string to "Opengl" so CreateInstance can build a form from a platform
    /// name alone.
    /// </summary>
    public class TimelineViewForm_Opengl : TimelineViewForm
    {
        public TimelineViewForm_Opengl(Dictionary<string, string> param_dict)
            : base("Opengl", param_dict)
        {
        }
    }

    public class TimelineViewForm_Directx9 : TimelineViewForm
    {
        public TimelineViewForm_Directx9(Dictionary<string, string> param_dict)
            : base("Directx9", param_dict)
        {
        }
    }


    /// <summary>
    /// Adds timeline-specific drag handling to the panel's input control. Keyframe and
    /// keyframe-value drag targets are kept in selected_drag_object_list_ rather than in the base
    /// drag list, and the methods below merge, trim and apply operations to that list.
    /// </summary>
    public class TimelineViewInputControl : InputControlBase
    {
        /// <summary>
        /// A mutable struct. Because info_ is a field, calling info_.set writes into the field
        /// itself; reading info_ into a local and calling set there would change only the copy.
        /// </summary>
        public struct DoubleClickInfo
        {
            public int X { get; set; }
            public int Y { get; set; }
            public MouseButtons Button { get; set; }

            public void set(int x, int y, MouseButtons button)
            {
                X = x;
                Y = y;
                Button = button;
            }
        }
        public DoubleClickInfo info_ = new DoubleClickInfo();

        /// <summary>
        /// Reused on every GetSelectedBox call; its values are rewritten each time rather than a
        /// new box being made.
        /// </summary>
        public SelectedBox selected_box_ = null;
        /// <summary>
        /// True while the user is drawing a selection box on empty space; mouse move and mouse up
        /// then skip all keyframe dragging and only run the base handling.
        /// </summary>
        public bool IsSelectedSpace { get; set; }
        List<TimelineSelectedObject> selected_drag_object_list_ = new List<TimelineSelectedObject>();

        public int BeginScrollX { get; set; }
        public int BeginScrollY { get; set; }

        public TimelineViewInputControl(Panel panel) : base(panel) 
        {
            // With wheel emulation off, the outer check in OnMouseMoveEvent always passes,
            // whatever modifier keys were held at drag start.
            IsUseWheelEmulation = false;

            selected_box_ = new SelectedBox();
        }

        /// <summary>
        /// Builds the rubber-band box from the drag start and the latest mouse position as a centre
        /// plus a signed half-size. Example: start at x 100 and mouse now at x 300 gives ScaleX
        /// (300 - 100) * 0.5 = 100 and StartX 100 + 100 = 200; dragging back to x 40 gives ScaleX
        /// -30 and StartX 70, still the midpoint.
        /// </summary>
        public SelectedBox GetSelectedBox()
        {
            selected_box_.ScaleX = (DragMove.OldX - DragBegin.click_pos_x) * 0.5f;
            selected_box_.ScaleY = (DragMove.OldY - DragBegin.click_pos_y) * 0.5f;
            selected_box_.StartX = DragBegin.click_pos_x + selected_box_.ScaleX;
            selected_box_.StartY = DragBegin.click_pos_y + selected_box_.ScaleY;

            return selected_box_;
        }

        /// <summary>
        /// Only the two keyframe detail types go into the timeline list, with the drag interface
        /// cast to ITimelineSelectable; this keeps every entry of that list one of those two types,
        /// which the comparison methods below depend on. Any other detail goes to the base drag
        /// list. The cast throws InvalidCastException if such a keyframe detail comes with an
        /// interface that is not ITimelineSelectable.
        /// </summary>
        public override void AddDragObject(DragableInterface di, DragDetailBase detail)
        {
            if (detail is TimelineCurvePanelBase.KeyframeDragDetail ||
                detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
            {
                TimelineSelectedObject selected = new TimelineSelectedObject();
                selected.Interface = (ITimelineSelectable)di;
                selected.Detail = detail;
                selected_drag_object_list_.Add(selected);
                return;
            }

            base.AddDragObject(di, detail);
        }

        /// <summary>
        /// Collapses entries to one per curve and keyframe before deleting, so a keyframe chosen
        /// both as a whole and through one of its values is deleted once. The timeline list is then
        /// emptied and the base class handles its own drag targets.
        /// </summary>
        public override void DeleteDragObject()
        {
            List<TimelineSelectedObject> merge_list = new List<TimelineSelectedObject>();
            MergeSameKeyframeSelectedDragObject(merge_list);

            foreach (var selected in merge_list)
            {
                selected.Interface.DeleteSelectedObject(selected.Detail);
            }
            selected_drag_object_list_.Clear();

            base.DeleteDragObject();
        }

        

        /// <summary>
        /// While the left button drags and no selection box is being drawn, sends every selected
        /// entry the offset from the drag start and a rotation angle. The angle stays 0 unless the
        /// last entry is a keyframe value detail whose type is RotateSlopeL or RotateSlopeR.
        /// </summary>
        protected override void OnMouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (!(IsUseWheelEmulation && IsUseWheelEmulationState(DragBegin.ModifierKeys)))
            {
                if (IsSelectedSpace == false)
                {
                    if (is_dragging_ && e.Button == MouseButtons.Left)
                    {
                        // x and y are the drag start minus the current position, so they are
                        // positive when the mouse has moved left or up from where the drag began.
                        int x = DragBegin.drag_pos_x - e.X;
                        int y = DragBegin.drag_pos_y - e.Y;

                        float rad = 0;

                        //＞　x = 1000, y = 500  //左に1000、下に500移動
                        //＞　x = -1000, y = -50  //右に1000、上に50移動

                        if (selected_drag_object_list_.Count > 0)
                        {
                            // Only the most recently added entry decides the angle, and every
                            // entry then gets that same rad.
                            DragDetailBase detail = selected_drag_object_list_[selected_drag_object_list_.Count - 1].Detail;
                            if (detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
                            {
                                TimelineCurvePanelBase.KeyframeValueDragDetail dragDetail = (TimelineCurvePanelBase.KeyframeValueDragDetail)detail;

                                //強制的にスロープハンドルを回転させる
                                switch (dragDetail.ParamIdDetail.Type)
                                {
                                    case TimelineCurvePanelBase.ParamIdDetail.ObjectType.RotateSlopeL:
                                        {
                                            if (dragDetail.SrcParam is Curve<Vector1>)
                                            {
                                                // The same steps repeat for each curve value type:
                                                // find the keyframe by id, turn its stored left
                                                // slope for this element into an angle with Atan, do
                                                // the same for the slope MakeHandleSlope gives for
                                                // the handle's stored point and the shifted mouse
                                                // position, and keep the difference. MouseX - x
                                                // equals MouseX + (current X - start X); a start
                                                // MouseX of 50 and a move of 10 pixels right give x
                                                // = -10 and a position of 60.
                                                var curve = (Curve<Vector1>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeL[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            else if (dragDetail.SrcParam is Curve<Vector2>)
                                            {
                                                var curve = (Curve<Vector2>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeL[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            else if (dragDetail.SrcParam is Curve<Vector3>)
                                            {
                                                var curve = (Curve<Vector3>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeL[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            else if (dragDetail.SrcParam is Curve<ColorRGBA>)
                                            {
                                                var curve = (Curve<ColorRGBA>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeL[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            break;
                                        }
                                    case TimelineCurvePanelBase.ParamIdDetail.ObjectType.RotateSlopeR:
                                        {
                                            // Same steps as the left-handle case, but reading the
                                            // stored right slope ElementSlopeR. A source parameter
                                            // that is none of the four curve types leaves rad at
                                            // 0.
                                            if (dragDetail.SrcParam is Curve<Vector1>)
                                            {
                                                var curve = (Curve<Vector1>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeR[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            if (dragDetail.SrcParam is Curve<Vector2>)
                                            {
                                                var curve = (Curve<Vector2>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeR[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            if (dragDetail.SrcParam is Curve<Vector3>)
                                            {
                                                var curve = (Curve<Vector3>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeR[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            if (dragDetail.SrcParam is Curve<ColorRGBA>)
                                            {
                                                var curve = (Curve<ColorRGBA>)dragDetail.SrcParam;
                                                var arr = curve.KeyFrameArray;
                                                int index = curve.FindKeyframeArrayElementIndexFromId(dragDetail.ParamIdDetail.KeyframeId);
                                                float old = (float)System.Math.Atan(arr[index].ElementSlopeR[dragDetail.ParamIdDetail.ElementIndex]);
                                                float cur = (float)System.Math.Atan(TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
                                                    dragDetail.ParamIdDetail.ValueX, dragDetail.ParamIdDetail.ValueY,
                                                    dragDetail.ParamIdDetail.MouseX - x, dragDetail.ParamIdDetail.MouseY - y,
                                                    dragDetail.ParamIdDetail.DrawH));
                                                rad = cur - old;
                                            }
                                            break;
                                        }
                                }
                            }
                        }

                        foreach (TimelineSelectedObject selected in selected_drag_object_list_)
                        {
                            // Each entry moves itself by the shared offset; rad is nonzero only
                            // when a slope-handle rotation was detected above.
                            selected.Interface.Dragging(selected.Detail, x, y, rad);
                        }
                    }
                }
            }

            base.OnMouseMoveEvent(sender, e);
        }

        /// <summary>
        /// Ends the drag for every timeline entry before the base class resets its own drag state,
        /// which is what is_dragging_ is read from.
        /// </summary>
        protected override void OnMouseUpEvent(object sender, MouseEventArgs e)
        {
            if (IsSelectedSpace == false)
            {
                if (is_dragging_)
                {
                    foreach (TimelineSelectedObject selected in selected_drag_object_list_)
                    {
                        selected.Interface.DragEnd(selected.Detail);
                    }
                }
            }

            base.OnMouseUpEvent(sender, e);
        }


        /// <summary>
        /// Empties only the timeline list; the base class drag list is left as it is.
        /// </summary>
        public void ClearSelectedDragObject()
        {
            selected_drag_object_list_.Clear();
        }

        public int SelectedDragObjectCount()
        {
            return selected_drag_object_list_.Count;
        }

        /// <summary>
        /// If the list holds more than one entry and the last is a left or right slope handle,
        /// every plain Value entry is rewritten to the matching rotate type and given the handle's
        /// position, mouse point and draw height. Entries that are not Value entries, and the
        /// handle itself, keep their details. With a single entry, or a last entry that is not a
        /// slope handle, the list is left untouched.
        /// </summary>
        public void MergeSelectedDragObjectForSlope()
        {
            List<TimelineSelectedObject> new_list = new List<TimelineSelectedObject>();
            List<TimelineSelectedObject> clone_list = new List<TimelineSelectedObject>();

            TimelineCurvePanelBase.KeyframeValueDragDetail rotate_detail = new TimelineCurvePanelBase.KeyframeValueDragDetail();
            bool isFind = false;
            if (selected_drag_object_list_.Count > 1)
            {
                TimelineSelectedObject p = selected_drag_object_list_.ElementAt(selected_drag_object_list_.Count - 1);
                if (p.Detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
                {
                    TimelineCurvePanelBase.KeyframeValueDragDetail detail = (TimelineCurvePanelBase.KeyframeValueDragDetail)p.Detail;
                    if (detail.ParamIdDetail.Type == TimelineCurvePanelBase.ParamIdDetail.ObjectType.SlopeL)
                    {
                        rotate_detail = detail;
                        isFind = true;
                    }
                    if (detail.ParamIdDetail.Type == TimelineCurvePanelBase.ParamIdDetail.ObjectType.SlopeR)
                    {
                        rotate_detail = detail;
                        isFind = true;
                    }
                }
            }

            if (isFind)
            {
                foreach (TimelineSelectedObject p in selected_drag_object_list_)
                {
                    if (p.Detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
                    {
                        TimelineCurvePanelBase.KeyframeValueDragDetail detail = (TimelineCurvePanelBase.KeyframeValueDragDetail)p.Detail;
                        if (detail.ParamIdDetail.Type == TimelineCurvePanelBase.ParamIdDetail.ObjectType.Value)
                        {
                            var type = rotate_detail.ParamIdDetail.Type;
                            if (rotate_detail.ParamIdDetail.Type == TimelineCurvePanelBase.ParamIdDetail.ObjectType.SlopeL)
                            {
                                type = TimelineCurvePanelBase.ParamIdDetail.ObjectType.RotateSlopeL;
                            }
                            if (rotate_detail.ParamIdDetail.Type == TimelineCurvePanelBase.ParamIdDetail.ObjectType.SlopeR)
                            {
                                type = TimelineCurvePanelBase.ParamIdDetail.ObjectType.RotateSlopeR;
                            }

                            // A new ParamIdDetail replaces the old one, keeping the entry's own
                            // keyframe id, element, frame and start value; only the type and the
                            // handle geometry are taken from the slope entry, which gives the drag
                            // code what it needs to compute the rotation.
                            detail.ParamIdDetail = new TimelineCurvePanelBase.ParamIdDetail(
                                detail.ParamIdDetail.KeyframeId,
                                detail.ParamIdDetail.ElementIndex,
                                detail.ParamIdDetail.Frame,
                                detail.ParamIdDetail.StartValue,
                                type,
                                rotate_detail.ParamIdDetail.ValueX,
                                rotate_detail.ParamIdDetail.ValueY,
                                rotate_detail.ParamIdDetail.MouseX, rotate_detail.ParamIdDetail.MouseY,
                                rotate_detail.ParamIdDetail.DrawH);
                        }
                    }

                    // Every entry is copied, changed or not, so the new list keeps the original
                    // order and length.
                    clone_list.Add(p);
                }

                selected_drag_object_list_ = clone_list;
            }
        }

        /// <summary>
        /// Runs the slope rewrite first, then drops later entries that IsSameDragObject matches to
        /// an earlier one. The first occurrence wins and order is kept; for example entries A, B,
        /// A', where A' matches A, become A, B.
        /// </summary>
        public void MergeSelectedDragObject()
        {
            MergeSelectedDragObjectForSlope();

            List<TimelineSelectedObject> new_list = new List<TimelineSelectedObject>();
            List<TimelineSelectedObject> clone_list = new List<TimelineSelectedObject>();
            foreach (TimelineSelectedObject p in selected_drag_object_list_)
            {
                bool isFind = false;
                foreach (TimelineSelectedObject n in new_list)
                {
                    if (IsSameDragObject(p, n))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind == false)
                {
                    new_list.Add(p);
                }
            }

            selected_drag_object_list_ = new_list;
        }

        //複数選択したドラッグオブジェクトのフレームと参照とドラッグ定義を比較する
        private bool IsSameDragObject(TimelineSelectedObject o1, TimelineSelectedObject o2)
        {
            if (o1.Detail.GetType() == o2.Detail.GetType())
            {
                {
                    if (o1.Detail is TimelineCurvePanelBase.KeyframeDragDetail)
                    {
                        TimelineCurvePanelBase.KeyframeDragDetail d1 = (TimelineCurvePanelBase.KeyframeDragDetail)o1.Detail;
                        TimelineCurvePanelBase.KeyframeDragDetail d2 = (TimelineCurvePanelBase.KeyframeDragDetail)o2.Detail;
                        if (d1.SrcParam.Equals(d2.SrcParam) && d1.KeyframeIndex == d2.KeyframeIndex)
                        {
                            return true;
                        }
                    }
                    else if (o1.Detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
                    {
                        if (((TimelineCurvePanelBase.KeyframeValueDragDetail)o1.Detail).SrcParam.Equals(((TimelineCurvePanelBase.KeyframeValueDragDetail)o2.Detail).SrcParam))
                        {
                            TimelineCurvePanelBase.ParamIdDetail p1 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o1.Detail).ParamIdDetail;
                            TimelineCurvePanelBase.ParamIdDetail p2 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o2.Detail).ParamIdDetail;
                            if (p1.KeyframeId == p2.KeyframeId && p1.ElementIndex == p2.ElementIndex)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Appends to the given list the first entry for each source parameter and keyframe key, in
        /// original order, leaving the member list as it is.
        /// </summary>
        private void MergeSameKeyframeSelectedDragObject(List<TimelineSelectedObject> list)
        {
            foreach (TimelineSelectedObject p in selected_drag_object_list_)
            {
                bool isFind = false;
                foreach (TimelineSelectedObject n in list)
                {
                    if (IsSameKeyframeDragObject(p, n))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind == false)
                {
                    list.Add(p);
                }
            }
        }

        /// <summary>
        /// Unlike IsSameDragObject, this ignores the detail class, so a whole-keyframe entry and a
        /// value entry can match. The key is KeyframeIndex for a whole-keyframe detail and
        /// ParamIdDetail.KeyframeId for a value detail, and the two numbers are compared directly.
        /// param1 is set for every entry because the list only holds these two detail types.
        /// </summary>
        private bool IsSameKeyframeDragObject(TimelineSelectedObject o1, TimelineSelectedObject o2)
        {
            object param1 = null;
            object param2 = null;
            int key1 = 0;
            int key2 = 0;
            if (o1.Detail is TimelineCurvePanelBase.KeyframeDragDetail)
            {
                TimelineCurvePanelBase.KeyframeDragDetail d1 = (TimelineCurvePanelBase.KeyframeDragDetail)o1.Detail;
                param1 = d1.SrcParam;
                key1 = d1.KeyframeIndex;
            }
            else if (o1.Detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
            {
                param1 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o1.Detail).SrcParam;
                key1 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o1.Detail).ParamIdDetail.KeyframeId;
            }

            if (o2.Detail is TimelineCurvePanelBase.KeyframeDragDetail)
            {
                TimelineCurvePanelBase.KeyframeDragDetail d2 = (TimelineCurvePanelBase.KeyframeDragDetail)o2.Detail;
                param2 = d2.SrcParam;
                key2 = d2.KeyframeIndex;
            }
            else if (o2.Detail is TimelineCurvePanelBase.KeyframeValueDragDetail)
            {
                param2 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o2.Detail).SrcParam;
                key2 = ((TimelineCurvePanelBase.KeyframeValueDragDetail)o2.Detail).ParamIdDetail.KeyframeId;
            }

            if (param1.Equals(param2) && key1 == key2)
            {
                return true;
            }

            return false;
        }

        //末尾と同じオブジェクトが選択リストに入っていれば
        public bool IsSameLastSelectedDragObject()
        {
            // Needs at least one entry; with an empty list last is -1 and indexing throws
            // ArgumentOutOfRangeException. With exactly one entry the loop does not run and the
            // result is false.
            int last = selected_drag_object_list_.Count - 1;

            TimelineSelectedObject selected = selected_drag_object_list_[last];
            for (int i = 0; i < last; ++i)
            {
                if (IsSameDragObject(selected, selected_drag_object_list_[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps only the most recently added entry. Like the method above, it needs a non-empty
        /// list, or indexing at -1 throws.
        /// </summary>
        public void SetOnlyLastSelectedDragObject()
        {
            int last = SelectedDragObjectCount() - 1;

            TimelineSelectedObject selected = selected_drag_object_list_[last];

            selected_drag_object_list_.Clear();

            selected_drag_object_list_.Add(selected);
        }
        

        /// <summary>
        /// Each entry's owner resets its detail; the list and its order stay as they are.
        /// </summary>
        public void RefreshSelectedDragObject()
        {
            foreach (TimelineSelectedObject selected in selected_drag_object_list_)
            {
                selected.Interface.ResetDetail(selected.Detail);
            }
        }

        public void EnableSelectedDragObject()
        {
            foreach (TimelineSelectedObject selected in selected_drag_object_list_)
            {
                selected.Interface.EnableSelectedObject(selected.Detail);
            }
        }

        /// <summary>
        /// Unlike DeleteDragObject, this neither merges entries by keyframe nor clears the list, so
        /// an entry listed twice gets two delete calls and the entries remain afterwards.
        /// </summary>
        public void DeleteSelectedDragObject()
        {
            foreach (TimelineSelectedObject selected in selected_drag_object_list_)
            {
                selected.Interface.DeleteSelectedObject(selected.Detail);
            }
        }

        /// <summary>
        /// Sends the same keyframe type to every entry; each owner applies it to its own detail.
        /// </summary>
        public void SetKeyframeType(KeyframeType type)
        {
            foreach (TimelineSelectedObject selected in selected_drag_object_list_)
            {
                selected.Interface.SetKeyframeTypeSelectedObject(selected.Detail, type);
            }
        }

        public void ResetSelectedObjectID()
        {
            foreach (TimelineSelectedObject selected in selected_drag_object_list_)
            {
                selected.Interface.ResetSelectedObjectID(selected.Detail);
            }
        }
    }

    /// <summary>
    /// Filled by GetSelectedBox: StartX and StartY are the centre of the dragged rectangle, and
    /// ScaleX and ScaleY are signed half-widths that turn negative when the drag goes left or up
    /// from its start.
    /// </summary>
    public class SelectedBox
    {
        public float StartX { get; set; }
        public float StartY { get; set; }
        public float ScaleX { get; set; }
        public float ScaleY { get; set; }

        public SelectedBox()
        {
        }
    }
}
