using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// バージョン情報設定フォームクラス
    /// </summary>
    internal partial class AboutForm : DockingFormBase
    {
        /// <summary>
        /// The static initializer runs the constructor, and so MakeInfo, when AboutForm is first
        /// touched, so ApplicationManager.Instance must already answer by then.
        /// </summary>
        private static AboutForm instance_ = new AboutForm();
        /// <summary>
        /// このフォームのインスタンスを取得する
        /// </summary>
        public static AboutForm Instance
        {
            get { return AboutForm.instance_; }
        }

        public AboutForm()
        {
            InitializeComponent();

            PictureBox.Image = global::Fenvarex.BM.IdeCore.Properties.Resources.aboutscreen_personal;
            // Sizes the picture box to the image set just above, which replaces the one the
            // designer assigned.
            PictureBox.Height = PictureBox.Image.Height;
            MakeInfo();
            AppDomain appDomain = AppDomain.CurrentDomain;
            // The handler rebuilds only while the form is visible; a hidden form picks up new
            // values through AboutForm_VisibleChanged when it is shown.
            appDomain.AssemblyLoad +=
                delegate(Object param0, AssemblyLoadEventArgs param1)
                {
                    if (this.Visible)
                    {
                        MakeInfo();
                    }
                };
        }

        private void MakeInfo()
        {
            string info = string.Empty;

            // Each line ends in \r\n because a multiline TextBox breaks lines only on that pair.
            info += @"BISHAMON  Ver. : 1.8.p08.17506 for Personal." + "\r\n";
            info += @"Bmsln     Ver. : 1.3.1" + "\r\n";
            info += @"               - " + "\r\n";

            info += @"IDE            : " + ApplicationManager.Instance.AssemblyVersion + "\r\n";
            info += @"               : " + ApplicationManager.Instance.AssemblyCopyright + "\r\n";
            info += @"               : http://www.vendor.example/" + "\r\n";

            info += @"OS             : " + Environment.OSVersion.ToString() + "\r\n";
            info += @".NET Framework : " + Environment.Version.ToString() + "\r\n";
            info += @"Culture        : " + CultureInfo.CurrentCulture.EnglishName
                + @" (" + CultureInfo.CurrentCulture.Name + @")" + "\r\n";

            // Appends four empty lines after the last entry.
            for (int i = 0; i < 4; i++)
            {
                info += "\r\n";
            }

            InfoTextBox.Text = info;
            // Puts the caret at the start with nothing selected, so newly set text does not show
            // up highlighted.
            InfoTextBox.Select(0, 0);
        }

        private void AboutForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                MakeInfo();
            }
        }

        private void CopyClipboardButton_Click(object sender, EventArgs e)
        {
            // Title and separator are joined with \n, while the body keeps the \r\n endings that
            // MakeInfo gave it.
            string clip_text = this.Text + "\n"
                + "--------------" + "\n"
                + InfoTextBox.Text;

            Clipboard.SetText(clip_text);
        }

    }
}
