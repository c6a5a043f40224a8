using System;
using System.Windows.Forms;
using Fenvarex.BM.Plugin.RenderDevice;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Records frames StartFrame..EndFrame of the view into an AVI file through the render device.
    /// </summary>
    public class AVIBuilder : BaseBuilder
    {
        private string fileName;

        public AVIBuilder(SceneView view, string fileName, IntPtr handle)
            : base(view)
        {
            this.fileName = fileName;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        #region IMoveBuilder メンバ

        public override void Begin()
        {
            // The frame rate is rounded up to a whole number, as the render view does.
            RenderDeviceInterfaceManager.Interface.AVICaptureStart(fileName, view.ViewPanel.Width, view.ViewPanel.Height,
                (int)System.Math.Ceiling(PlayManager.Instance.FramePerSecond));
        }

        public override bool DoExecute()
        {
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_MOVIE, i, PlayManager.Instance.EndFrame);
                Application.DoEvents();
                view.Draw();
                RenderDeviceInterfaceManager.Interface.AVICapture();
            }
            return true;
        }

        public override void End()
        {
            RenderDeviceInterfaceManager.Interface.AVICaptureEnd();
        }
        #endregion
    }
}
