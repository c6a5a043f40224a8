/*
 * Edits one keyframe of a timeline curve panel. The constructor stores the panel, a keyframe index
 * and a display flag, and deep-copies the panel's curve parameters so ResetNode can later put them
 * back. Getters and setters pass the current keyframe index through to the panel. Frame and type
 * setters then repaint the timeline, and value and slope setters call the panel's Repaint. The
 * navigation methods move the stored index through the panel's keyframe list and wrap around at
 * both ends.
 */
using Fenvarex.BM.Enums;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    class ITimelineCurveEdit
    {
        protected TimelineCurvePanelBase node_param_;
        /// <summary>
        /// Snapshot taken once in the constructor and never refreshed, so ResetNode restores the
        /// curve as it was when this editor was created.
        /// </summary>
        protected IDEParam.CurveBase node_clone_;
        protected int keyframe_id_;
        /// <summary>
        /// When true, frames are shown scaled by the panel's Life while the panel itself stores
        /// frame divided by Life.
        /// </summary>
        protected bool is_frame_display_;

        public ITimelineCurveEdit(TimelineCurvePanelBase n, int keyframe_id, bool is_frame_display)
        {
            node_param_ = n;
            keyframe_id_ = keyframe_id;
            is_frame_display_ = is_frame_display;

            // A deep copy, so later edits made through node_param_ cannot alter the snapshot.
            node_clone_ = Util.Copy.DeepCopyClone(n.CurveParam);
        }

        public void ResetNode()
        {
            node_param_.CopyNodeParam(node_clone_);
        }

        public string GetTypeName()
        {
            return node_param_.GetTypeName();
        }

        public bool IsNeedDrawCurve()
        {
            return node_param_.IsNeedDrawCurve;
        }

        public virtual void SetKeyFrame(float frame)
        {
            // With the flag set and Life 60, a frame of 30 is stored as 0.5; with the flag clear,
            // 30 is stored unchanged.
            node_param_.SetKeyframeFrame(keyframe_id_, is_frame_display_ ? frame / node_param_.Life : frame);
            node_param_.RepaintTimeline();
        }

        public virtual float KeyFrame()
        {
            // The inverse of SetKeyFrame: a stored 0.5 times Life 60 gives 30 when the flag is
            // set.
            return node_param_.GetKeyframeFrame(keyframe_id_) * (is_frame_display_ ? node_param_.Life : 1);
        }

        public virtual void SetKeyFrameType(int element_id, KeyframeType type)
        {
            node_param_.SetKeyframeType(element_id, keyframe_id_, type);
            node_param_.RepaintTimeline();
        }

        public virtual int KeyframeType(int element_id)
        {
            return (int)node_param_.GetKeyframeType(element_id, keyframe_id_);
        }

        public virtual void SetValue(float value)
        {
            // Overloads without an element id address element 0.
            SetValue(value, 0);
        }

        public virtual void SetValue(float value, int element_id)
        {
            node_param_.SetKeyframeValue(element_id, keyframe_id_, value);
            node_param_.Repaint();
        }

        public virtual float Value()
        {
            return Value(0);
        }

        public virtual float Value(int element_id)
        {
            return node_param_.GetKeyframeValue(element_id, keyframe_id_);
        }

        public virtual float MinValue(int element_id)
        {
            return node_param_.GetMinValue(element_id);
        }

        public virtual float MaxValue(int element_id)
        {
            return node_param_.GetMaxValue(element_id);
        }

        public virtual float SlopeLeft(int element_id)
        {
            return node_param_.GetSlopeLeft(element_id, keyframe_id_);
        }

        public virtual void SetSlopeLeft(int element_id, float value)
        {
            node_param_.SetSlopeLeft(element_id, keyframe_id_, value);
            node_param_.Repaint();
        }

        public virtual float SlopeRight(int element_id)
        {
            return node_param_.GetSlopeRight(element_id, keyframe_id_);
        }

        public virtual void SetSlopeRight(int element_id, float value)
        {
            node_param_.SetSlopeRight(element_id, keyframe_id_, value);
            node_param_.Repaint();
        }

        public void SetStartKeyframe()
        {
            // Does not check the keyframe count.
            keyframe_id_ = 0;
        }

        public void SetPrevKeyframe()
        {
            // Index 0 wraps to the last index, so with 4 keyframes it becomes 3.
            if (keyframe_id_ > 0)
                keyframe_id_ -= 1;
            else
                keyframe_id_ = node_param_.GetKeyframeCount() - 1;
        }

        public void SetNextKeyframe()
        {
            // The last index wraps to 0.
            if (keyframe_id_ < node_param_.GetKeyframeCount() - 1)
                keyframe_id_ += 1;
            else
                keyframe_id_ = 0;
        }

        public void SetEndKeyframe()
        {
            // Moves to the last index, count minus 1; an index already at or past it is left as
            // is.
            if (keyframe_id_ < node_param_.GetKeyframeCount() - 1)
                keyframe_id_ = node_param_.GetKeyframeCount() - 1;
        }

        public NumberType NumberType { get { return node_param_.NumberType; } }
    }
}
