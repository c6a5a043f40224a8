/*
 * Builds and draws the geometry for one curve panel in the timeline: a background strip, a
 * polyline of one channel of the curve, tangent-handle lines for spline keyframes, and keyframe
 * marks. Each builder casts Panel.CurveParam to Curve<ValueType>, sizes a vertex array from the
 * keyframes, fills it while counting written vertices, and passes array and count to the device
 * object's Create. The draw methods draw those device objects, then place marks with a half-scale
 * matrix translated to RateToPositionX(frame) and ValueToPositionY(MaxValue - value). ResetPanel
 * sets MinValue and MaxValue, which that Y mapping and ValueRange depend on.
 */
using System;
using System.Collections.Generic;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM;
using Fenvarex.Util;
using Fenvarex.Math;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;

namespace Fenvarex.BM.IdeCore
{
    // 波形や線画の描画ユニットクラス
    // 値に対して異なる性質を持っている
    public class TimelineCurvePanelDrawUnit<ValueType> : TimelineCurvePanelDrawUnitBase
             where ValueType : class, IFixedCollection<float>, new()
    {
        // コンストラクタ
        public TimelineCurvePanelDrawUnit(TimelineViewRenderer renderer, TimelineCurvePanelBase src) : base(renderer, src) { }

        // 要素数を得る
        public override int ElementCount { get { return KeyFrame<ValueType>.GetElementCount(); } }

        // パネルに貼る背景描画オブジェクトを作る
        protected override void CreatePanelBackDrawObject(DeviceObjectQuad back, float left, float width, float height)
        {
            // All background vertices share this depth, so the whole strip sits on one layer.
            float d = Const.Depth.TimelineViewLifeSpace;

            // 生存線描画用の頂点リストを作る
            if (Panel.IsColor() == false)
            {
                // 数値の場合は単色塗りつぶし
                uint color = Const.Color.TimelineViewLifeSpace.BGRA32;

                // Corners go top-left, top-right, bottom-left, bottom-right, the same ordering
                // TimelineLifeBar uses for its quad.
                QuadPoint[] l = new QuadPoint[4];
                l[0].Set(left, 0.0f, d, color);
                l[1].Set(left + width, 0.0f, d, color);
                l[2].Set(left, height, d, color);
                l[3].Set(left + width, height, d, color);
                back.Create(l, 0);
            }
            else
            {
                // 色の場合はキーフレームをつないでグラデーションを作る

                // キーフレーム間で200に分割する
                Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;
                // The gradient is a strip of top/bottom vertex pairs: one pair at the left edge,
                // KeyFrameValueResolution pairs per keyframe gap, and one pair at the right edge.
                List<KeyFrame<ValueType>> kl = ic.KeyFrameArray;

                // キーフレーム間ごとに200（KeyFrameValueResolution）回細分割して頂点を作る
                // キーフレームごとに２重に入れるので２倍、左右２辺があるので倍
                QuadPoint[] l = new QuadPoint[(kl.Count * KeyFrameValueResolution + 2) * 2];

                // c counts vertices actually written. The array is sized from kl.Count rather than
                // the number of gaps, so it holds more than is filled. For example, with 3
                // keyframes and a resolution of 200 the array has (600 + 2) * 2 = 1204 slots, but
                // 2 + 2 * 200 * 2 + 2 = 804 are written. Only c is passed to Create.
                uint c = 0;

                // 先頭キーフレームを左側に塗る
                ColorRGBA ca = new ColorRGBA(ic.Value(0.0f));
                // Alpha is forced to 1 so the background is opaque whatever alpha the color value
                // carries.
                ca.a_ = 1.0f;
                l[c].Set(left, 0.0f, d, ca.BGRA32);
                l[c + 1].Set(left, height, d, ca.BGRA32);
                c += 2;

                // Each pass covers the gap between keyframe i - 1 and keyframe i, so a curve with
                // a single keyframe gets only the two edge pairs.
                for (int i = 1; i < kl.Count; ++i)
                {
                    KeyFrame<ValueType> sk = kl[i - 1];
                    KeyFrame<ValueType> dk = kl[i];

                    // The step is 1/(N-1) so that N samples run s from 0 up to exactly 1, and l_s
                    // from sk.Frame up to dk.Frame. For example, with N = 200, sk.Frame 0.2 and
                    // dk.Frame 0.4, l_d is 0.2/199. The frame is passed to RateToPositionX as a
                    // rate.
                    float f = (1.0f / (KeyFrameValueResolution - 1));
                    float s = 0.0f;
                    float l_d = (dk.Frame - sk.Frame) * f;
                    float l_s = sk.Frame;
                    for (int w = 0; w != KeyFrameValueResolution; ++w)
                    {
                        // SplineValue interpolates between sk and dk at parameter s. Both vertices
                        // of the pair get the same color, so the color varies only horizontally.
                        ColorRGBA v = new ColorRGBA(Curve<ValueType>.SplineValue(sk, dk, s));
                        v.a_ = 1.0f;
                        l[c].Set(RateToPositionX(l_s), 0.0f, d, v.BGRA32);
                        l[c + 1].Set(RateToPositionX(l_s), height, d, v.BGRA32);

                        l_s += l_d;
                        s += f;
                        c += 2;
                    }
                }

                // 最終キーフレームを右側に塗る
                ColorRGBA cb = new ColorRGBA(ic.Value(1.0f));
                cb.a_ = 1.0f;
                l[c].Set(left + width, 0.0f, d, cb.BGRA32);
                l[c + 1].Set(left + width, height, d, cb.BGRA32);
                c += 2;

                // 作成
                back.Create(l, c);
            }
        }


		// 描画用の頂点リストを作ってDeviceObjectに渡す
        protected override void CreateCurveDrawObject(int panel_height, DeviceObjectLine c, int channel)
        {
            // The vertex count is computed first because the array must be allocated before the
            // segments are written.
            Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;
            List<KeyFrame<ValueType>> kl = ic.KeyFrameArray;

            // キーフレーム挿入用
            int kfn = 0;
            // 先頭部分
            if (ic.KeyframeCount > 0)
            {
                // Two extra vertices are reserved for the leading point at rate 0 and the trailing
                // point at rate 1, which are only written when keyframes exist.
                kfn += 2;
            }
            // 後ろ含むキーフレーム状態挿入用
            foreach (KeyFrame<ValueType> k in kl)
            {
                // The count uses every keyframe's type for this channel, including the last, while
                // drawing uses only the type of each segment's start keyframe. The array can
                // therefore be larger than needed, and index, not its length, goes to Create. A
                // type not listed here adds nothing.
                KeyframeType t = k.ElementKeyframeType[channel];
                switch (t)
                {
                    // A constant segment needs 3 points: start, the same height at the next frame,
                    // then the jump to the next value.
                    case KeyframeType.Constant:
                        {
                            kfn += 3;
                        }
                        break;
                    // A linear segment needs just its two end points.
                    case KeyframeType.Linear:
                        {
                            kfn += 2;
                        }
                        break;
                    case KeyframeType.BreakSpline:
                        {
                            // Break-spline segments are sampled like splines, so they take the full
                            // resolution.
                            kfn += KeyFrameValueResolution;
                        }
                        break;
                    case KeyframeType.Spline:
                        {
                            kfn += KeyFrameValueResolution;
                        }
                        break;
                }
            }

            // 頂点配列はキーフレーム毎200 x 3 buff + キーフレーム前後分 x2ですべて確保してない場合はを使わない
            LinePoint[] l = new LinePoint[kfn];
            uint index = 0;

            // The leading vertex at rate 0 uses the curve's value at 0, so the line starts at the
            // panel's left edge even when the first keyframe is later.
            uint curve_color = Const.Color.TimelineViewBaseCurve.BGRA32;

            // 先頭はすべて0位置になるので個別にやる
            if (ic.IsKeyframeEmpty == false)
            {
                // 先頭キーフレームを左端から0.0-1.0の位置までつなげる
                l[index++].Set(RateToPositionX(0.0f),
                    ValueToPositionY(MaxValue - ic.Value(0, channel)),
                    Const.Depth.TimelineViewParam,
                    curve_color);
            }

            // キーフレーム状態挿入用
            for (int i = 1; i < ic.KeyframeCount; i++)
            {
                // A segment's shape is decided by the start keyframe's type for this channel only;
                // the end keyframe's type shapes the next segment.
                KeyFrame<ValueType> sk = kl[i - 1];
                KeyFrame<ValueType> dk = kl[i];

                /// では全キーフレーム描画
                KeyframeType t = sk.ElementKeyframeType[channel];
                switch (t)
                {
                    // The constant segment holds sk's value up to dk's frame and then drops or
                    // rises vertically to dk's value.
                    case KeyframeType.Constant:
                        {
                            float sx = RateToPositionX(sk.Frame);
                            float dx = RateToPositionX(dk.Frame);
                            // Y takes MaxValue minus the value, so larger values map to smaller
                            // inputs of ValueToPositionY.
                            float sy = ValueToPositionY(MaxValue - sk[channel]);
                            float dy = ValueToPositionY(MaxValue - dk[channel]);

                            l[index++].Set(sx, sy, Const.Depth.TimelineViewParam, curve_color);
                            l[index++].Set(dx, sy, Const.Depth.TimelineViewParam, curve_color);
                            l[index++].Set(dx, dy, Const.Depth.TimelineViewParam, curve_color);
                        }
                        break;
                    // The linear segment is a straight line between the two keyframe points.
                    case KeyframeType.Linear:
                        {
                            float sx = RateToPositionX(sk.Frame);
                            float dx = RateToPositionX(dk.Frame);
                            float sy = ValueToPositionY(MaxValue - sk[channel]);
                            float dy = ValueToPositionY(MaxValue - dk[channel]);

                            l[index++].Set(sx, sy, Const.Depth.TimelineViewParam, curve_color);
                            l[index++].Set(dx, dy, Const.Depth.TimelineViewParam, curve_color);
                        }
                        break;
                    // BreakSpline and Spline are sampled identically here; they differ only in how
                    // the handle lines are colored.
                    case KeyframeType.BreakSpline:
                    case KeyframeType.Spline:
                        {
                            //キーフレーム間200分
                            // ここはレートでやらないと自由度がない

                            float f = (1.0f / (KeyFrameValueResolution - 1));
                            float s = 0.0f;
                            float l_d = (dk.Frame - sk.Frame) * f;
                            float l_s = sk.Frame;
                            // The same N-sample stepping as the background gradient is used, so
                            // both end exactly on dk's frame.
                            for (int j = 0; j != KeyFrameValueResolution; ++j)
                            {
                                l[index++].Set(RateToPositionX(l_s),
                                    ValueToPositionY(MaxValue - Curve<ValueType>.SplineValue(sk, dk, s, channel)),
                                    Const.Depth.TimelineViewParam,
                                    curve_color);

                                l_s += l_d;
                                s += f;
                            }
                        }
                        break;
                }
            }

            // 終わりは常に右端なのでやる
            if (ic.IsKeyframeEmpty == false)
            {
                // 最終キーフレームを1.0-右端の位置までつなげる
                l[index++].Set(RateToPositionX(1.0f),
                    ValueToPositionY(MaxValue - ic.Value(1.0f, channel)),
                    Const.Depth.TimelineViewParam,
                    curve_color);
            }

            // Device.Deviceに渡す
            c.Create(l, index);
        }


        // ハンドル用の線描画のデバイスオブジェクトを側で作る
        protected override void CreateTangentHandleDrawObject(int panel_height, DeviceObjectLine c, int channel)
        {
            // Handle geometry is rebuilt from the current keyframes and slopes for one channel.
            Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;
            List<KeyFrame<ValueType>> kl = ic.KeyFrameArray;

            // Each spline keyframe gets two line segments, left and right handle, each from the
            // keyframe point to the handle end, so 4 vertices apiece.
            int handle_num = 0;
            foreach (KeyFrame<ValueType> k in kl)
            {
                if (k.IsSpline(channel))
                {
                    handle_num += 4;
                }
            }

            LinePoint[] l = new LinePoint[handle_num];
            uint index = 0;

            uint handle_color = Const.Color.TimelineViewKeyframeHandle.BGRA32;
            uint break_color0 = Const.Color.TimelineViewKeyframeBreak0Handle.BGRA32;
            uint break_color1 = Const.Color.TimelineViewKeyframeBreak1Handle.BGRA32;

            // This converts value units to panel pixels for MakeHandleSlopeOffset. For example,
            // with a panel height of 100 and a ValueRange of 8 it is 12.5. DrawCurve computes the
            // same factor so that the handle heads land on these line ends.
            float ofs_k = (float)panel_height / (ValueRange);

            // ベジェハンドルはスプラインの時に有効
            foreach (KeyFrame<ValueType> k in kl)
            {
                if (k.IsSpline(channel))
                {
                    float rx = RateToPositionX(k.Frame);
                    float ry = ValueToPositionY( MaxValue - k[channel] );

                    Vector3 ofs_l = MakeHandleSlopeOffset(k.ElementSlopeL[channel], ofs_k);
                    Vector3 ofs_r = MakeHandleSlopeOffset(k.ElementSlopeR[channel], ofs_k);

                    // A continuous Spline draws both handles in one color. Any other spline kind
                    // gets separate colors for the left and right handles so they can be told
                    // apart.
                    bool continuous = k.ElementKeyframeType[channel]== KeyframeType.Spline;
                    uint c0 = continuous ? handle_color : break_color0;
                    uint c1 = continuous ? handle_color : break_color1;

                    l[index++].Set(rx, ry, Const.Depth.TimelineViewParamKeyFrameHandle, c0);
                    // The left handle extends along +ofs_l scaled by the handle length.
                    l[index++].Set(rx + ofs_l.x_ * Const.Size.TimelineViewKeyframeHandleLength,
                                    ry + ofs_l.y_ * Const.Size.TimelineViewKeyframeHandleLength,
                                    Const.Depth.TimelineViewParamKeyFrameHandle, c0);


                    l[index++].Set(rx, ry, Const.Depth.TimelineViewParamKeyFrameHandle, c1);
                    // The right handle is subtracted, so it extends in the opposite direction from
                    // its offset.
                    l[index++].Set(rx - ofs_r.x_ * Const.Size.TimelineViewKeyframeHandleLength,
                                    ry - ofs_r.y_ * Const.Size.TimelineViewKeyframeHandleLength,
                                    Const.Depth.TimelineViewParamKeyFrameHandle, c1);
                }
            }
            // index equals 4 times the number of spline keyframes, the same count used to size the
            // array.
            c.Create(l, index);
        }

        // draw object の描画
        protected override void DrawCurve(int panel_height, DeviceObjectLine curve,DeviceObjectLine handle,int channel)
        {
            // The curve and handle lines must already have been built by the Create methods; this
            // method only draws them and places marks.
            Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;

            // The curve line is skipped when it has not been created or the panel does not request
            // curve drawing.
            if (curve != null && Panel.IsNeedDrawCurve)
            {
                curve.Draw();
            }
            // One half-scale matrix is reused for every mark; only its translation changes per
            // keyframe.
            Matrix44 m = new Matrix44();
            m.set_scale(0.5f, 0.5f, 1.0f);

            // キーフレームのテイパ描画
            foreach (KeyFrame<ValueType> k in ic.KeyFrameArray)
            {
                // The mark sits exactly on the keyframe's point in the curve line, using the same
                // X and Y mapping.
                m.set_translate(RateToPositionX(k.Frame),
                    ValueToPositionY(MaxValue - k[channel]));

				if(k.SelectedKeyframeValue[channel])
				{
					// Selection is checked per channel, and the channel index is cast to pick the
					// mark for that channel.
					Renderer.DrawSelectedKeyframeCurveMark((TimelineViewRenderer.KeyframePointConst)channel, m);
				}
				else		// unselected
				{
					Renderer.DrawKeyframeCurveMark((TimelineViewRenderer.KeyframePointConst)channel, m);
				}
            }

            // Handle lines are drawn after the keyframe marks and before the handle heads.
            if (handle != null && Panel.IsNeedDrawCurve)
            {
                handle.Draw();
            }

            // キーフレーム接線ハンドルの描画
            Matrix44 la = new Matrix44();
            Matrix44 ra = new Matrix44();
            la.set_scale(0.5f, 0.5f, 1.0f);
            ra.set_scale(0.5f, 0.5f, 1.0f);

			// This is the same pixels-per-value factor as in CreateTangentHandleDrawObject; if the
			// two differ, heads and lines separate.
			float ofs_k = (float)(panel_height) / (ValueRange);

			foreach(KeyFrame<ValueType> k in ic.KeyFrameArray)
			{
                if (k.IsSpline(channel))
                {

                    float rx = RateToPositionX(k.Frame);
                    float ry = ValueToPositionY(MaxValue - k[channel]);
                    Vector3 ofs_l = MakeHandleSlopeOffset(k.ElementSlopeL[channel], ofs_k);
                    Vector3 ofs_r = MakeHandleSlopeOffset(k.ElementSlopeR[channel], ofs_k);
                    // The left head is placed at the keyframe point plus the scaled left offset,
                    // the same end point as the left handle line.
                    la.set_translate(
                        rx + ofs_l.x_ * Const.Size.TimelineViewKeyframeHandleLength,
                        ry + ofs_l.y_ * Const.Size.TimelineViewKeyframeHandleLength,
                        0);
                    // The right head uses subtraction, mirroring the right handle line.
                    ra.set_translate(
                        rx - ofs_r.x_ * Const.Size.TimelineViewKeyframeHandleLength,
                        ry - ofs_r.y_ * Const.Size.TimelineViewKeyframeHandleLength,
                        0);

                    Renderer.DrawKeyframeHandleHead(la);
                    Renderer.DrawKeyframeHandleHead(ra);
                }
            }
        }

        /// <summary>
        /// Draws one mark per keyframe at a fixed Y position, so only the frame position varies.
        /// Selection here is the keyframe-wide SelectedKeyframe rather than the per-channel flag.
        /// </summary>
        public override void DrawFrameHandleArrow()
        {
            Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;

            Matrix44 m = new Matrix44();
            m.set_scale(0.5f, 0.5f, 1.0f);

            // キーフレーム目印の描画
            foreach (KeyFrame<ValueType> k in ic.KeyFrameArray)
            {
                m.set_translate(RateToPositionX(k.Frame), (float)Const.Size.TimelineViewKeyframeMarkY);

				if(k.SelectedKeyframe)
				{
					Renderer.DrawSelectedKeyframeMark(m);
				}
				else		// unselected
				{
					Renderer.DrawKeyframeMark(m);
				}            
            }
        }

        // 値の最小状態になった時にデフォルト値になってしまう
        public override void ResetPanel()
        {
            // Recomputes the vertical range from the smallest and largest component values across
            // the curve.
            Curve<ValueType> ic = (Curve<ValueType>)Panel.CurveParam;

            // カーブの１号に合わせて全部リセット
            MinValue = ic.GetMinElement();
            MaxValue = ic.GetMaxElement();

            float range = MaxValue - MinValue;
            // A flat curve (all values equal) would give a zero range, so the window is widened by
            // 4 on each side. For example, all values at 10 give 6..14. The window is then fitted
            // into the parameter's optional min and max attributes.
            if (range == 0.0f)
            {
                // 差がない時は上下に４づつ
                MinValue -= 4.0f;
                MaxValue += 4.0f;

                // AddParamの最大最小を補正でつかう
                float? min = null, max = null;
                // The min attribute is reduced to its smallest component. For example, (0, -1, 2)
                // gives -1.
                if (Panel.SrcParamAddAttr.MinValue != null)
                {
                    ValueType v = (ValueType)Panel.SrcParamAddAttr.MinValue;

                    // FloatベースのFixedCollectionならその一番小さい値をminに
                    IFixedCollection<float> f = v;
                    if (f != null)
                    {
                        // The search starts at float.MaxValue so the first component always
                        // replaces it.
                        float c = float.MaxValue;
                        for (int i = 0; i < KeyFrame<ValueType>.GetElementCount(); ++i)
                        {
                            if (c > f[i])
                            {
                                c = f[i];
                            }
                        }
                        min = c;
                    }
                    else
                    {
                        min = (v as float?).Value;
                    }
                }
                // The max attribute is reduced to its largest component, in the same way.
                if (Panel.SrcParamAddAttr.MaxValue != null)
                {
                    ValueType v = (ValueType)Panel.SrcParamAddAttr.MaxValue;

                    // FloatベースのFixedCollectionならその一番大きい値をmaxに
                    IFixedCollection<float> f = v;
                    if (f != null)
                    {
                        // The search starts at float.MinValue so the first component always
                        // replaces it.
                        float c = float.MinValue;
                        for (int i = 0; i < KeyFrame<ValueType>.GetElementCount(); ++i)
                        {
                            if (c < f[i])
                            {
                                c = f[i];
                            }
                        }
                        max = c;
                    }
                    else
                    {
                        max = (v as float?).Value;
                    }
                }
                // If the window falls below min while also exceeding max, both ends are clamped.
                // Otherwise the window is shifted up by the shortfall, keeping its width, and then
                // clamped to max if it now exceeds it. For example, a value of 1 with min 0 and
                // max 100 gives -3..5, which becomes 0..8.
                if (min != null && MinValue < min)
                {
                    if (max != null && max < MaxValue)
                    {
                        // 両方あるデフォルトでの調整が出来ない
                        MinValue = min.Value;
                        MaxValue = max.Value;
                        return;
                    }

                    // 引かれた分だけ上を広げて max 調整
                    MaxValue += min.Value - MinValue;

                    MinValue = min.Value;
                    if (max != null && max < MaxValue)
                    {
                        MaxValue = max.Value;
                        return;
                    }
                }
                else
                {
                    // When only max is exceeded, MinValue is moved by the overshoot, MaxValue is
                    // clamped to max, and MinValue is then clamped up to min if needed.
                    if (max != null && max < MaxValue)
                    {
                        // 足された分だけ下を広げてもう一回 min 調整
                        MinValue += MaxValue - max.Value;
                        MaxValue = max.Value;
                        if (min != null && MinValue < min)
                        {
                            MinValue = min.Value;
                        }
                    }
                }
            }
        }
    }
}
