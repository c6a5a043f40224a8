namespace Fenvarex.BM.IdeCore
{
    partial class VideoSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSetting));
            this.VedeoSetting_OK = new System.Windows.Forms.Button();
            this.VideoSetting_Cancel = new System.Windows.Forms.Button();
            this.textRightViewFileName = new System.Windows.Forms.TextBox();
            this.textLeftViewFileName = new System.Windows.Forms.TextBox();
            this.OpenSaveRightViewbutton = new System.Windows.Forms.Button();
            this.OpenSaveLeftViewbutton = new System.Windows.Forms.Button();
            this.labelRightView = new System.Windows.Forms.Label();
            this.labelLeftView = new System.Windows.Forms.Label();
            this.groupSaveFile = new System.Windows.Forms.GroupBox();
            this.saveRightViewFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveLeftViewFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupVideoSetting = new System.Windows.Forms.GroupBox();
            this.comboResolution = new System.Windows.Forms.ComboBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.groupCameraSetting = new System.Windows.Forms.GroupBox();
            this.Button_CCamera = new System.Windows.Forms.Button();
            this.Button_LCamera = new System.Windows.Forms.Button();
            this.Button_RComera = new System.Windows.Forms.Button();
            this.At_Pos = new System.Windows.Forms.Label();
            this.Camera_Pos = new System.Windows.Forms.Label();
            this.AtPosZ = new System.Windows.Forms.Label();
            this.AtPosY = new System.Windows.Forms.Label();
            this.AtPosX = new System.Windows.Forms.Label();
            this.At_ValueZ = new System.Windows.Forms.TextBox();
            this.At_ValueY = new System.Windows.Forms.TextBox();
            this.At_ValueX = new System.Windows.Forms.TextBox();
            this.CameraPosZ = new System.Windows.Forms.Label();
            this.CameraPosY = new System.Windows.Forms.Label();
            this.CameraPosX = new System.Windows.Forms.Label();
            this.Camera_ValueZ = new System.Windows.Forms.TextBox();
            this.Camera_ValueY = new System.Windows.Forms.TextBox();
            this.Camera_ValueX = new System.Windows.Forms.TextBox();
            this.FovValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DistanceValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkCurrentCamera = new System.Windows.Forms.CheckBox();
            this.groupSaveFile.SuspendLayout();
            this.groupVideoSetting.SuspendLayout();
            this.groupCameraSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // VedeoSetting_OK
            // 
            this.VedeoSetting_OK.AccessibleDescription = null;
            this.VedeoSetting_OK.AccessibleName = null;
            resources.ApplyResources(this.VedeoSetting_OK, "VedeoSetting_OK");
            this.VedeoSetting_OK.BackgroundImage = null;
            this.VedeoSetting_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VedeoSetting_OK.Font = null;
            this.VedeoSetting_OK.Name = "VedeoSetting_OK";
            this.VedeoSetting_OK.UseVisualStyleBackColor = true;
            // 
            // VideoSetting_Cancel
            // 
            this.VideoSetting_Cancel.AccessibleDescription = null;
            this.VideoSetting_Cancel.AccessibleName = null;
            resources.ApplyResources(this.VideoSetting_Cancel, "VideoSetting_Cancel");
            this.VideoSetting_Cancel.BackgroundImage = null;
            this.VideoSetting_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.VideoSetting_Cancel.Font = null;
            this.VideoSetting_Cancel.Name = "VideoSetting_Cancel";
            this.VideoSetting_Cancel.UseVisualStyleBackColor = true;
            // 
            // textRightViewFileName
            // 
            this.textRightViewFileName.AccessibleDescription = null;
            this.textRightViewFileName.AccessibleName = null;
            resources.ApplyResources(this.textRightViewFileName, "textRightViewFileName");
            this.textRightViewFileName.BackgroundImage = null;
            this.textRightViewFileName.Font = null;
            this.textRightViewFileName.Name = "textRightViewFileName";
            // 
            // textLeftViewFileName
            // 
            this.textLeftViewFileName.AccessibleDescription = null;
            this.textLeftViewFileName.AccessibleName = null;
            resources.ApplyResources(this.textLeftViewFileName, "textLeftViewFileName");
            this.textLeftViewFileName.BackgroundImage = null;
            this.textLeftViewFileName.Font = null;
            this.textLeftViewFileName.Name = "textLeftViewFileName";
            // 
            // OpenSaveRightViewbutton
            // 
            this.OpenSaveRightViewbutton.AccessibleDescription = null;
            this.OpenSaveRightViewbutton.AccessibleName = null;
            resources.ApplyResources(this.OpenSaveRightViewbutton, "OpenSaveRightViewbutton");
            this.OpenSaveRightViewbutton.BackgroundImage = null;
            this.OpenSaveRightViewbutton.Font = null;
            this.OpenSaveRightViewbutton.Name = "OpenSaveRightViewbutton";
            this.OpenSaveRightViewbutton.UseVisualStyleBackColor = true;
            this.OpenSaveRightViewbutton.Click += new System.EventHandler(this.OpenSaveRightViewbutton_Click);
            // 
            // OpenSaveLeftViewbutton
            // 
            this.OpenSaveLeftViewbutton.AccessibleDescription = null;
            this.OpenSaveLeftViewbutton.AccessibleName = null;
            resources.ApplyResources(this.OpenSaveLeftViewbutton, "OpenSaveLeftViewbutton");
            this.OpenSaveLeftViewbutton.BackgroundImage = null;
            this.OpenSaveLeftViewbutton.Font = null;
            this.OpenSaveLeftViewbutton.Name = "OpenSaveLeftViewbutton";
            this.OpenSaveLeftViewbutton.UseVisualStyleBackColor = true;
            this.OpenSaveLeftViewbutton.Click += new System.EventHandler(this.OpenSaveLeftViewbutton_Click);
            // 
            // labelRightView
            // 
            this.labelRightView.AccessibleDescription = null;
            this.labelRightView.AccessibleName = null;
            resources.ApplyResources(this.labelRightView, "labelRightView");
            this.labelRightView.Font = null;
            this.labelRightView.Name = "labelRightView";
            // 
            // labelLeftView
            // 
            this.labelLeftView.AccessibleDescription = null;
            this.labelLeftView.AccessibleName = null;
            resources.ApplyResources(this.labelLeftView, "labelLeftView");
            this.labelLeftView.Font = null;
            this.labelLeftView.Name = "labelLeftView";
            // 
            // groupSaveFile
            // 
            this.groupSaveFile.AccessibleDescription = null;
            this.groupSaveFile.AccessibleName = null;
            resources.ApplyResources(this.groupSaveFile, "groupSaveFile");
            this.groupSaveFile.BackgroundImage = null;
            this.groupSaveFile.Controls.Add(this.textRightViewFileName);
            this.groupSaveFile.Controls.Add(this.labelLeftView);
            this.groupSaveFile.Controls.Add(this.textLeftViewFileName);
            this.groupSaveFile.Controls.Add(this.labelRightView);
            this.groupSaveFile.Controls.Add(this.OpenSaveRightViewbutton);
            this.groupSaveFile.Controls.Add(this.OpenSaveLeftViewbutton);
            this.groupSaveFile.Font = null;
            this.groupSaveFile.Name = "groupSaveFile";
            this.groupSaveFile.TabStop = false;
            // 
            // saveRightViewFileDialog
            // 
            resources.ApplyResources(this.saveRightViewFileDialog, "saveRightViewFileDialog");
            // 
            // saveLeftViewFileDialog
            // 
            resources.ApplyResources(this.saveLeftViewFileDialog, "saveLeftViewFileDialog");
            // 
            // groupVideoSetting
            // 
            this.groupVideoSetting.AccessibleDescription = null;
            this.groupVideoSetting.AccessibleName = null;
            resources.ApplyResources(this.groupVideoSetting, "groupVideoSetting");
            this.groupVideoSetting.BackgroundImage = null;
            this.groupVideoSetting.Controls.Add(this.comboResolution);
            this.groupVideoSetting.Controls.Add(this.labelResolution);
            this.groupVideoSetting.Font = null;
            this.groupVideoSetting.Name = "groupVideoSetting";
            this.groupVideoSetting.TabStop = false;
            // 
            // comboResolution
            // 
            this.comboResolution.AccessibleDescription = null;
            this.comboResolution.AccessibleName = null;
            resources.ApplyResources(this.comboResolution, "comboResolution");
            this.comboResolution.BackgroundImage = null;
            this.comboResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResolution.Font = null;
            this.comboResolution.FormattingEnabled = true;
            this.comboResolution.Items.AddRange(new object[] {
            resources.GetString("comboResolution.Items"),
            resources.GetString("comboResolution.Items1"),
            resources.GetString("comboResolution.Items2"),
            resources.GetString("comboResolution.Items3")});
            this.comboResolution.Name = "comboResolution";
            // 
            // labelResolution
            // 
            this.labelResolution.AccessibleDescription = null;
            this.labelResolution.AccessibleName = null;
            resources.ApplyResources(this.labelResolution, "labelResolution");
            this.labelResolution.Font = null;
            this.labelResolution.Name = "labelResolution";
            // 
            // groupCameraSetting
            // 
            this.groupCameraSetting.AccessibleDescription = null;
            this.groupCameraSetting.AccessibleName = null;
            resources.ApplyResources(this.groupCameraSetting, "groupCameraSetting");
            this.groupCameraSetting.BackgroundImage = null;
            this.groupCameraSetting.Controls.Add(this.Button_CCamera);
            this.groupCameraSetting.Controls.Add(this.Button_LCamera);
            this.groupCameraSetting.Controls.Add(this.Button_RComera);
            this.groupCameraSetting.Controls.Add(this.At_Pos);
            this.groupCameraSetting.Controls.Add(this.Camera_Pos);
            this.groupCameraSetting.Controls.Add(this.AtPosZ);
            this.groupCameraSetting.Controls.Add(this.AtPosY);
            this.groupCameraSetting.Controls.Add(this.AtPosX);
            this.groupCameraSetting.Controls.Add(this.At_ValueZ);
            this.groupCameraSetting.Controls.Add(this.At_ValueY);
            this.groupCameraSetting.Controls.Add(this.At_ValueX);
            this.groupCameraSetting.Controls.Add(this.CameraPosZ);
            this.groupCameraSetting.Controls.Add(this.CameraPosY);
            this.groupCameraSetting.Controls.Add(this.CameraPosX);
            this.groupCameraSetting.Controls.Add(this.Camera_ValueZ);
            this.groupCameraSetting.Controls.Add(this.Camera_ValueY);
            this.groupCameraSetting.Controls.Add(this.Camera_ValueX);
            this.groupCameraSetting.Controls.Add(this.FovValue);
            this.groupCameraSetting.Controls.Add(this.label3);
            this.groupCameraSetting.Controls.Add(this.DistanceValue);
            this.groupCameraSetting.Controls.Add(this.label2);
            this.groupCameraSetting.Controls.Add(this.checkCurrentCamera);
            this.groupCameraSetting.Font = null;
            this.groupCameraSetting.Name = "groupCameraSetting";
            this.groupCameraSetting.TabStop = false;
            // 
            // Button_CCamera
            // 
            this.Button_CCamera.AccessibleDescription = null;
            this.Button_CCamera.AccessibleName = null;
            resources.ApplyResources(this.Button_CCamera, "Button_CCamera");
            this.Button_CCamera.BackgroundImage = null;
            this.Button_CCamera.Font = null;
            this.Button_CCamera.Name = "Button_CCamera";
            this.Button_CCamera.UseVisualStyleBackColor = true;
            this.Button_CCamera.Click += new System.EventHandler(this.Button_CCamera_Click);
            // 
            // Button_LCamera
            // 
            this.Button_LCamera.AccessibleDescription = null;
            this.Button_LCamera.AccessibleName = null;
            resources.ApplyResources(this.Button_LCamera, "Button_LCamera");
            this.Button_LCamera.BackgroundImage = null;
            this.Button_LCamera.Font = null;
            this.Button_LCamera.Name = "Button_LCamera";
            this.Button_LCamera.UseVisualStyleBackColor = true;
            this.Button_LCamera.Click += new System.EventHandler(this.Button_LCamera_Click);
            // 
            // Button_RComera
            // 
            this.Button_RComera.AccessibleDescription = null;
            this.Button_RComera.AccessibleName = null;
            resources.ApplyResources(this.Button_RComera, "Button_RComera");
            this.Button_RComera.BackgroundImage = null;
            this.Button_RComera.Font = null;
            this.Button_RComera.Name = "Button_RComera";
            this.Button_RComera.UseVisualStyleBackColor = true;
            this.Button_RComera.Click += new System.EventHandler(this.Button_RComera_Click);
            // 
            // At_Pos
            // 
            this.At_Pos.AccessibleDescription = null;
            this.At_Pos.AccessibleName = null;
            resources.ApplyResources(this.At_Pos, "At_Pos");
            this.At_Pos.Font = null;
            this.At_Pos.Name = "At_Pos";
            // 
            // Camera_Pos
            // 
            this.Camera_Pos.AccessibleDescription = null;
            this.Camera_Pos.AccessibleName = null;
            resources.ApplyResources(this.Camera_Pos, "Camera_Pos");
            this.Camera_Pos.Font = null;
            this.Camera_Pos.Name = "Camera_Pos";
            // 
            // AtPosZ
            // 
            this.AtPosZ.AccessibleDescription = null;
            this.AtPosZ.AccessibleName = null;
            resources.ApplyResources(this.AtPosZ, "AtPosZ");
            this.AtPosZ.Font = null;
            this.AtPosZ.Name = "AtPosZ";
            // 
            // AtPosY
            // 
            this.AtPosY.AccessibleDescription = null;
            this.AtPosY.AccessibleName = null;
            resources.ApplyResources(this.AtPosY, "AtPosY");
            this.AtPosY.Font = null;
            this.AtPosY.Name = "AtPosY";
            // 
            // AtPosX
            // 
            this.AtPosX.AccessibleDescription = null;
            this.AtPosX.AccessibleName = null;
            resources.ApplyResources(this.AtPosX, "AtPosX");
            this.AtPosX.Font = null;
            this.AtPosX.Name = "AtPosX";
            // 
            // At_ValueZ
            // 
            this.At_ValueZ.AccessibleDescription = null;
            this.At_ValueZ.AccessibleName = null;
            resources.ApplyResources(this.At_ValueZ, "At_ValueZ");
            this.At_ValueZ.BackgroundImage = null;
            this.At_ValueZ.Font = null;
            this.At_ValueZ.Name = "At_ValueZ";
            this.At_ValueZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.At_ValueZ_KeyPress);
            // 
            // At_ValueY
            // 
            this.At_ValueY.AccessibleDescription = null;
            this.At_ValueY.AccessibleName = null;
            resources.ApplyResources(this.At_ValueY, "At_ValueY");
            this.At_ValueY.BackgroundImage = null;
            this.At_ValueY.Font = null;
            this.At_ValueY.Name = "At_ValueY";
            this.At_ValueY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.At_ValueY_KeyPress);
            // 
            // At_ValueX
            // 
            this.At_ValueX.AccessibleDescription = null;
            this.At_ValueX.AccessibleName = null;
            resources.ApplyResources(this.At_ValueX, "At_ValueX");
            this.At_ValueX.BackgroundImage = null;
            this.At_ValueX.Font = null;
            this.At_ValueX.Name = "At_ValueX";
            this.At_ValueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.At_ValueX_KeyPress);
            // 
            // CameraPosZ
            // 
            this.CameraPosZ.AccessibleDescription = null;
            this.CameraPosZ.AccessibleName = null;
            resources.ApplyResources(this.CameraPosZ, "CameraPosZ");
            this.CameraPosZ.Font = null;
            this.CameraPosZ.Name = "CameraPosZ";
            // 
            // CameraPosY
            // 
            this.CameraPosY.AccessibleDescription = null;
            this.CameraPosY.AccessibleName = null;
            resources.ApplyResources(this.CameraPosY, "CameraPosY");
            this.CameraPosY.Font = null;
            this.CameraPosY.Name = "CameraPosY";
            // 
            // CameraPosX
            // 
            this.CameraPosX.AccessibleDescription = null;
            this.CameraPosX.AccessibleName = null;
            resources.ApplyResources(this.CameraPosX, "CameraPosX");
            this.CameraPosX.Font = null;
            this.CameraPosX.Name = "CameraPosX";
            // 
            // Camera_ValueZ
            // 
            this.Camera_ValueZ.AccessibleDescription = null;
            this.Camera_ValueZ.AccessibleName = null;
            resources.ApplyResources(this.Camera_ValueZ, "Camera_ValueZ");
            this.Camera_ValueZ.BackgroundImage = null;
            this.Camera_ValueZ.Font = null;
            this.Camera_ValueZ.Name = "Camera_ValueZ";
            this.Camera_ValueZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Camera_ValueZ_KeyPress);
            // 
            // Camera_ValueY
            // 
            this.Camera_ValueY.AccessibleDescription = null;
            this.Camera_ValueY.AccessibleName = null;
            resources.ApplyResources(this.Camera_ValueY, "Camera_ValueY");
            this.Camera_ValueY.BackgroundImage = null;
            this.Camera_ValueY.Font = null;
            this.Camera_ValueY.Name = "Camera_ValueY";
            this.Camera_ValueY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Camera_ValueY_KeyPress);
            // 
            // Camera_ValueX
            // 
            this.Camera_ValueX.AccessibleDescription = null;
            this.Camera_ValueX.AccessibleName = null;
            resources.ApplyResources(this.Camera_ValueX, "Camera_ValueX");
            this.Camera_ValueX.BackgroundImage = null;
            this.Camera_ValueX.Font = null;
            this.Camera_ValueX.Name = "Camera_ValueX";
            this.Camera_ValueX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Camera_ValueX_KeyPress);
            // 
            // FovValue
            // 
            this.FovValue.AccessibleDescription = null;
            this.FovValue.AccessibleName = null;
            resources.ApplyResources(this.FovValue, "FovValue");
            this.FovValue.BackgroundImage = null;
            this.FovValue.Font = null;
            this.FovValue.Name = "FovValue";
            this.FovValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FovValue_KeyPress);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // DistanceValue
            // 
            this.DistanceValue.AccessibleDescription = null;
            this.DistanceValue.AccessibleName = null;
            resources.ApplyResources(this.DistanceValue, "DistanceValue");
            this.DistanceValue.BackgroundImage = null;
            this.DistanceValue.Font = null;
            this.DistanceValue.Name = "DistanceValue";
            this.DistanceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DistanceValue_KeyPress);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // checkCurrentCamera
            // 
            this.checkCurrentCamera.AccessibleDescription = null;
            this.checkCurrentCamera.AccessibleName = null;
            resources.ApplyResources(this.checkCurrentCamera, "checkCurrentCamera");
            this.checkCurrentCamera.BackgroundImage = null;
            this.checkCurrentCamera.Font = null;
            this.checkCurrentCamera.Name = "checkCurrentCamera";
            this.checkCurrentCamera.UseVisualStyleBackColor = true;
            this.checkCurrentCamera.CheckedChanged += new System.EventHandler(this.checkCurrentCamera_CheckedChanged);
            // 
            // VideoSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupCameraSetting);
            this.Controls.Add(this.groupVideoSetting);
            this.Controls.Add(this.groupSaveFile);
            this.Controls.Add(this.VideoSetting_Cancel);
            this.Controls.Add(this.VedeoSetting_OK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "VideoSetting";
            this.groupSaveFile.ResumeLayout(false);
            this.groupSaveFile.PerformLayout();
            this.groupVideoSetting.ResumeLayout(false);
            this.groupVideoSetting.PerformLayout();
            this.groupCameraSetting.ResumeLayout(false);
            this.groupCameraSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button VedeoSetting_OK;
        private System.Windows.Forms.Button VideoSetting_Cancel;
        private System.Windows.Forms.TextBox textRightViewFileName;
        private System.Windows.Forms.TextBox textLeftViewFileName;
        private System.Windows.Forms.Button OpenSaveRightViewbutton;
        private System.Windows.Forms.Button OpenSaveLeftViewbutton;
        private System.Windows.Forms.Label labelRightView;
        private System.Windows.Forms.Label labelLeftView;
        private System.Windows.Forms.GroupBox groupSaveFile;
        private System.Windows.Forms.SaveFileDialog saveRightViewFileDialog;
        private System.Windows.Forms.SaveFileDialog saveLeftViewFileDialog;
        private System.Windows.Forms.GroupBox groupVideoSetting;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.GroupBox groupCameraSetting;
        private System.Windows.Forms.CheckBox checkCurrentCamera;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox DistanceValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox FovValue;
        private System.Windows.Forms.ComboBox comboResolution;
        private System.Windows.Forms.Label CameraPosZ;
        private System.Windows.Forms.Label CameraPosY;
        private System.Windows.Forms.Label CameraPosX;
        private System.Windows.Forms.TextBox Camera_ValueZ;
        private System.Windows.Forms.TextBox Camera_ValueY;
        private System.Windows.Forms.TextBox Camera_ValueX;
        private System.Windows.Forms.Label At_Pos;
        private System.Windows.Forms.Label Camera_Pos;
        private System.Windows.Forms.Label AtPosZ;
        private System.Windows.Forms.Label AtPosY;
        private System.Windows.Forms.Label AtPosX;
        private System.Windows.Forms.TextBox At_ValueZ;
        private System.Windows.Forms.TextBox At_ValueY;
        private System.Windows.Forms.TextBox At_ValueX;
        private System.Windows.Forms.Button Button_LCamera;
        private System.Windows.Forms.Button Button_RComera;
        private System.Windows.Forms.Button Button_CCamera;
    }
}
