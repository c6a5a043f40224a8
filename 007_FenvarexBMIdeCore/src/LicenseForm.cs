/*
 * Fills a licence dialog. The constructor builds the controls, replaces the logo image and reads
 * the client from ApplicationManager.Instance.whale. When there is no client it writes placeholder
 * text and returns early. Otherwise it sends textLog to the client, then sends a COMPARISON
 * command on the FLS path or the MLS path, depending on uii.use_fs. It fills the user and serial
 * labels from the returned Information or from uii fields, and the term label from whale.Tako. The
 * click handlers open external pages, close the form or show FormMaguro as a modal dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Fenvarex.Ocean;
using System.Threading;

namespace Fenvarex.BM.IdeCore
{
    public partial class LicenseForm : DockingFormBase
    {
        const string URL_FENVAREX = "http://www.vendor-site.example/";        
        const string URL_STORE = "https://store.vendor-site.example/";

        const string STR_LANGUAGE_JA = "ja";
        const string STR_LANGUAGE_EN = "en";

        public int bishamon_version = 0;

        public LicenseForm()
        {
            String language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            int jj = language.IndexOf(STR_LANGUAGE_JA, StringComparison.CurrentCultureIgnoreCase);

            InitializeComponent();

            bishamon_version = 2;

            // Must come after InitializeComponent, which first sets the resource image this line
            // replaces.
            BISHAMON_logo.Image = Properties.Resources.aboutscreen_personal;

            Whale whale = ApplicationManager.Instance.whale;

            // No licence client has run (the licence check did not pass): the dialog says so.
            if (whale == null)
            {
                this.labelUserID.Text = "No licence information";
                this.labelSerialID.Text = this.labelLicenseTerm.Text = "N/A";
                return;
            }

            this.textLog.Text = "";
            // Hands textLog to the client before any command below is sent.
            whale.SetLog(this.textLog);

            if (whale.uii.use_fs)
            {
                whale.SendCommandToFLS(OperationType.COMPARISON);
                Information info = whale.Information;

                // Only a 25-character serial is shown, as three masked groups followed by the
                // characters from index 20 (the last five); any other length shows N/A.
                string serial_id_ = info.serial_id_;

                this.labelUserID.Text = "Floating Lisence Client";

                //シリアルナンバー
                if (serial_id_.Length == 25)
                    serial_id_ = "XXXXX-XXXXX-XXXXX-" + serial_id_.Substring(20);
                else
                    serial_id_ = "N/A";

                this.labelSerialID.Text = serial_id_;
            }
            else
            {
                whale.SendCommandToMLS(OperationType.COMPARISON);

                if (whale.uii.is_trial)
                {
                    //ユーザー名
                    this.labelUserID.Text = whale.uii.trial_user_id;

                    // A trial serial is shown only when use_trial_serial is set and uii.serial_id
                    // is non-empty.
                    if (whale.uii.use_trial_serial && !string.IsNullOrEmpty(whale.uii.serial_id))
                        this.labelSerialID.Text = "Trial Ver. : " + whale.uii.trial_serial_id_show();
                    else
                        this.labelSerialID.Text = "Trial Ver. : NO SERIAL N0.";
                }
                else
                {
                    //ユーザー名
                    this.labelUserID.Text = whale.uii.user_id;

                    //シリアルナンバー
                    this.labelSerialID.Text = whale.uii.serial_id_show();
                }
            }
            

            //残ライセンス日数
            this.labelLicenseTerm.Text = whale.Tako.ToString();

            // Redraws the form after all labels have been set.
            Refresh();
        }

        private void BISHAMON_logo_Click(Object sender, System.EventArgs e)
        {
            Process.Start(URL_FENVAREX);
            this.TopMost = false;
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonStore_Click(object sender, EventArgs e)
        {
            Process.Start(URL_STORE);
        }

        private void buttonRegulation_Click(object sender, EventArgs e)
        {
            // A form opened with ShowDialog is not disposed when it closes, so the using block
            // disposes it once the dialog returns.
            using (FormMaguro maguro = new FormMaguro())
            {
                maguro.ShowDialog();
            }
        }
    }
}
