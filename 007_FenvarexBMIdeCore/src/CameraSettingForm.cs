/*
 * Shows and edits the projection settings held by ApplicationManager.Instance and the camera of
 * one SceneView. The constructor loads the current values into the controls. After that, each
 * control's change handler writes its value straight back to the same place and asks
 * ApplicationManager to repaint the scene view, so edits apply live with no OK or Cancel step.
 * Field of view is shown in degrees but stored in radians.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore
{
    // <CameraSettingForm>
    public partial class CameraSettingForm : Form
    {
        /// <summary>
        /// Scene view whose Camera Target, Rotation and Distance are read and written by the
        /// position, rotation and distance controls.
        /// </summary>
        private SceneView m_SceneView;

        public CameraSettingForm(SceneView view)
        {
            // InitializeComponent attaches the handlers, so each assignment below that changes a
            // control's value also runs that control's handler, which writes the value back and
            // requests a repaint. Each value must lie within the control's Minimum and Maximum
            // from the designer (for example 10 to 90 for the field of view), because
            // NumericUpDown.Value throws otherwise and nothing here catches it.
            InitializeComponent();

            this.m_SceneView = view;

            // Index 1 stands for orthographic and 0 for perspective, matching the handler below,
            // which treats any nonzero index as orthographic.
            this.comboBox_CameraType.SelectedIndex = ( ApplicationManager.Instance.IsOrtho ? 1 : 0 );
            // Converts the stored radians to degrees: a FovY of about 0.7854 gives 0.7854 × 180 /
            // π ≈ 45.00 in the two-decimal control.
            this.numericUpDown_Fov.Value = (decimal)( ( (float)ApplicationManager.Instance.FovY * 180.0f ) / System.Math.PI);
            this.numericUpDown_ZNear.Value = ApplicationManager.Instance.NearClip;
            this.numericUpDown_ZFar.Value = ApplicationManager.Instance.FarClip;
            this.numericUpDown_PosX.Value = (decimal)this.m_SceneView.Camera.Target.x_;
            this.numericUpDown_PosY.Value = (decimal)this.m_SceneView.Camera.Target.y_;
            this.numericUpDown_PosZ.Value = (decimal)this.m_SceneView.Camera.Target.z_;
            this.numericUpDown_RotX.Value = (decimal)this.m_SceneView.Camera.Rotation.x_;
            this.numericUpDown_RotY.Value = (decimal)this.m_SceneView.Camera.Rotation.y_;
            this.numericUpDown_RotZ.Value = (decimal)this.m_SceneView.Camera.Rotation.z_;
            this.numericUpDown_Distance.Value = (decimal)this.m_SceneView.Camera.Distance;
        }

        private void comboBox_CameraType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0 turns orthographic projection on.
            ApplicationManager.Instance.IsOrtho = this.comboBox_CameraType.SelectedIndex != 0 ;

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_Fov_ValueChanged(object sender, EventArgs e)
        {
            try{
                // Converts degrees back to radians, so 45 becomes about 0.7854. The value passes
                // through float, so it is rounded to float precision before being stored as
                // decimal. A failed assignment is ignored, and the repaint below still runs.
                ApplicationManager.Instance.FovY = (decimal)( ( (float)this.numericUpDown_Fov.Value * System.Math.PI ) / 180.0);
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_ZNear_ValueChanged(object sender, EventArgs e)
        {
            try{
                ApplicationManager.Instance.NearClip = this.numericUpDown_ZNear.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_ZFar_ValueChanged(object sender, EventArgs e)
        {
            try{
                ApplicationManager.Instance.FarClip = this.numericUpDown_ZFar.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_PosX_ValueChanged(object sender, EventArgs e)
        {
            try{
                // Writes into the x_ field of the Target object the camera already holds, without
                // replacing that object. The Y and Z handlers do the same for their fields, and
                // the rotation handlers do the same on Rotation.
                this.m_SceneView.Camera.Target.x_ = (float)this.numericUpDown_PosX.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_PosY_ValueChanged(object sender, EventArgs e)
        {
            try{
                this.m_SceneView.Camera.Target.y_ = (float)this.numericUpDown_PosY.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_PosZ_ValueChanged(object sender, EventArgs e)
        {
            try{
                this.m_SceneView.Camera.Target.z_ = (float)this.numericUpDown_PosZ.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_RotX_ValueChanged(object sender, EventArgs e)
        {
            try{
                this.m_SceneView.Camera.Rotation.x_ = (float)this.numericUpDown_RotX.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_RotY_ValueChanged(object sender, EventArgs e)
        {
            try{
                this.m_SceneView.Camera.Rotation.y_ = (float)this.numericUpDown_RotY.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_RotZ_ValueChanged(object sender, EventArgs e)
        {
            try{
                this.m_SceneView.Camera.Rotation.z_ = (float)this.numericUpDown_RotZ.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void numericUpDown_Distance_ValueChanged(object sender, EventArgs e)
        {
            try{
                // The designer sets this control's minimum to 0.01, so a zero or negative distance
                // cannot be entered here.
                this.m_SceneView.Camera.Distance = (float)this.numericUpDown_Distance.Value;
            }catch(Exception){
            }

            RepaintDetail rep_det = new RepaintDetail();
            rep_det.SceneView = true;
            ApplicationManager.Instance.Repaint(rep_det);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            // Every edit has already been applied by the change handlers, so closing needs no save
            // step.
            this.Close();
        }
    }
    // </CameraSettingForm>
}
