/*
 * Provides the shared behaviour of one parameter row in a timeline view. It draws a life bar and,
 * through a draw unit created on first draw, the curve; it hit-tests keyframe marks and spline
 * slope handles; and it turns mouse presses into drag-detail objects registered on Parent.
 * Subclasses supply keyframe storage through the abstract members, and every hit-test result is a
 * position in the array FrameList returns. Data changes run inside cmd.run.Node.Edit on
 * Parent.DataNode, and FillKeyframeIdSequentialNumber renumbers keyframe ids before drags and
 * after edits. Vertically, a frame-box band sits at the top, and the parameter area below it is
 * shown only when expanded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.Util;
using Fenvarex.Math;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.IdeCore.cmd.run;
using CDC = Fenvarex.BM.IdeCore.cmd.Node;
using Const = Fenvarex.Util.Const;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Keyframe frames handled here are fractions of the parent's life from 0 to 1: dragging clamps
    /// to that range and snapping steps by 1/Life. Dispose releases the life bar and the draw unit
    /// that Draw creates.
    /// </summary>
    public abstract class TimelineCurvePanelBase : IDisposable, ITimelineSelectable, DragableInterface
    {
        #region 抽象メソッド
        /// <summary>
        /// 何個エレメントを持つか
        /// </summary>
        public abstract int ElementCount
        {
            // Number of value channels per keyframe; the five-argument ParamId tests channels 0 to
            // ElementCount-1 in that order.
            get;
        }

        /// <summary>
        /// 指定された位置のマウスポインターが指すエレメントがあるか
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <param name="panel_height"></param>
        /// <returns>あればParamIdDetail. なければnull!</returns>
        protected abstract ParamIdDetail ParamId(int mouse_x, int mouse_y, int keyframe_id, int panel_height, int channel, float keyframe_x);

        /// <summary>
        /// 指定されたエレメントを元のパラメタIdに戻す
        /// </summary>
        /// <param name="detail"></param>
        public abstract void ResetParamId(ParamIdDetail detail);

        /// <summary>
        /// Part of the panel's drawing contract; nothing in this class calls it, unlike the
        /// protected DrawValue overload below, which prints a single labelled value.
        /// </summary>
        public abstract void DrawValue(TimelineViewRenderer renderer);

        /// <summary>
        /// Called from Draw the first time CurveDrawUnit is null; until then the parameter keyframe
        /// hit test finds nothing, and SnapValue needs the unit whenever snapping is on.
        /// </summary>
        protected abstract TimelineCurvePanelDrawUnitBase CurveCreateDrawUnit(TimelineViewRenderer renderer);

        //--------------------------------------
        // CurveParamBaseをラップする関数
        //--------------------------------------
        public abstract void SetKeyframeFrame(int keyframe_id, float frame);
        public abstract float GetKeyframeFrame(int keyframe_id);
        public abstract void SetKeyframeType(int element_id, int keyframe_id, KeyframeType type);
        public abstract KeyframeType GetKeyframeType(int element_id, int keyframe_id);
        /// <summary>
        /// Takes the keyframe's position in the FrameList array, which is what the hit tests
        /// return; the context menu uses it to tick the current interpolation type.
        /// </summary>
        public abstract KeyframeType GetKeyframeType_FromArrayId(int element_id, int keyframe_arrayid);
        /// <summary>
        /// Called from the add items of the context menu inside a node edit, with the menu's rate
        /// argument used as the new key's frame.
        /// </summary>
        public abstract void AddKeyframe(float frame, KeyframeType KeyframeType);
        public abstract void AddKeyframe(float frame);
        /// <summary>
        /// Reached through DeleteSelectedObject with the index held by the registered drag detail.
        /// </summary>
        protected abstract void RemoveKeyframe(int keyframe_id);
        public abstract void SetKeyframeValue(int element_id, int keyframe_id, float value);
        public abstract float GetKeyframeValue(int element_id, int keyframe_id);
        public abstract float GetMinValue(int element_id);
        public abstract float GetMaxValue(int element_id);
        public abstract float GetSlopeLeft(int element_id, int keyframe_id);
        public abstract void SetSlopeLeft(int element_id, int keyframe_id, float value);
        public abstract float GetSlopeRight(int element_id, int keyframe_id);
        public abstract void SetSlopeRight(int element_id, int keyframe_id, float value);
        public abstract void CopyNodeParam(CurveBase source);
        /// <summary>
        /// Decides whether the context menu offers the custom colour editor, which reads elements 0
        /// to 3 of a key.
        /// </summary>
        public abstract bool IsColor();
        public abstract void SetSelectedParam(int element_id, int keyframe_id);
        public abstract void SetSelectedParam(float mouse_x, float mouse_y, float width, float height);
        /// <summary>
        /// EnableSelectedKeyframe and EnableSelectedKeyframeValue restore selection after an
        /// interrupted drag; see EnableSelectedObject.
        /// </summary>
        public abstract void EnableSelectedKeyframe(int selected_id);
        public abstract void EnableSelectedKeyframeValue(int selected_id, int element_no);
        /// <summary>
        /// SelectCurve clears every selection with this before marking each keyframe of one
        /// element.
        /// </summary>
        public abstract void DisableSelectedKeyframeAll();
        /// <summary>
        /// ResetDetail uses this to reload a keyframe drag's StartFrame from its index after undo
        /// or redo.
        /// </summary>
        public abstract float GetKeyframeFromId(int keyframe_id);
        public abstract string GetTypeName();
        /// <summary>
        /// Snapshot of the keyframes with their life-fraction frames and per-element values; every
        /// index carried by the hit tests, drag details and menus is a position in this array.
        /// </summary>
        protected abstract KeyframeInfo[] FrameList();
        /// <summary>
        /// Paste replaces, and merge combines, the curve's keyframes with the list held in the
        /// shared copy buffer.
        /// </summary>
        protected abstract void PasteFrameList(KeyframeInfo[] keys);
        protected abstract void MergeFrameList(KeyframeInfo[] keys);
        public abstract void MakeCycleCurve(float start, float end, int cycle, float cycle_width,
            float[] center, float[] oscillation, List<KeyframeType> keyframetypes, float[] slopeL, float[] slopeR);
        public abstract void MakeCurve(int count, float[] values, List<KeyframeType> keyframetypes, float[] slopeL, float[] slopeR);
        #endregion


        //------------------------------------
        // コンストラクタ
        //------------------------------------
        public TimelineCurvePanelBase(
            TimelineNode parent, CurveBase curve, UberParamStorage uber, GroupUnitParameterAttribute gup_attr, ParameterAdditionAttribute cp_attr)
        {
            // Parent supplies the life, frame width, drawing calls, drag registration and the data
            // node that every edit is recorded against.
            this.Parent = parent;
            this.CurveParam = curve;
            this.UberParam = uber;
            this.SrcGupAttr = gup_attr;
            this.SrcParamAddAttr = cp_attr;
            // -1 means no keyframe is under the pointer; OnMouseMoveCurve keeps this updated.
            ActiveKeyId = -1;

            // Numbers the curve's keyframe ids before any hit test or drag refers to them.
            FillKeyframeIdSequentialNumber();
        }

        /// <summary>
        /// Disposes the life bar and the draw unit only if Draw has created them.
        /// </summary>
        public virtual void Dispose()
        {
            if (bar_ != null)
            {
                bar_.Dispose();
            }
            if (CurveDrawUnit != null)
            {
                CurveDrawUnit.Dispose();
            }
        }

        #region メンバ
        /// <summary>
        /// パラメタ
        /// </summary>
        public CurveBase CurveParam{ get; set; }

        /// <summary>
        /// Null before the first Draw; while null, ClickParamKeyframeIndex returns -1 and
        /// RepaintTimeline names no target curve.
        /// </summary>
        protected TimelineCurvePanelDrawUnitBase CurveDrawUnit {
            get;set;
        }

        /// <summary>
        /// Source of the row caption, looked up through the localization manager.
        /// </summary>
        public GroupUnitParameterAttribute SrcGupAttr{ get; set; }
        /// <summary>
        /// Source of the number type and the curve kind; a curve kind of Continuance enables the
        /// interpolation type items in the context menu.
        /// </summary>
        public ParameterAdditionAttribute SrcParamAddAttr{ get; set; }

        public UberParamStorage UberParam{ get; set; }

        /// <summary>
        /// ライフ
        /// </summary>
        public int Life
        {
            get
            {
                // Life of the parent node in frames; keyframe frames stored here are fractions of
                // it.
                return Parent.Life;
            }
        }

        /// <summary>
        /// 自分の親
        /// </summary>
        public TimelineNode Parent{ get; set; }

        /// <summary>
        /// Holds the FrameList index under the pointer when OnMouseMoveCurve chose a non-default
        /// cursor, otherwise -1.
        /// </summary>
        public int ActiveKeyId{ get; set; }
        #endregion

        //--------------------------------------------------------
        // プロパティ
        //--------------------------------------------------------
        public string Caption
        {
            get
            {
                // Looks up the localized text for the attribute's caption on every read.
                return LocalizationManager.Instance.SelectString(SrcGupAttr.Caption);
            }
        }

        public NumberType NumberType
        {
            get
            {
                return SrcParamAddAttr.NumberType;
            }
        }

        public int ExpandedPanelHeight
        {
            get
            {
                // Frame-box band plus the stored curve area height; the resize-grip tests use this
                // value even while the row is collapsed.
                return Const.Size.TimelineViewFrameBoxHeight + FrameHeight;
            }
        }

        public int ParamPanelHeight
        {
            get
            {
                // If the band were 20 pixels: collapsed gives 20 - 20 = 0; expanded with
                // FrameHeight 100 gives 120 - 20 = 100. This is the height handed to the draw unit
                // and stored in value drag details.
                return PanelHeight - Const.Size.TimelineViewFrameBoxHeight;
            }
        }

        public int PanelHeight
        {
            get
            {
                // A collapsed row shows only the frame-box band.
                if (!IsExpanded)
                {
                    return Const.Size.TimelineViewFrameBoxHeight;
                }
                return ExpandedPanelHeight;
            }
        }

        public bool IsNeedDrawCurve
        {
            get
            {
                // True only for CurveKindType.Continuance; SetKeyframeMenuItem enables the
                // interpolation type items only then.
                return SrcParamAddAttr.CurveKindType == CurveKindType.Continuance;
            }
        }

        public bool IsExpanded
        {
            get
            {
                // The expansion state is stored on the curve parameter, so it belongs to the data
                // rather than to this view object.
                return CurveParam.TimelineIsExpanded;
            }
            set
            {
                // Recorded as an edit of the parent's data node, the same path every data change
                // in this class takes; the lambda ignores its argument.
                cmd.run.Node.Edit(Parent.DataNode, (it)=>
                {
                    CurveParam.TimelineIsExpanded = value;
                });
            }
        }

        public int FrameHeight
        {
            get
            {
                // Height in pixels of the parameter area below the frame box, stored on the curve.
                return CurveParam.TimelinePanelHeight;
            }
            set
            {
                // Dragging assigns this on every mouse move, so each step of a resize is a
                // separate node edit.
                cmd.run.Node.Edit(Parent.DataNode, (it)=>
                {
                    CurveParam.TimelinePanelHeight = value;
                } );
            }
        }
        //--------------------------------------------------------
        // END プロパティ
        //--------------------------------------------------------

        protected void BeginDragging()
        {
            // Renumbers keyframe ids so that indices captured for a drag match the curve; called
            // before registering drags, while hovering keys, and after menu edits that change the
            // keyframe set.
            FillKeyframeIdSequentialNumber();
        }

        public void FillKeyframeIdSequentialNumber()
        {
            CurveParam.FillKeyframeIdSequentialNumber();
        }

        /// <summary>
        /// キーフレーム数を取得する
        /// </summary>
        /// <returns>キーフレーム数</returns>
        public int GetKeyframeCount()
        {
            return CurveParam.KeyframeCount;
        }

        /// <summary>
        /// すべてのキーフレームを削除する
        /// </summary>
        public void ClearKeyframe()
        {
            // Clears through CurveParam directly; unlike the menu actions, this is not wrapped in
            // a node edit.
            CurveParam.Clear();
        }

        public void Repaint()
        {
            if (CurveDrawUnit != null)
            {
                // Lets the draw unit reset its panel before the repaint is requested; skipped
                // before the first Draw.
                CurveDrawUnit.ResetPanel();
            }
            RepaintTimeline();
        }

        public void DrawTag(TimelineViewRenderer renderer)
        {
            // Both the expander and the caption are drawn by Parent from the row origin at the tag
            // depth; the renderer argument is not used.
            Parent.DrawExpander(TimelineNode.ExpanderType.Param, 0, 0, Const.Depth.TimelineViewTag, IsExpanded);
            Parent.DrawString(0, 0, Const.Depth.TimelineViewTag, Caption);
        }

        /// <summary>
        /// 細部情報を表示する
        /// </summary>
        /// <param name="head">表示の先頭</param>
        /// <param name="value">値</param>
        /// <param name="y">Y位置</param>
        protected void DrawValue(string head, float value, float y)
        {
            // Picks the number of decimals so that small values keep about three significant
            // figures: the loop adds one decimal for each power of ten the absolute value stays
            // under, starting at 100. Examples: 250 gives 0 decimals; 42.567 gives 1 and prints
            // 42.6; 3.5 gives 2; 0.0123 gives 4. Zero keeps 0. The cap of 15 matches the largest
            // digit count Math.Round accepts.
            int digit = 0;
            if (value != 0)
            {
                var abs_value = System.Math.Abs(value);
                for (int pow = 1; abs_value < 100.0f / pow && digit < 15; pow *= 10)
                {
                    ++digit;
                }
            }
            // Halves round away from zero, so 0.125 at 2 decimals becomes 0.13 instead of the
            // banker's 0.12.
            var rounded_value = (float)System.Math.Round(value, digit, MidpointRounding.AwayFromZero);
            // Prints at the left of the value column at height y and value depth; the trailing
            // newline is part of the drawn string.
            Parent.DrawString(
                    (0), y, Const.Depth.TimelineViewValue, head + rounded_value.ToString() + "\n");
        }

        /// <summary>
        /// 構成エレメントを描画する
        /// </summary>
        public void Draw(
            TimelineViewRenderer renderer,
            float x,
            float y,
            RepaintDetail repaint_detail,
            bool build_vertex
        )
        {
            // All drawing below goes through the global render device, and each part is placed by
            // moving its 2D view matrix.
            var rdi = RenderDeviceInterfaceManager.Interface;

            // Origin at the row's top-left for the ruler and the life bar.
            rdi.Set2DViewMatrix(x, y, 0);
            renderer.DrawRuler();

            // The life bar is created on the first draw and kept until Dispose.
            if (bar_ == null)
            {
                bar_ = new TimelineLifeBar(Const.Color.TimelineLifeBarFill_Param, Const.Color.TimelineLifeBarFill_Param, Const.Color.TimelineLifeBarEdge);
            }
            float life = Parent.Life;
            // The bar is shifted right by one frame width for each level of ActiveStartHierarchy
            // (0.5 * 2 frame widths). Example: Life 30, FrameWidthUnit 4 and hierarchy 0 give
            // scale x 60 and translate x 60; hierarchy 2 moves the translate to 68.
            float life_position = Parent.Life + Parent.ActiveStartHierarchy * 2.0f;
            var bar_matrix = new Matrix44();
            // Horizontal scale is half the life's pixel width and vertical scale half the bar
            // height; the vertical translate also adds the base frame height interval below the
            // row top.
            bar_matrix.set_scale(
                    Parent.FrameWidthUnit * 0.5f * life,
                    Const.Size.TimelineViewLifeBarHeight * 0.5f, 1
                    );
            bar_matrix.set_translate(
                    Parent.FrameWidthUnit * 0.5f * life_position,
                    Const.Size.TimelineViewLifeBarHeight * 0.5f + Const.Size.TimelineViewBaseFrameHeightInterval, 0f
                    );
            bar_.SetMatrix(bar_matrix);
            bar_.Draw();

            // Created here because CurveCreateDrawUnit needs the renderer, which only Draw
            // receives.
            if (CurveDrawUnit == null)
            {
        		CurveDrawUnit = CurveCreateDrawUnit(renderer);
        	}

            // Background and curve are drawn shifted below the frame box, while the measure is
            // drawn from the row top.
            if (IsExpanded)
            {
                rdi.Set2DViewMatrix(x, y + Const.Size.TimelineViewFrameBoxHeight, 0);
                CurveDrawUnit.DrawBack(ParamPanelHeight, repaint_detail, build_vertex);
                rdi.Set2DViewMatrix(x, y, 0);
                // Receives the absolute x of the curve area: the row x plus TagWidth and
                // ValueWidth.
                CurveDrawUnit.DrawMeasure(x + renderer.TagWidth + renderer.ValueWidth, build_vertex);
                rdi.Set2DViewMatrix(x, y + Const.Size.TimelineViewFrameBoxHeight, 0);
                // Each call first resets the origin for its own area, so the three draw calls rely
                // on the view matrix set just before them.
                CurveDrawUnit.Draw(ParamPanelHeight, repaint_detail, build_vertex);
            }

            // The frame handle arrows are drawn from the row origin whether or not the row is
            // expanded, which relies on the draw unit created above.
            rdi.Set2DViewMatrix(x, y, 0);
            CurveDrawUnit.DrawFrameHandleArrow();
        }

        public void RepaintTimeline()
        {
            // Asks both the timeline view and the scene view to redraw, naming this panel's draw
            // unit as the target; that target is null before the first Draw.
            TimelineRepaintDetail detail = new TimelineRepaintDetail();
            detail.TimelineView = true;
            detail.SceneView = true;
            detail.TargetCurve = CurveDrawUnit;
            ApplicationManager.Instance.Repaint(detail);
        }

        //--------------------------------------------------------
        // マウスイベント
        //--------------------------------------------------------
        #region マウスイベント

        /// <summary>
        /// 左クリックイベント。本体
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public bool ClickLeftTag(int mouse_x, int mouse_y)
        {
            // Bounds are exclusive: a y at the row's top edge, or at or below PanelHeight, returns
            // false and leaves the click unhandled.
            if ((mouse_y <= 0) || (mouse_y >= PanelHeight))
            {
                return false;
            }

            // The toggle goes through the IsExpanded setter and therefore through a node edit.
            IsExpanded = !IsExpanded;
            RepaintTimeline();
            return true;
        }

        public bool ClickLeftValue(int mouse_x, int mouse_y)
        {
            // Reports a click in the value column as handled, with no action.
            return true;
        }

        /// <summary>
        /// ライフキーフレームをクリックしたかを判定する
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        private int ClickLifeKeyframeIndex(int mouse_x, int mouse_y, KeyframeInfo[] frame_list)
        {
            // Returns the FrameList index of the nearest keyframe whose mark lies within
            // TimelineViewKeyframeMarkWidth pixels horizontally, or -1; only a y strictly inside
            // the frame-box band can match.
            int id = -1;

            if ((mouse_y <= 0) || (mouse_y >= Const.Size.TimelineViewFrameBoxHeight))
            {
                return id;
            }

            // The starting value is larger than any hit distance, and the strict less-than keeps
            // the earlier keyframe on ties. Example: marks at x 50 and 56 with the pointer at 54
            // give distances 4 and 2, so index 1 wins if both are within the mark width.
            float distance = 100000.0f;
            int ptr = 0;
            foreach (KeyframeInfo i in frame_list)
            {
                // Converts the keyframe's life fraction to a pixel x inside the frame box.
                float frame_x = Parent.WidthRateToBoxPixelX(i.Frame);
                if (
                    (System.Math.Abs(frame_x - mouse_x) <= Const.Size.TimelineViewKeyframeMarkWidth)
                )
                {
                    float dist = System.Math.Abs(mouse_x - frame_x);
                    if (dist < distance)
                    {
                        distance = dist;
                        id = ptr;
                    }
                }
                ++ptr;
            }

            return id;
        }


        /// <summary>
        /// パラメタキーフレームをクリックしたかを判定する。
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        private int ClickParamKeyframeIndex(int mouse_x, int mouse_y, KeyframeInfo[] frame_list)
        {
            // タグフレームのぶんをスライド
            mouse_y -= Const.Size.TimelineViewFrameBoxHeight;

            // y is now relative to the parameter area; the result stays -1 when the draw unit does
            // not exist yet or when nothing is hit.
            int id = -1;

            if (CurveDrawUnit != null)
            {
                // Scales the offset returned by MakeHandleSlopeOffset to the pixel end point of a
                // handle.
                float kHandlePositionRatio = Const.Size.TimelineViewKeyframeHandleLength;

                float distance = 100000.0f;
                int ptr = 0;
                // val_rate uses ParamPanelHeight, the same height the curve drawing
                // receives.
                float val_rate = ParamPanelHeight / CurveDrawUnit.ValueRange;
                // Every element's value point, and for spline keys both handle ends, compete on
                // squared pixel distance. Only the keyframe index is returned, so callers resolve
                // the element again through ParamId.
                foreach (KeyframeInfo i in frame_list)
                {
                    float frame_x = Parent.WidthRateToBoxPixelX(i.Frame);
                    foreach (KeyframeInfo.ElementInfo e in i.Element)
                    {
                        // Passes the distance below MaxValue, so a value equal to MaxValue maps to
                        // ValueToPositionY(0).
                        float value_y = CurveDrawUnit.ValueToPositionY(CurveDrawUnit.MaxValue - e.Value);

                        float value_x = frame_x - mouse_x;
                        float value_yy = value_y - mouse_y;
                        // A square window of TimelineViewKeyframeMarkWidth around each point
                        // filters the candidates before the distance comparison.
                        if (
                                (System.Math.Abs(value_x) <= Const.Size.TimelineViewKeyframeMarkWidth) &&
                                (System.Math.Abs(value_yy) <= Const.Size.TimelineViewKeyframeMarkWidth)
                           )
                        {
                            // 距離で判定する
                            float dist = value_x * value_x + value_yy * value_yy;
                            if (dist < distance)
                            {
                                distance = dist;
                                id = ptr;
                            }
                        }

                        // Handles exist only for Spline and BreakSpline keys; other types test
                        // just the value point.
                        if (e.IsSpline)
                        {
                            var lvec = TimelineCurvePanelDrawUnitBase.MakeHandleSlopeOffset(e.SlopeL, val_rate);
                            // The left handle ends at the key position plus the scaled slope
                            // vector.
                            float slope_x = frame_x + lvec.x_ * kHandlePositionRatio;
                            float slope_y = value_y + lvec.y_ * kHandlePositionRatio;
                            float slope_x2 = slope_x - mouse_x;
                            float slope_yy = slope_y - mouse_y;
                            if (
                                    (System.Math.Abs(slope_x2) <= Const.Size.TimelineViewKeyframeMarkWidth) &&
                                    (System.Math.Abs(slope_yy) <= Const.Size.TimelineViewKeyframeMarkWidth)
                               )
                            {
                                float dist = slope_x2 * slope_x2 + slope_yy * slope_yy;
                                if (dist < distance)
                                {
                                    distance = dist;
                                    id = ptr;
                                }
                            }

                            var rvec = TimelineCurvePanelDrawUnitBase.MakeHandleSlopeOffset(e.SlopeR, val_rate);
                            // The right handle ends at the key position minus its scaled vector,
                            // mirroring the left handle.
                            float slope_x3 = frame_x - rvec.x_ * kHandlePositionRatio;
                            float slope_y3 = value_y - rvec.y_ * kHandlePositionRatio;
                            float slope_x4 = slope_x3 - mouse_x;
                            float slope_yy2 = slope_y3 - mouse_y;
                            if (
                                    (System.Math.Abs(slope_x4) <= Const.Size.TimelineViewKeyframeMarkWidth) &&
                                    (System.Math.Abs(slope_yy2) <= Const.Size.TimelineViewKeyframeMarkWidth)
                               )
                            {
                                float dist = slope_x4 * slope_x4 + slope_yy2 * slope_yy2;
                                if (dist < distance)
                                {
                                    distance = dist;
                                    id = ptr;
                                }
                            }
                        }
                    }
                    // ptr advances once per keyframe, after all of its elements, so it indexes
                    // FrameList rather than element points.
                    ++ptr;
                }
            }

            return id;
        }

        /// <summary>
        /// Hit-tests one element, returning null when that element is hidden or not hit.
        /// </summary>
        public ParamIdDetail ParamIdWithElementIndex(int mouse_x, int mouse_y, int keyframe_id, int panel_height, float keyframe_x, int element_index)
        {
            // A hidden element is never hit, even when it lies under the pointer.
            if (Parent.GetElementVisibility(element_index))
            {
                ParamIdDetail result = ParamId(mouse_x, mouse_y, keyframe_id, panel_height, element_index, keyframe_x);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        public ParamIdDetail ParamId(int mouse_x, int mouse_y, int keyframe_id, int panel_height, float keyframe_x)
        {
            // Tests the visible elements in index order and returns the first hit, so where
            // elements overlap the lowest index wins; returns null when none is hit.
            for (int i = 0; i != ElementCount; ++i)
            {
                if (Parent.GetElementVisibility(i))
                {
                    ParamIdDetail result = ParamId(mouse_x, mouse_y, keyframe_id, panel_height, i, keyframe_x);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        protected void AddKeyframeDragDetail(int index, int mouse_x, float frame)
        {
            // StartFrame is the life fraction at press time; Dragging offsets it by the total
            // mouse movement instead of accumulating deltas.
            var detail = new KeyframeDragDetail();
            detail.KeyframeIndex = index;
            detail.MouseX = mouse_x;
            detail.StartFrame = frame;
            detail.SrcParam = CurveParam;

            // Parent keeps this panel and the detail as the current drag object.
            Parent.AddDragObject(this, detail);
        }

        protected void DeleteKeyframeDragDetail()
        {
            // The right click that opened the menu registered the keyframe as a drag object before
            // this runs.
            Parent.DeleteDragObject();
        }

        protected bool AddKeyframeValueDragDetail(int index, int mouse_x, int mouse_y, int elementIndex)
        {
            // Resolves the pointer to one element's value point or handle; nothing is registered
            // on a miss, and the return value says whether a drag was registered.
            ParamIdDetail id = GetParamIdDetail(mouse_x, mouse_y, index, elementIndex);
            if (id != null)
            {
                AddKeyframeValueDragDetailItem(id);
                return true;
            }
            return false;
        }

        protected bool AddKeyframeValueDragDetail(int index, int mouse_x, int mouse_y)
        {
            // Same as the overload above, but searches all visible elements and takes the first
            // hit.
            ParamIdDetail id = GetParamIdDetail(mouse_x, mouse_y, index);
            if (id != null)
            {
                AddKeyframeValueDragDetailItem(id);
                return true;
            }
            return false;
        }

        private void AddKeyframeValueDragDetailItem(ParamIdDetail pidd)
        {
            var detail = new KeyframeValueDragDetail();
            detail.ParamIdDetail = pidd;
            // Records the parameter area height at press time alongside the hit detail.
            detail.PanelHeight = ParamPanelHeight;
            detail.SrcParam = CurveParam;

            Parent.AddDragObject(this, detail);
        }

        public bool ClickLeftCurve(int mouse_x, int mouse_y, float rate)
        {
            // Both hit tests run before the branch, so they use the same keyframe snapshot.
            KeyframeInfo[] frame_list = FrameList();
            int life_keyframe_index = ClickLifeKeyframeIndex(mouse_x, mouse_y, frame_list);
            int keyframe_index = ClickParamKeyframeIndex(mouse_x, mouse_y, frame_list);

            bool result = false;

            // Priority: the resize grip (the last TimelineView_ViewResizeGripHeight pixels above
            // ExpandedPanelHeight), then a parameter key or handle, then a life keyframe mark,
            // then the rest of the frame-box band.
            if ((mouse_y > ExpandedPanelHeight - Const.Size.TimelineView_ViewResizeGripHeight) && (mouse_y < ExpandedPanelHeight))
            {
                cmd.run.Node.Edit(Parent.DataNode, (n)=>
                {
                    // Starts a height drag; Dragging adjusts FrameHeight from this detail.
                    BeginDragging();
                    ParamBottomDragDetail detail = new ParamBottomDragDetail();
                    Parent.AddDragObject(this, detail);
                } );
                result = true;
            }
            else if (keyframe_index != -1)
            {
                cmd.run.Node.Edit(Parent.DataNode, (n)=>
                {
                    // Registers a value or handle drag only if ParamId confirms the hit.
                    ClickLeftParam(mouse_x, mouse_y, keyframe_index);
                } );
                result = true;
            }
            else if (life_keyframe_index != -1)
            {
                cmd.run.Node.Edit(Parent.DataNode, (n)=>
                {
                    BeginDragging();
                    // Registers a frame drag of the life keyframe, starting from its current life
                    // fraction.
                    AddKeyframeDragDetail(life_keyframe_index, mouse_x, frame_list[life_keyframe_index].Frame);
                } );
                result = true;
            }
            else if ((mouse_y > 0) && (mouse_y < Const.Size.TimelineViewFrameBoxHeight))
            {
                // Within the first frame width the left end of the life bar is resized, and within
                // the last frame width the right end. Elsewhere the type stays Undefined, but the
                // parent is still told and the click is consumed. Example: Life 30 and
                // FrameWidthUnit 4 give the ranges 0..4 and 116..120.
                DragDetailBase.TypeConst resize_type = DragDetailBase.TypeConst.Undefined;
                if (Arithmetic.IsBetween(mouse_x, 0, 0 + Parent.FrameWidthUnit))
                {
                    resize_type = DragDetailBase.TypeConst.ResizeL;
                }
                else if (Arithmetic.IsBetween(mouse_x,
                        (Parent.Life - 1) * Parent.FrameWidthUnit,
                        Parent.Life * Parent.FrameWidthUnit)
                )
                {
                    resize_type = DragDetailBase.TypeConst.ResizeR;
                }

                Parent.DragLifeBar(resize_type);
                result = true;
            }

            // False when none of the branches matched.
            return result;
        }

        /// <summary>
        /// ダブルクリックイベント. トグル開閉
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public bool DoubleClickLeftCurve(int mouse_x, int mouse_y)
        {
            // Only a double click strictly inside the frame-box band toggles expansion; the
            // parameter area ignores it.
            if (mouse_y <= 0)
            {
                return false;
            }

            if (mouse_y >= Const.Size.TimelineViewFrameBoxHeight)
            {
                return false;
            }

            IsExpanded = !IsExpanded;
            RepaintTimeline();
            return true;
        }

        protected ParamIdDetail GetParamIdDetail(int mouse_x, int mouse_y, int keyframe_index)
        {
            // Converts the keyframe's life fraction to pixels and shifts y into the parameter
            // area, because ParamId expects area-relative coordinates.
            float keyframe_x = Parent.WidthRateToBoxPixelX(
                    KeyFrameFrameFromKeyFrameIndex(keyframe_index)
                    );

            return ParamId(mouse_x, mouse_y - Const.Size.TimelineViewFrameBoxHeight,
                    keyframe_index, ParamPanelHeight, keyframe_x);
        }

        protected ParamIdDetail GetParamIdDetail(int mouse_x, int mouse_y, int keyframe_index, int element_index)
        {
            // Same conversion as above, but limited to one element through
            // ParamIdWithElementIndex.
            float keyframe_x = Parent.WidthRateToBoxPixelX(
                    KeyFrameFrameFromKeyFrameIndex(keyframe_index)
                    );

            return ParamIdWithElementIndex(mouse_x, mouse_y - Const.Size.TimelineViewFrameBoxHeight,
                    keyframe_index, ParamPanelHeight, keyframe_x, element_index);
        }

        protected void ClickLeftParam(int mouse_x, int mouse_y, int keyframe_index)
        {
            // Stored so that the next OnMouseMoveCurve computes its difference from the press
            // point.
            old_mouse_x_ = mouse_x;
            old_mouse_y_ = mouse_y;
            // Ids are renumbered only after a drag has been registered.
            if (AddKeyframeValueDragDetail(keyframe_index, mouse_x, mouse_y))
            {
                BeginDragging();
            }
        }

        //--------------------------------------------------------
        // 左ダブルクリックドラッグ
        //--------------------------------------------------------
        #region 左ダブルクリックドラッグ
        public virtual void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y, float rotate_offset)
        {
            // Handles ParamBottomDragDetail and KeyframeDragDetail; any other detail type reaches
            // the cast below and throws unless a subclass overrides this method.
            if (detail is ParamBottomDragDetail)
            {
                ParamBottomDragDetail d = (ParamBottomDragDetail)detail;
                // The code treats move_diff_y as the total since the drag began: DiffY keeps the
                // part already applied, so only the new part changes the height. Example: DiffY 0
                // and move_diff_y -15 raise the height by 15; a next value of -20 raises it by 5
                // more.
                FrameHeight -= (move_diff_y - d.DiffY);
                // 40 pixels is the smallest height; when the clamp applies it costs one more node
                // edit.
                if (FrameHeight < 40)
                {
                    FrameHeight = 40;
                }
                d.DiffY = move_diff_y;
            }
            else
            {
                KeyframeDragDetail d = (KeyframeDragDetail)detail;
                // Pixel movement is converted to a life fraction, subtracted from the start frame,
                // and clamped to 0..1. Example: StartFrame 0.5, Life 30 and FrameWidthUnit 4 (120
                // pixels) with move_diff_x -12 give 0.6.
                float new_frame = Arithmetic.Clamp(d.StartFrame - move_diff_x / (float)(Parent.Life * Parent.FrameWidthUnit), 0f, 1f);
                // Snapping happens after clamping, so a clamped 1 stays exactly 1.
                new_frame = SnapFrame(new_frame);
                // StartFrame is left unchanged, so each move recomputes the frame from the press
                // position.
                SetKeyframeFrame(d.KeyframeIndex, new_frame);
            }
            RepaintTimeline();
        }

        public void DragEnd(DragDetailBase detail)
        {
            // Resets the draw unit's panel and requests a repaint once the drag finishes.
            Repaint();
        }
        #endregion

        #region 右クリック全般
        /// <summary>
        /// 右クリック発動
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public bool ClickRightTag(int mouse_x, int mouse_y, float rate)
        {
            // Right clicks on the tag and value columns are consumed without a menu.
            return true;
        }

        public bool ClickRightValue(int mouse_x, int mouse_y, float rate)
        {
            return true;
        }

        /// <summary>
        /// 右クリックポップアップメニュー作成
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public bool ClickRightCurve(int mouse_x, int mouse_y, float rate)
        {
            // Stays null, so no menu appears, when y is outside the row or x is outside the life
            // bar's width.
            ContextMenuStrip popup_menu = null;
            if ((mouse_y > 0) && (mouse_y < PanelHeight))
            {
                // Renumbers before hit testing, so the menu and the drag registered below use
                // current indices.
                BeginDragging();

                KeyframeInfo[] frame_list = FrameList();
                int keyframe_index = ClickParamKeyframeIndex(mouse_x, mouse_y, frame_list);
                int life_keyframe_index = ClickLifeKeyframeIndex(mouse_x, mouse_y, frame_list);

                if ((mouse_x >= 0) &&
                    (Parent.LifeBarRightX - Parent.LifeBarLeftX) >= mouse_x
                ) {
                    // パラメータフレーム
                    if (keyframe_index != -1)
                    {
                        // A key hit must also resolve through ParamId; if it does not, no menu is
                        // built.
                        float keyframe_x = Parent.WidthRateToBoxPixelX(
                                KeyFrameFrameFromKeyFrameIndex(keyframe_index)
                                );
                        ParamIdDetail id = ParamId(
                                mouse_x, mouse_y - Const.Size.TimelineViewFrameBoxHeight,
                                keyframe_index, ParamPanelHeight, keyframe_x
                                );
                        if (id != null)
                        {
                            // Registers the value drag before the menu opens, the same way a left
                            // press does.
                            AddKeyframeValueDragDetail(keyframe_index, mouse_x, mouse_y);
                            popup_menu = PopupMenu(mouse_x, mouse_y, rate, keyframe_index, id.ElementIndex);
                        }
                    }
                    else if (life_keyframe_index != -1)
                    {
                        // ライフフレーム
                        AddKeyframeDragDetail(life_keyframe_index, mouse_x, frame_list[life_keyframe_index].Frame);
                        // Element -1 leaves out the interpolation type items, which need a
                        // specific element.
                        popup_menu = PopupMenu(mouse_x, mouse_y, rate, life_keyframe_index, -1);
                    }
                    else
                    {
                        // 何もないところ
                        popup_menu = PopupMenu(mouse_x, mouse_y, rate, keyframe_index, -1);
                    }
                }
            }
            // Passed to the parent even when null; the return tells the caller whether a menu was
            // built.
            Parent.SetPopupMenu(popup_menu);
            return popup_menu != null;
        }
        #endregion

        /// <summary>
        /// マウスオーバーイベント. 本体
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public Cursor OnMouseMoveTag(int mouse_x, int mouse_y)
        {
            return Cursors.Default;
        }

        public Cursor OnMouseMoveValue(int mouse_x, int mouse_y)
        {
            return Cursors.Default;
        }

        /// <summary>
        /// マウスオーバーイベント. 本体
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <returns></returns>
        public Cursor OnMouseMoveCurve(int mouse_x, int mouse_y, float rate)
        {
            int keyframe_index = -1;

            // The upper bound is inclusive here, while the click handlers use strict bounds.
            bool can_life_resize = ((mouse_y > 0) && (mouse_y <= Const.Size.TimelineViewFrameBoxHeight));

            // Keeps the last movement delta and position for subclasses; ClickLeftParam also
            // writes the position.
            diff_mouse_x_ = mouse_x - old_mouse_x_;
            diff_mouse_y_ = mouse_y - old_mouse_y_;
            old_mouse_x_ = mouse_x;
            old_mouse_y_ = mouse_y;

            Cursor result = Cursors.Default;
            // The resize grip shows HSplit only when expanded; when collapsed, that range keeps
            // the default cursor and skips every other test.
            if ((mouse_y > ExpandedPanelHeight - Const.Size.TimelineView_ViewResizeGripHeight) && (mouse_y < ExpandedPanelHeight))
            {
                if(IsExpanded)
                {
                    result = Cursors.HSplit;
                }
            }
            else
            {
                if(can_life_resize)
                {
                    // VSplit appears at either end of the life bar, over the same ranges
                    // ClickLeftCurve uses to choose ResizeL or ResizeR.
                    if (Arithmetic.IsBetween(mouse_x, 0, 0 + Parent.FrameWidthUnit)
                    ||
                    Arithmetic.IsBetween(mouse_x,
                            (Parent.Life - 1) * Parent.FrameWidthUnit,
                            Parent.Life * Parent.FrameWidthUnit)
                    )
                    {
                        result = Cursors.VSplit;
                    }
                    else
                    {
                        var keyframe_list = FrameList();
                        keyframe_index = ClickParamKeyframeIndex(mouse_x, mouse_y, keyframe_list);
                        if (keyframe_index != -1)
                        {
                            // Ids are renumbered while a key is hovered, so a press that follows
                            // starts from matching indices.
                            BeginDragging();
                            result = OnMouseMoveParam(mouse_x, mouse_y, keyframe_index);
                        }
                        else
                        {
                            // Ids are renumbered once when the pointer leaves a previously active
                            // key.
                            if(ActiveKeyId != -1)
                            {
                                FillKeyframeIdSequentialNumber();
                            }
                            keyframe_index = ClickLifeKeyframeIndex(mouse_x, mouse_y, keyframe_list);
                            if (keyframe_index != -1)
                            {
                                // SizeWE marks a life keyframe that can be dragged along the frame
                                // axis.
                                result = Cursors.SizeWE;
                            }
                        }
                    }
                }
                else
                {
                    KeyframeInfo[] frame_list = FrameList();
                    keyframe_index = ClickParamKeyframeIndex(mouse_x, mouse_y, frame_list);
                    if (keyframe_index != -1)
                    {
                        BeginDragging();
                        result = OnMouseMoveParam(mouse_x, mouse_y, keyframe_index);
                    }
                    else
                    {
                        if (ActiveKeyId != -1)
                        {
                            FillKeyframeIdSequentialNumber();
                        }
                    }
                }
            }
            
            // A non-default cursor records the hovered key index. VSplit leaves keyframe_index at
            // -1, so the life-bar ends also store -1.
            ActiveKeyId = result == Cursors.Default ? -1 : keyframe_index;

            return result;
        }

        /// <summary>
        /// ドラッグ選択解析用
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public bool MouseDragging(float mouse_x, float mouse_y, float width, float height)
        {
            // Rectangle selection is delegated to the subclass; this method returns false in every
            // case.
            SetSelectedParam(mouse_x, mouse_y, width, height);
            return false;
        }

        /// <summary>
        /// Traverse implicit keyframes
        /// </summary>
        public void TraverseKeyFrame(CurveBase.TraverseKeyFrameDelegate d)
        {
            CurveParam.TraverseKeyFrame(d);
        }

        protected Cursor OnMouseMoveParam(int mouse_x, int mouse_y, int keyframe_index)
        {
            // A collapsed row has no visible parameter area, so the default cursor is kept.
            if (!IsExpanded)
            {
                return Cursors.Default;
            }
            float keyframe_x = Parent.WidthRateToBoxPixelX(
                    KeyFrameFrameFromKeyFrameIndex(keyframe_index)
                    );
            ParamIdDetail id = ParamId(
                    mouse_x, mouse_y - Const.Size.TimelineViewFrameBoxHeight,
                    keyframe_index, ParamPanelHeight, keyframe_x
                    );

            if (id == null)
            {
                return Cursors.Default;
            }

            // Value points get SizeNS; slope and rotate handles get SizeAll.
            switch (id.Type)
            {
                case ParamIdDetail.ObjectType.Value:
                    return Cursors.SizeNS;
                default:
                    return Cursors.SizeAll;
            }
        }

        private float KeyFrameFrameFromKeyFrameIndex(int keyframe_index)
        {
            // Calls FrameList on every use; keyframe_index must be a valid position, or an
            // IndexOutOfRangeException is thrown.
            return FrameList()[keyframe_index].Frame;
        }
        #endregion
        //--------------------------------------------------------
        // END マウスイベント
        //--------------------------------------------------------

        #region コンテキストメニュー
        /// <summary>
        /// 右クリックメニュー作成
        /// </summary>
        /// <param name="mouse_x"></param>
        /// <param name="mouse_y"></param>
        /// <param name="rate"></param>
        /// <param name="keyframe_id"></param>
        /// <param name="element_id"></param>
        /// <returns></returns>
        protected ContextMenuStrip PopupMenu(int mouse_x, int mouse_y, float rate, int keyframe_id, int element_id)
        {
            // Two layouts: with no keyframe (-1), the add, copy, paste and merge items; with a
            // keyframe, the edit, select, delete, optional colour and interpolation items. Each
            // action runs as a node edit.
            ContextMenuStrip cms = new ContextMenuStrip();
            if (keyframe_id == -1)
            {
                // スロットが選択されていなければ
                ToolStripMenuItem item_add = new ToolStripMenuItem(Resources.TimelineString.Add);
                item_add.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        // The menu's rate argument becomes the new key's frame.
                        AddKeyframe(rate);
                    } );
                    // Renumbering and repaint run after the edit so that the new key is numbered.
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_add);
                cms.Items.Add("-");

                ToolStripMenuItem item_add_const = new ToolStripMenuItem(Resources.TimelineString.Add_Const);
                item_add_const.Image = Properties.Resources.timeline_constant_icon;
                item_add_const.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        AddKeyframe(rate, KeyframeType.Constant);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_add_const);

                ToolStripMenuItem item_add_linear = new ToolStripMenuItem(Resources.TimelineString.Add_Linear);
                item_add_linear.Image = Properties.Resources.timeline_linear_icon;
                item_add_linear.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        AddKeyframe(rate, KeyframeType.Linear);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_add_linear);

                ToolStripMenuItem item_add_spline = new ToolStripMenuItem(Resources.TimelineString.Add_Spline);
                item_add_spline.Image = Properties.Resources.timeline_spline_icon;
                item_add_spline.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        AddKeyframe(rate, KeyframeType.Spline);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_add_spline);

                ToolStripMenuItem item_add_breakspline = new ToolStripMenuItem(Resources.TimelineString.Add_BreakSpline);
                item_add_breakspline.Image = Properties.Resources.timeline_breakspline_icon;
                item_add_breakspline.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        AddKeyframe(rate, KeyframeType.BreakSpline);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_add_breakspline);

                cms.Items.Add("-");

                // キーフレーム情報コピペ
                ToolStripMenuItem item_copy = new ToolStripMenuItem(Resources.TimelineString.Copy);
                item_copy.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        // Copy ignores its keyframe and element arguments and takes the whole
                        // list.
                        CopyCurve(keyframe_id, element_id);
                    } );
                });
                cms.Items.Add(item_copy);

                ToolStripMenuItem item_paste = new ToolStripMenuItem(Resources.TimelineString.Paste);
                item_paste.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        // Paste and merge do nothing until something has been copied.
                        PasteCurve(keyframe_id, element_id);
                    } );
                });
                cms.Items.Add(item_paste);

                ToolStripMenuItem item_merge = new ToolStripMenuItem(Resources.TimelineString.Merge);
                item_merge.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n) =>
                    {
                        MergeCurve(keyframe_id, element_id);
                    });
                });
                cms.Items.Add(item_merge);
            }
            else
            {
                ToolStripMenuItem item_edit = new ToolStripMenuItem(Resources.TimelineString.Edit);
                item_edit.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        // Opens a modal form for this keyframe.
                        EditKeyframe(keyframe_id);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_edit);

                ToolStripMenuItem item_select = new ToolStripMenuItem(Resources.TimelineString.SelectCurve);
                item_select.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        SelectCurve(keyframe_id, element_id);
                    } );
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_select);

                ToolStripMenuItem item_delete = new ToolStripMenuItem(Resources.TimelineString.Delete);
                item_delete.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                {
                    cmd.run.Node.Edit(Parent.DataNode, (n)=>
                    {
                        // 削除ハンドルを評価させる
                        DeleteKeyframeDragDetail();
                    } );
                    // Ids are renumbered after the delete edit, so the remaining keys get
                    // consecutive indices.
                    BeginDragging();
                    RepaintTimeline();
                });
                cms.Items.Add(item_delete);

                // Only colour curves offer the custom colour editor.
                if (IsColor())
                {
                    ToolStripMenuItem item_edit_custom_color = new ToolStripMenuItem(Resources.TimelineString.OpenCustomEditForm);
                    item_edit_custom_color.Click += new System.EventHandler(delegate (object sender, EventArgs e)
                    {
                        cmd.run.Node.Edit(Parent.DataNode, (n) =>
                        {
                            SetCustomColor(keyframe_id);
                        });
                        BeginDragging();
                        RepaintTimeline();
                    });
                    cms.Items.Add(item_edit_custom_color);
                }

                cms.Items.Add(new ToolStripSeparator());

                // 滑らかに描くかどうか
                if (0 <= element_id)
                {
                    // The interpolation items are enabled only for continuous curves, and each one
                    // ticks the key's current type for this element.
                    bool is_continuous = IsNeedDrawCurve;
                    SetKeyframeMenuItem(cms, keyframe_id, KeyframeType.Constant, is_continuous, element_id);
                    SetKeyframeMenuItem(cms, keyframe_id, KeyframeType.Linear, is_continuous, element_id);
                    SetKeyframeMenuItem(cms, keyframe_id, KeyframeType.Spline, is_continuous, element_id);
                    SetKeyframeMenuItem(cms, keyframe_id, KeyframeType.BreakSpline, is_continuous, element_id);
                }
            }
            return cms;
        }

        /// <summary>
        /// Builds one interpolation item for one type; any type other than the four handled returns
        /// without adding an item.
        /// </summary>
        private void SetKeyframeMenuItem(ContextMenuStrip cms, int keyframe_id, KeyframeType type, bool is_continuous, int element_id)
        {
            ToolStripMenuItem item_ = null;
            switch (type)
            {
                case KeyframeType.Constant:
                    item_ = new ToolStripMenuItem(Resources.TimelineString.Constant);
                    item_.Image = Properties.Resources.timeline_constant_icon;
                    break;
                case KeyframeType.Linear:
                    item_ = new ToolStripMenuItem(Resources.TimelineString.Linear);
                    item_.Image = Properties.Resources.timeline_linear_icon;
                    break;
                case KeyframeType.Spline:
                    item_ = new ToolStripMenuItem(Resources.TimelineString.Spline);
                    item_.Image = Properties.Resources.timeline_spline_icon;
                    break;
                case KeyframeType.BreakSpline:
                    item_ = new ToolStripMenuItem(Resources.TimelineString.BreakSpline);
                    item_.Image = Properties.Resources.timeline_breakspline_icon;
                    break;
                default:
                    return;
            }
            item_.Enabled = is_continuous;

            // keyframe_id is the FrameList position from the hit test, which is why the
            // FromArrayId getter is used.
            item_.Checked = (GetKeyframeType_FromArrayId(element_id, keyframe_id) == type);
            item_.Click += new System.EventHandler(delegate (object sender, EventArgs e)
            {
                // Here ids are renumbered before the edit, unlike the other menu items.
                BeginDragging();
                cmd.run.Node.Edit(Parent.DataNode, (n)=>
                {
                    SetKeyframeType(element_id, keyframe_id, type);
                    // The type is set on the clicked key and then forwarded to the parent within
                    // the same edit.
                    SetKeyframeTypeSelectedObject(type);
                } );
                RepaintTimeline();
            });
            cms.Items.Add(item_);
        }

        protected void EditKeyframe(int keyframe_id)
        {
            // GetInstance takes this panel and the keyframe index, and the visibility flags of
            // elements 0 to 2 are passed on; ShowDialog blocks until the form closes.
            TimelineCurveForm form = TimelineCurveForm.GetInstance(this, keyframe_id);
            form.SetElementVisibility(
                Parent.GetElementVisibility(0),
                Parent.GetElementVisibility(1),
                Parent.GetElementVisibility(2)
                );
            form.ShowDialog();
        }

        /// <summary>
        /// このキーフレームのカーブをコピーする
        /// </summary>
        protected void CopyCurve(int keyframe_id, int element_id)
        {
            // Stores the array reference in a static field shared by every panel, so a copy made
            // in one row can be pasted or merged in another.
            m_CopyedFrameList = FrameList();
        }
        /// <summary>
        /// このキーフレームのカーブを貼り付ける
        /// </summary>
        protected void PasteCurve(int keyframe_id, int element_id)
        {
            if (m_CopyedFrameList != null)
            {
                PasteFrameList(m_CopyedFrameList);
                ApplicationManager.Instance.RepaintAll();
            }
        }
        protected void MergeCurve(int keyframe_id, int element_id)
        {
            if (m_CopyedFrameList != null)
            {
                MergeFrameList(m_CopyedFrameList);
                ApplicationManager.Instance.RepaintAll();
            }
        }

        protected void SelectCurve(int keyframe_id, int element_id)
        {
            // keyframe_id is not used: after all selection is cleared, every keyframe index of
            // element_id is selected.
            DisableSelectedKeyframeAll();
            KeyframeInfo[] keys = FrameList();
            int index = 0;
            foreach (KeyframeInfo key in keys)
            {
                SetSelectedParam(element_id, index);
                ++index;
            }
            RepaintTimeline();
        }
        #endregion

        #region タイムライン表示

        /// <summary>
        /// Null until the first copy; paste and merge check for that.
        /// </summary>
        private static TimelineCurvePanelBase.KeyframeInfo[] m_CopyedFrameList = null;

        public void DrawKeyFrameFrameToValue(TimelineViewRenderer renderer, float frame, int height)
        {
            // frame is a life fraction; with frame display on it prints in frames, e.g. 0.5 with
            // Life 30 prints "L 15", otherwise "L 0.5".
            DrawValue("L ", frame * (renderer.IsFrameDisplay ? Life : 1), height);
        }

        /// <summary>
        /// フレームをスナップ
        /// </summary>
        protected float SnapFrame(float frame)
        {
            // フレームの0と1はスナップしない
            if (frame != 1 && ApplicationManager.Instance.IsTimelineKeyframeSnap)
            {
                // Truncates down to a multiple of 1/Life. Example: Life 30 and frame 0.61 give
                // 0.61 % (1/30) of about 0.01, leaving 0.6 (frame 18). A frame of exactly 1 skips
                // snapping, and 0 is already a multiple. With Life 0 the interval is infinite, so
                // any frame below 1 becomes 0.
                float interval = 1.0f / Life;
                frame -= frame % interval;
            }
            return frame;
        }

        /// <summary>
        /// 値をスナップ
        /// </summary>
        protected float SnapValue(float value)
        {
            if (ApplicationManager.Instance.IsTimelineKeyframeSnap)
            {
                // Steps of half RulerUnit counted from RulerMinValue; truncation moves values
                // toward the ruler minimum. Example: minimum 0 and unit 10 turn 13 into 10, and -7
                // into -5, because C# % keeps the dividend's sign. Needs the draw unit whenever
                // snapping is on.
                float interval = value - CurveDrawUnit.RulerMinValue;
                float mod = interval % (CurveDrawUnit.RulerUnit * 0.5f);
                value -= mod;
            }
            return value;
        }

        #endregion

        #region カスタムカラーの指定
        protected void SetCustomColor(int keyframe_id)
        {
            // Reads elements 0 to 3 of the keyframe, with element 3 passed as the first
            // constructor argument, so a colour curve must have at least four elements.
            var color = new Control.DecimalColor(
                            (decimal)GetKeyframeValue(3, keyframe_id),
                            (decimal)GetKeyframeValue(0, keyframe_id),
                            (decimal)GetKeyframeValue(1, keyframe_id),
                            (decimal)GetKeyframeValue(2, keyframe_id)
                        );

            // The editor reports back through AttachColor with this keyframe id.
            var cce = new CustomColorEditor(new CustomColorEditor.AttachColorDelegate(AttachColor), keyframe_id, color);
            cce.ShowDialog();
        }

        //カスタムカラーエディタから戻ってきた時にキーフレームに値を設定する
        public void AttachColor(int id, Control.DecimalColor color)
        {
            // Only elements 0 to 2 are written back; element 3 keeps its value.
            SetKeyframeValue(0, id, (float)color.R);
            SetKeyframeValue(1, id, (float)color.G);
            SetKeyframeValue(2, id, (float)color.B);
            Repaint();
        }
        #endregion

        #region Undo/Redo
        /// <summary>
        /// 選択されたSelectableKeyframeに、リドゥの情報を与え、リソースを更新する。
        /// Undoを行った後、GetTypeName()したSelectableが、Timeline上で削除されておらずにビューが残っています。
        /// それを更新して使うのに、KeyFrameIdを使うハンドルは更新されるが、
        /// KeyValue, InterpolationPointなどは更新されていないので、ここで更新してやります。
        /// </summary>
        /// <param name="detail">リソースと更新情報</param>
        public void ResetDetail(DragDetailBase detail)
        {
            // After undo or redo, a keyframe drag's start frame is reloaded from its index, and
            // the subclass resets a value drag's hit detail.
            if (detail is KeyframeDragDetail)
            {
                KeyframeDragDetail kfdd = (KeyframeDragDetail)detail;
                KeyframeInfo[] key_list = FrameList();
                kfdd.StartFrame = GetKeyframeFromId(kfdd.KeyframeIndex);
            }
            else if (detail is KeyframeValueDragDetail)
            {
                ResetParamId(((KeyframeValueDragDetail)detail).ParamIdDetail);
            }
        }

        public void ResetSelectedObjectID()
        {
            Parent.ResetSelectedObjectID();
        }

        public void ResetSelectedObjectID(DragDetailBase detail)
        {
            if (detail is KeyframeDragDetail)
            {
                KeyframeDragDetail kfdd = (KeyframeDragDetail)detail;
                KeyframeInfo[] key_list = FrameList();
                int i = 0;
                // Finds the first keyframe whose frame exactly equals the recorded one; if none
                // matches, the index ends one past the last element. Example: frames {0, 0.5, 1}
                // with StartFrame 0.5 give 1, while 0.4 gives 3.
                for (; i < key_list.Length; i++)
                {
                    if (kfdd.StartFrame == key_list[i].Frame)
                    {
                        break;
                    }
                }
                kfdd.KeyframeIndex = i;
            }
            else if (detail is KeyframeValueDragDetail)
            {
                KeyframeValueDragDetail kvdd = (KeyframeValueDragDetail)detail;
                KeyframeInfo[] key_list = FrameList();
                int i = 0;
                for (; i < key_list.Length; i++)
                {
                    // Same exact-frame search for a value drag, written to the hit detail's
                    // KeyframeId.
                    if (kvdd.ParamIdDetail.Frame == key_list[i].Frame)
                    {
                        break;
                    }
                }
                kvdd.ParamIdDetail.KeyframeId = i;
            }
        }

        /// <summary>
        /// ドラッグ中断時はSelectableオブジェクトを有効にします。
        /// OnMouseDownCurve->DraggingCurve->OnMouseUpCurveでは、
        /// OnMouseDownCurveでSelectableオブジェクトが無効になるが、OnMouseUpCurveで有効になる。
        /// 長いDraggingCurve中に、DraggingLifeに移行すると、
        /// SelectableオブジェクトがすべてFalseのまま操作不能になるので、それの対策です。
        /// Timeline上で、ペースト→Draggingしながら、Ctrl+Zを連打すると再現します。
        /// </summary>
        /// <param name="detail"></param>
        public void EnableSelectedObject(DragDetailBase detail)
        {
            // Re-enables the selection of the dragged key, or of its single element for a value
            // drag.
            if (detail is KeyframeDragDetail)
            {
                KeyframeDragDetail kfdd = (KeyframeDragDetail)detail;
                EnableSelectedKeyframe(kfdd.KeyframeIndex);
            }
            else if (detail is KeyframeValueDragDetail)
            {
                KeyframeValueDragDetail kvdd = (KeyframeValueDragDetail)detail;
                EnableSelectedKeyframeValue(kvdd.ParamIdDetail.KeyframeId, kvdd.ParamIdDetail.ElementIndex);
            }
        }
        #endregion

        #region コンテキストメニュー内Delete
        public void DeleteSelectedObject(DragDetailBase detail)
        {
            if (detail is KeyframeDragDetail)
            {
                KeyframeDragDetail kfdd = (KeyframeDragDetail)detail;
                // Removes the whole keyframe by its FrameList index.
                RemoveKeyframe(kfdd.KeyframeIndex);
            }
            else if (detail is KeyframeValueDragDetail)
            {
                KeyframeValueDragDetail kvdd = (KeyframeValueDragDetail)detail;
                // A value drag also removes the whole keyframe, every element included, not only
                // the clicked element.
                RemoveKeyframe(kvdd.ParamIdDetail.KeyframeId);
            }
        }
        #endregion

        #region キーフレーム種別の切り替え

        /// <summary>
        /// Undo/Redoを適用したキーフレーム種別の切り替え.
        /// </summary>
        public void SetKeyframeTypeSelectedObject(KeyframeType type)
        {
            // Delegates to the parent, passing only the type.
            Parent.SetKeyframeType(type);
        }

        /// <summary>
        /// Undo/Redoを適用したキーフレーム種別の切り替え.
        /// </summary>
        public void SetKeyframeTypeSelectedObject(DragDetailBase detail, KeyframeType type)
        {
            // Only value drags carry an element index, so a keyframe drag is ignored here.
            if (detail is KeyframeValueDragDetail)
            {
                KeyframeValueDragDetail kvdd = (KeyframeValueDragDetail)detail;
                SetKeyframeType(kvdd.ParamIdDetail.ElementIndex, kvdd.ParamIdDetail.KeyframeId, type);
            }
        }
        #endregion

        #region プライベートメンバ

        /// <summary>
        /// Created in Draw and disposed in Dispose; null until the first Draw.
        /// </summary>
        private TimelineLifeBar bar_;

        /* マウスの最後の入力位置 */
        protected int old_mouse_x_;
        protected int old_mouse_y_;
        /* マウスの差分位置 */
        protected int diff_mouse_x_;
        /// <summary>
        /// Difference between the last two pointer positions seen by OnMouseMoveCurve.
        /// </summary>
        protected int diff_mouse_y_;
        #endregion

        #region キーフレーム情報
        /// <summary>
        /// One entry per keyframe in FrameList order: Frame is the life fraction, and Element holds
        /// one entry per value channel.
        /// </summary>
        protected class KeyframeInfo
        {
            public struct ElementInfo
            {
                public KeyframeType KeyframeType { get; set; }
                public float Value { get; set; }
                public float SlopeL { get; set; }
                public float SlopeR { get; set; }
                /// <summary>
                /// True for Spline and BreakSpline; only these keys have their slope handles tested
                /// by ClickParamKeyframeIndex.
                /// </summary>
                public bool IsSpline
                {
                    get
                    {
                        return KeyframeType == KeyframeType.Spline ||
                               KeyframeType == KeyframeType.BreakSpline;
                    }
                }
            }
            public float Frame { get; set; }
            public ElementInfo[] Element { get; set; }
        }
        #endregion

        //-----------------------------------------
        // ドラッグ情報
        //-----------------------------------------
        #region ドラッグ情報クラス
        /// <summary>
        /// グローバルカーブのドラッグ情報
        /// </summary>
        public class KeyframeDragDetail : DragDetailBase
        {
            /// <summary>
            /// Position in FrameList; ResetSelectedObjectID rebuilds it after undo or redo.
            /// </summary>
            public int KeyframeIndex{get; set;}
            public int MouseX{get; set;}
            /// <summary>
            /// Life fraction at press time; Dragging computes each new frame from it.
            /// </summary>
            public float StartFrame{get; set;}
            /// <summary>
            /// Holds the CurveBase this panel edits.
            /// </summary>
            public object SrcParam{get; set;}
        }

        /// <summary>
        /// パラメタカーブのドラッグ情報
        /// </summary>
        public class KeyframeValueDragDetail : DragDetailBase
        {
            public ParamIdDetail ParamIdDetail {get; set;}
            /// <summary>
            /// Parameter area height at the time of the press.
            /// </summary>
            public int PanelHeight {get; set;}
            public object SrcParam{get; set;}
        }

        /// <summary>
        /// Paramカーブから切り離した、CurveEditorPanelの情報
        /// </summary>
        public class ParamIdDetail
        {
            /// <summary>
            /// Identifies which part of a key was hit: the value point, a slope handle, or a rotate
            /// handle.
            /// </summary>
            public enum ObjectType
            {
                Value,
                SlopeL,
                SlopeR,
                RotateSlopeL,
                RotateSlopeR
            }

            public int KeyframeId { get; set; }
            public int ElementIndex { get; set; }
            public object StartValue { get; set; }
            public ObjectType Type { get; set; }
            /// <summary>
            /// Life fraction of the key; ResetSelectedObjectID matches on it to rebuild KeyframeId.
            /// </summary>
            public float Frame { get; set; }

            /* 頂点座標ではない、ピクセル位置(タイムラインビュー座標) */
            public float ValueX { get; private set; }
            public float ValueY { get; private set; }
            public float MouseX { get; private set; }
            public float MouseY { get; private set; }

            public float DrawH { get; private set; }

            /// <summary>
            /// This shorter constructor leaves the pixel positions and DrawH at 0.
            /// </summary>
            public ParamIdDetail(int keyframe_id, int element_index, float frame,
                    object start_value, ObjectType type
                    )
            {
                KeyframeId = keyframe_id;
                ElementIndex = element_index;
                StartValue = start_value;
                Type = type;
                Frame = frame;
            }
            public ParamIdDetail(int keyframe_id, int element_index, float frame,
                    object start_value, ObjectType type,
                    float value_x, float value_y, float mouse_x, float mouse_y, float draw_h
                    )
            {
                KeyframeId = keyframe_id;
                ElementIndex = element_index;
                StartValue = start_value;
                Type = type;
                Frame = frame;
                ValueX = value_x;
                ValueY = value_y;
                MouseX = mouse_x;
                MouseY = mouse_y;
                DrawH = draw_h;
            }
        }

        /// <summary>
        /// Drag detail for the resize grip; it is private, so only this class creates it.
        /// </summary>
        private class ParamBottomDragDetail : DragDetailBase
        {
            /// <summary>
            /// The part of move_diff_y already applied to FrameHeight; starts at 0.
            /// </summary>
            public int DiffY {get; set;}
        }

        #endregion
        //-----------------------------------------
        // END ドラッグ情報
        //-----------------------------------------
    }// class TimelineCurvePanelBase
}
