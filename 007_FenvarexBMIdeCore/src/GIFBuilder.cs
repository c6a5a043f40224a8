namespace Fenvarex.BM.IdeCore
{
    using Fenvarex.Util;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Captures frames StartFrame..EndFrame to numbered PNGs in ApplicationSetting.ImageTempDir. It
    /// joins them with convert.exe from the entry assembly's folder, then deletes the PNGs.
    /// </summary>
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
                // Temp frames are named after the output file without its extension, e.g.
                // "anim.gif" gives temp dir + "anim" + digits + ".png". The output also drops its
                // extension so the suffixes can be appended later.
                string str = Path.ChangeExtension(Path.GetFileName(this.outFileName), null);
                string imageTempDir = ApplicationSetting.ImageTempDir;
                string input = imageTempDir + str;
                string output = Path.ChangeExtension(this.outFileName, null);
                // A SaveType outside these three writes nothing but still returns true.
                if ((Constant.SaveType)ApplicationManager.Instance.SaveType == Constant.SaveType.TARGET)
                {
                    // 0x100 is 256 colours, the largest GIF palette.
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
                success = true;
            }
            catch (Exception exception)
            {
                // Errors become a message box and a false result. Temp frames already written stay
                // on disk.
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
            // convert's -delay counts hundredths of a second, so 25 fps gives 100 / 25 = 4. An fps
            // of 0 gives Infinity.
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int num2 = 0;
            // Counts the decimal digits of EndFrame (120 gives 3). Every frame number is
            // zero-padded to that width, so the "*.png" wildcard sorts frames in order. An
            // EndFrame of 0 gives no digits, and every frame gets the same name.
            int endFrame = PlayManager.Instance.EndFrame;
            while (endFrame > 0)
            {
                endFrame /= 10;
                num2++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_GIF, PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
                // Lets the title change and pending messages run before the frame is drawn and
                // captured.
                Application.DoEvents();
                view.Draw();
                string str = input;
                string str2 = string.Empty;
                int num4 = i;
                // Builds the suffix right to left, one digit per pass, e.g. frame 7 at width 3
                // gives "007".
                for (int j = 0; j < num2; j++)
                {
                    string str3 = string.Format("{0,0:D1}", num4 % 10);
                    num4 /= 10;
                    str2 = str3 + str2;
                }
                string str4 = ".png";
                string filename = str + str2 + str4;
                this.SaveFrame(filename);
            }
            ApplicationManager.Instance.MainForm.Text = "Finalizing..";
            // Paths are quoted so spaces survive. The wildcard is passed through for convert to
            // expand.
            this.Execute(ApplicationManager.EntryAssemblyDir + @"\convert.exe", " -delay " + delay + " -colors " + colors + " \"" + input + "*.png\" \"" + output + ".gif\"");
            this.DeleteFiles(input + "*.png");
        }

        private void SaveGIF_CA(string input, string output, int colors)
        {
            // The "_c" and "_a" sequences become two GIFs, output + "_c.gif" and output +
            // "_a.gif".
            string str = input + "_c";
            string str2 = input + "_a";
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int num2 = 0;
            int endFrame = PlayManager.Instance.EndFrame;
            while (endFrame > 0)
            {
                endFrame /= 10;
                num2++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                ApplicationManager.Instance.MainForm.Text = string.Format(Constant.MSGFM_MAKING_GIF, PlayManager.Instance.CurrentFrame, PlayManager.Instance.EndFrame);
                Application.DoEvents();
                string str3 = string.Empty;
                int num4 = i;
                for (int j = 0; j < num2; j++)
                {
                    string str4 = string.Format("{0,0:D1}", num4 % 10);
                    num4 /= 10;
                    str3 = str4 + str3;
                }
                string str5 = ".png";
                view.Draw();
                string filename = str + str3 + str5;
                this.SaveFrame(filename);
                view.Draw();
                string str7 = str2 + str3 + str5;
                this.SaveFrame(str7);
            }
            ApplicationManager.Instance.MainForm.Text = "Finalizing..";
            view.Draw();
            string str8 = ApplicationManager.EntryAssemblyDir + @"\convert.exe";
            this.Execute(str8, " -delay " + delay + " -colors " + colors + " \"" + str + "*.png\" \"" + output + "_c.gif\"");
            this.Execute(str8, " -delay " + delay + " -colors " + colors + " \"" + str2 + "*.png\" \"" + output + "_a.gif\"");
            this.DeleteFiles(str + "*.png");
            this.DeleteFiles(str2 + "*.png");
        }

        /// <summary>
        /// Builds one GIF with transparency. Per frame, the "_a" PNG is re-encoded, then applied to
        /// the "_c" PNG with CopyOpacity into ImageTempDir + "tmpgif" + digits + ".png".
        /// </summary>
        private void SaveGIF_CompositeOpacity(string input, string output, int colors)
        {
            string command = ApplicationManager.EntryAssemblyDir + @"\convert.exe";
            string imageTempDir = ApplicationSetting.ImageTempDir;
            string str3 = input + "_c";
            string str4 = input + "_a";
            float delay = 100f / ((float) PlayManager.Instance.FramePerSecond);
            int num2 = 0;
            int endFrame = PlayManager.Instance.EndFrame;
            while (endFrame > 0)
            {
                endFrame /= 10;
                num2++;
            }
            for (int i = PlayManager.Instance.StartFrame; i <= PlayManager.Instance.EndFrame; i++)
            {
                PlayManager.Instance.CurrentFrame = i;
                Application.DoEvents();
                string str5 = "";
                int num4 = i;
                for (int j = 0; j < num2; j++)
                {
                    string str6 = string.Format("{0,0:D1}", num4 % 10);
                    num4 /= 10;
                    str5 = str6 + str5;
                }
                string str7 = ".png";
                view.Draw();
                string filename = str3 + str5 + str7;
                this.SaveFrame(filename);
                view.Draw();
                string str9 = str4 + str5 + str7;
                this.SaveFrame(str9);
                // The re-encoded alpha file keeps the ".png" name with "8" appended, e.g.
                // "x_a007.png8".
                string str10 = str4 + str5 + str7 + @"8";
                this.Execute(command, this.DoubleQuotation(str4 + str5 + str7) + " " + this.DoubleQuotation(str10));
                this.Execute(command, this.DoubleQuotation(str3 + str5 + str7) + " " + this.DoubleQuotation(str10) + " -compose CopyOpacity -composite " + this.DoubleQuotation(imageTempDir + @"tmpgif" + str5 + ".png"));
            }
            view.Draw();
            string str11 = imageTempDir + @"tmpgif*.png";
            // "-dispose background" clears each frame before the next one, so transparent areas do
            // not show the previous frame.
            this.Execute(command, " -dispose background -delay " + delay + " -colors " + colors + " \"" + str11 + "\" \"" + output + ".gif\"");
            this.DeleteFiles(str3 + "*.png");
            // The "*.png*" pattern also removes the ".png8" intermediates.
            this.DeleteFiles(str4 + "*.png*");
            this.DeleteFiles(imageTempDir + "tmpgif*.png");
        }
    }
}
