/*
 * Exports the frame range as an animated GIF. Each frame of the view is captured to numbered PNG
 * files in the image temp directory, an external convert.exe assembles them, and the temporaries
 * are deleted. DoExecute picks one of three save routines from the application's save type; any
 * exception is shown in a message box and makes the result false. The plain routine makes one PNG
 * per frame. The color/alpha routine makes two image sets and two GIFs with _c and _a suffixes,
 * and the composite routine merges each color frame with its alpha frame before building a single
 * GIF.
 */
namespace Fenvarex.BM.IdeCore
{
    using Fenvarex.Util;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class GIFBuilder : BaseBuilder
    {
        private string outFileName;

        public GIFBuilder(SceneView view, string fileName) : base(view)
        {
            this.outFileName = fileName;
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public override void Begin()
        {
        }

        public override bool DoExecute()
        {
            bool success = false;
            try
            {
                // Example: D:\out\walk.gif gives base_name "walk", input ImageTempDir + "walk" and
                // output D:\out\walk, to which each routine adds its own ending. ImageTempDir is
                // joined by plain concatenation, so it needs a trailing separator.
                string base_name = Path.ChangeExtension(Path.GetFileName(this.outFileName), null);
                string imageTempDir = ApplicationSetting.ImageTempDir;
                string input = imageTempDir + base_name;
                string output = Path.ChangeExtension(this.outFileName, null);
                if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.TARGET)
                {
                    this.SaveGIF(input, output, 0x100);
                }
                else if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.COLOR_ALPHA)
                {
                    this.SaveGIF_CA(input, output, 0x100);
                }
                else if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.COMPOSE_OPACITY)
                {
                    this.SaveGIF_CompositeOpacity(input, output, 0x100);
                }
                // A save type outside the three cases writes nothing but still reports success.
                success = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show("ERROR:" + exception.Message, "ERROR");
            }
            return success;
        }

        public override void End()
        {
        }

        /// <summary>
        /// Saves the view as a PNG through a file stream, so the temp path's backslashes go through
        /// the framework's file layer rather than straight to the image library.
        /// </summary>
        private void SaveFrame(string filename)
        {
            using (var bitmap = Win32.CaptureControl(view.ViewPanel))
            using (var stream = File.Create(filename))
            {
                bitmap.Save(stream, ImageFormat.Png);
            }
        }

        private void SaveGIF(string input, string output, int colors)
        {
            // 100 divided by the frame rate, i.e. the frame time in hundredths of a second: 25 fps
            // gives 4, 30 fps about 3.33.
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int digit_count = 0;
            int endFrame = PlayManager.Instance.EndFrame;
            // digit_count is the number of decimal digits in EndFrame, e.g. 3 for 250; EndFrame 0
            // gives 0 digits and so an empty suffix.
            while (endFrame > 0)
            {
                endFrame /= 10;
                digit_count++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_GIF, PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
                Application.DoEvents();
                view.Draw();
                string frame_suffix = string.Empty;
                int remaining = i;
                // Builds a zero-padded suffix from the low digits of i. For example, frame 7 with
                // 3 digits gives "007", so all names have equal length and sort in frame order
                // under the wildcard.
                for (int j = 0; j < digit_count; j++)
                {
                    string digit = string.Format("{0,0:D1}", remaining % 10);
                    remaining /= 10;
                    frame_suffix = digit + frame_suffix;
                }
                string extension = ".png";
                string filename = input + frame_suffix + extension;
                this.SaveFrame(filename);
            }
            ApplicationManager.Instance.MainForm.Text = "Finalizing..";
            // The quoted wildcard input*.png is handed to the converter as one argument. Because
            // Execute waits for the process to exit, the temporaries are deleted only after the
            // GIF is built.
            this.Execute(ApplicationManager.EntryAssemblyDir + @"\convert.exe", " -delay " + delay + " -colors " + colors + " \"" + input + "*.png\" \"" + output + ".gif\"");
            this.DeleteFiles(input + "*.png");
        }

        private void SaveGIF_CA(string input, string output, int colors)
        {
            // Color and alpha frames share the base name but differ in the _c or _a tag, so each
            // wildcard picks up only its own set.
            string color_prefix = input + "_c";
            string alpha_prefix = input + "_a";
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int digit_count = 0;
            int endFrame = PlayManager.Instance.EndFrame;
            while (endFrame > 0)
            {
                endFrame /= 10;
                digit_count++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_GIF, PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
                Application.DoEvents();
                string frame_suffix = string.Empty;
                int remaining = i;
                for (int j = 0; j < digit_count; j++)
                {
                    string digit = string.Format("{0,0:D1}", remaining % 10);
                    remaining /= 10;
                    frame_suffix = digit + frame_suffix;
                }
                string extension = ".png";
                // Each frame is drawn and captured twice, once into the color set and once into
                // the alpha set, under the same numeric suffix.
                view.Draw();
                string filename = color_prefix + frame_suffix + extension;
                this.SaveFrame(filename);
                view.Draw();
                string alpha_filename = alpha_prefix + frame_suffix + extension;
                this.SaveFrame(alpha_filename);
            }
            ApplicationManager.Instance.MainForm.Text = "Finalizing..";
            view.Draw();
            string convert_exe = ApplicationManager.EntryAssemblyDir + @"\convert.exe";
            this.Execute(convert_exe, " -delay " + delay + " -colors " + colors + " \"" + color_prefix + "*.png\" \"" + output + "_c.gif\"");
            this.Execute(convert_exe, " -delay " + delay + " -colors " + colors + " \"" + alpha_prefix + "*.png\" \"" + output + "_a.gif\"");
            this.DeleteFiles(color_prefix + "*.png");
            this.DeleteFiles(alpha_prefix + "*.png");
        }

        private void SaveGIF_CompositeOpacity(string input, string output, int colors)
        {
            string command = ApplicationManager.EntryAssemblyDir + @"\convert.exe";
            string imageTempDir = ApplicationSetting.ImageTempDir;
            string color_prefix = input + "_c";
            string alpha_prefix = input + "_a";
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int digit_count = 0;
            int endFrame = PlayManager.Instance.EndFrame;
            while (endFrame > 0)
            {
                endFrame /= 10;
                digit_count++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                Application.DoEvents();
                string frame_suffix = "";
                int remaining = i;
                for (int j = 0; j < digit_count; j++)
                {
                    string digit = string.Format("{0,0:D1}", remaining % 10);
                    remaining /= 10;
                    frame_suffix = digit + frame_suffix;
                }
                string extension = ".png";
                view.Draw();
                string filename = color_prefix + frame_suffix + extension;
                this.SaveFrame(filename);
                view.Draw();
                string alpha_filename = alpha_prefix + frame_suffix + extension;
                this.SaveFrame(alpha_filename);
                // The alpha capture is run through the converter into a file named with "8"
                // appended after ".png". The color capture is then composited with that file using
                // CopyOpacity into tmpgif plus the suffix in the temp directory, and only those
                // composites feed the final GIF.
                string reencoded_alpha_filename = alpha_prefix + frame_suffix + extension + @"8";
                this.Execute(command, this.DoubleQuotation(alpha_prefix + frame_suffix + extension) + " " + this.DoubleQuotation(reencoded_alpha_filename));
                this.Execute(command, this.DoubleQuotation(color_prefix + frame_suffix + extension) + " " + this.DoubleQuotation(reencoded_alpha_filename) + " -compose CopyOpacity -composite " + this.DoubleQuotation(imageTempDir + @"tmpgif" + frame_suffix + ".png"));
            }
            view.Draw();
            string composite_pattern = imageTempDir + @"tmpgif*.png";
            this.Execute(command, " -dispose background -delay " + delay + " -colors " + colors + " \"" + composite_pattern + "\" \"" + output + ".gif\"");
            this.DeleteFiles(color_prefix + "*.png");
            // The trailing * also matches the ".png8" files made in the loop, so they are removed
            // together with the alpha captures.
            this.DeleteFiles(alpha_prefix + "*.png*");
            this.DeleteFiles(imageTempDir + "tmpgif*.png");
        }
    }
}
