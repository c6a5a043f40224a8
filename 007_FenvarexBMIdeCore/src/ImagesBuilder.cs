/*
 * Saves either a single snapshot or one image per frame of the playback range by drawing the view
 * and capturing its panel in the chosen image format. DoExecute works out the zero-padding width
 * from EndFrame and steps through the frames. It stops early when Escape is held while the
 * application is active, and any exception is shown in a message box and makes the result false.
 * MakePicture strips the extension from the target path and adds the frame index, and SavePicture
 * looks up the extension and encoder in Constant.ImageFormats_Table.
 */
namespace Fenvarex.BM.IdeCore
{
    using Fenvarex.Control;
    using Fenvarex.BM.IdeCore.Resources;
    using Fenvarex.Util;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class ImagesBuilder : BaseBuilder
    {
        private string filePath;
        private ImageFormatType formatType;
        private bool isSnapShot;

        public ImagesBuilder(SceneView view, string filePath, ImageFormatType formatType, bool isSnapShot) : base(view)
        {
            this.filePath = filePath;
            this.formatType = formatType;
            this.isSnapShot = isSnapShot;
        }

        public override void Begin()
        {
        }

        public override bool DoExecute()
        {
            bool success = true;
            if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.COMPOSE_OPACITY)
            {
                if (formatType != 0)
                {
                    System.Windows.Forms.MessageBox.Show(ApplicationManager.Instance.MainForm, "PNG以外は未対応です", "Error");
                }
            }

            int digit_count = 0;
            if (!this.isSnapShot)
            {
                // A frame-range run with EndFrame 0 gets no digits, so the block below is skipped
                // and nothing is saved.
                int endFrame = PlayManager.Instance.EndFrame;
                while (endFrame > 0)
                {
                    endFrame /= 10;
                    digit_count++;
                }
            }
            else
            {
                // A snapshot uses width 1 only so the digit_count > 0 check passes; MakePicture
                // ignores the index for snapshots.
                digit_count = 1;
            }
            if (digit_count > 0)
            {
                try
                {
                    if (this.isSnapShot)
                    {
                        this.MakePicture(string.Empty, false);
                    }
                    else
                    {
                        for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
                        {
                            PlayManager.Instance.CurrentFrame = i;
                            ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_MOVIE, PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
                            string index = string.Empty;
                            int remaining = i;
                            // Frame 42 with EndFrame 250 gives index "042", so a target path
                            // shot.png becomes shot042 plus the format's extension.
                            for (int j = 0; j < digit_count; j++)
                            {
                                string digit = string.Format("{0,0:D1}", remaining % 10);
                                remaining /= 10;
                                index = digit + index;
                            }
                            this.MakePicture(index, true);

                            // GetAsyncKeyState sets the high bit 0x8000 while the key is down.
                            // Requiring IsActive keeps an Escape pressed in another application
                            // from cancelling, and the current frame has already been saved when
                            // the check runs.
                            if (ApplicationManager.Instance.IsActive
                                && ((Win32.GetAsyncKeyState(Win32.VK_ESCAPE) & 0x8000) == 0x8000))
                            {
                                Fenvarex.Control.MessageBox.Show(SceneViewString.CancelMessage);
                                break;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    System.Windows.Forms.MessageBox.Show("ERROR:" + exception.Message, "ERROR");
                    success = false;
                }
                // Redraws the view after the loop ends, is cancelled or fails, at whatever frame
                // was reached.
                this.view.Draw();
            }
            return success;
        }

        public override void End()
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        private void MakePicture(string index, bool isNumFnm)
        {
            Application.DoEvents();
            // ChangeExtension with null drops the extension, e.g. C:\img\a.png becomes C:\img\a,
            // and SavePicture adds the table's extension back.
            string path = Path.ChangeExtension(this.filePath, null);
            if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.TARGET)
            {
                string file_path = isNumFnm ? (path + index) : path;
                this.view.Draw();
                SavePicture(file_path, this.formatType);
            }
            else if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.COLOR_ALPHA)
            {
                return;
            }
            else if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.COMPOSE_OPACITY)
            {
                return;
            }
        }

        private void SavePicture(string path, ImageFormatType formatType)
        {
            int index = (int)formatType;
            // Format values past the end of the table save nothing and raise no error.
            if (index >= Constant.ImageFormats_Table.Length)
            {
                //*未対応
                return;
            }
            using (var captured = Win32.CaptureControl(view.ViewPanel))
            {
                captured.Save(path + Constant.ImageFormats_Table[index].DotExt, Constant.ImageFormats_Table[index].Format);
            }
        }
    }
}
