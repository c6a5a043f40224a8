/*
 * Runs a license activation dialog whose tab control picks one of four modes: index 0 MLS, 1 FLS,
 * 2 trial and 3 proxy settings. Every edit, checkbox toggle or tab switch goes through
 * check_TextChanged, which copies fields into certification.uii, sets button visibility and
 * enabled state, and writes a status line to textLog. The certification button dispatches by tab
 * to an activation routine, which validates input with SetUserInputInformation and sends a command
 * through the shared Whale instance. On success it sets Whale.s_nimonimo and closes the form with
 * DialogResult.OK. Saved values are loaded into the controls while enable_check_TextChanged_ is
 * false, and closing the form copies them back and calls uii.SaveRegistry.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web;
using System.Web.Script.Serialization;
using System.Diagnostics;


namespace Fenvarex.Ocean
{
    public class FormWasabi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Caption for the message box shown after a successful MLS activation.
        /// </summary>
        private const string TITLE = "BISHAMON Personal v1.8 ";
        private const string URL_FENVAREX = "http://www.vendor.example/";
        private const string URL_STORE = "https://store.vendor.example/";
        private const string URL_BLANK = "about:blank";
        private const string URL_LOGIN_MEMBER = "http://www.vendor.example/member/member.php";
        private const string URL_LOGIN_STORE = @"https://store.vendor.example/index.php/customer/account/login/";
        private const string URL_FENVAREX_NEWS_JA = "http://www.vendor.example/news/top.html";
        private const string STR_LANGUAGE_JA = "ja";
        private const string STR_LANGUAGE_EN = "en";
        /// <summary>
        /// Starts as Japanese; the constructor overwrites it before passing it to
        /// certification.Initialize.
        /// </summary>
        private LanguageType languageType = LanguageType.JAPANESE_ID;
        /// <summary>
        /// False while the constructor and SetUserInputCntrol fill controls, so the TextChanged,
        /// CheckedChanged and SelectedIndexChanged events those writes raise return early in
        /// check_TextChanged. It becomes true only at the end of SetUserInputCntrol.
        /// </summary>
        private bool enable_check_TextChanged_ = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox BISHAMON_logo;
        private System.Windows.Forms.Button button_open_store;
        private System.Windows.Forms.Button button_certification;
        private System.Windows.Forms.WebBrowser WebBrowser;
        private System.Windows.Forms.Label label_information;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Fenvarex.Ocean.PasswordTextBox textBoxMLSPassword;
        private System.Windows.Forms.TextBox textBoxSerialID;
        private System.Windows.Forms.RichTextBox textLog;
        private System.Windows.Forms.Button buttonRegulation;
        private System.Windows.Forms.Button buttonDeactivate;
        private System.Windows.Forms.Button buttonStore;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMLS;
        private System.Windows.Forms.TabPage tabPageFLS;
        private System.Windows.Forms.TabPage tabPageProxy;
        private System.Windows.Forms.TextBox textBoxMLSMailAddress;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFLSIPAddress;
        private System.Windows.Forms.TextBox textBoxFLSPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Fenvarex.Ocean.PasswordTextBox textBoxProxyPasswd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxProxyUser;
        public System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxProxyAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxUseProxyAuth;
        public System.Windows.Forms.CheckBox checkBoxUseProxy;
        private System.Windows.Forms.TextBox textBoxProxyPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPageTrial;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxTrialMailAddress;
        private Fenvarex.Ocean.PasswordTextBox textBoxTrialPassword;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxTrialSerial;
        private System.Windows.Forms.Label labelTrialSerial;
        private System.Windows.Forms.CheckBox checkBoxUseTrialSerial;

        /// <summary>
        /// One Whale instance is shared by every method here, and its uii member is the single
        /// place the form reads saved input from and writes edited input to.
        /// </summary>
        private Whale certification = new Whale();

        /// <summary>
        /// Returns the same instance rather than a copy, so a caller sees whatever state the dialog
        /// left in it after closing.
        /// </summary>
        public Whale GetWhale()
        {
            return certification;
        }

        public FormWasabi()
        {
            // Language check
            string lng = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            // IndexOf below zero means the two-letter name does not contain "ja". Any other
            // language, for example "de", switches the UI culture to the first culture named "en".
            if (lng.IndexOf(STR_LANGUAGE_JA, StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                // International Version
                SetLanguage(STR_LANGUAGE_EN);
                languageType = LanguageType.ENGLISH_ID;
            }
            else
            {
                // Japanese Version
                languageType = LanguageType.JAPANESE_ID;
            }

            // Must run after SetLanguage, because ComponentResourceManager.ApplyResources reads
            // the thread's CurrentUICulture when it loads localized texts and layout.
            InitializeComponent();
            // Always loads the same news page, whichever language was chosen above.
            WebBrowser.Url = new System.Uri(URL_FENVAREX_NEWS_JA);

            // Needs textLog, which exists only after InitializeComponent, and must come before
            // SetUserInputCntrol, which reads certification.uii.
            certification.Initialize(languageType, this.textLog);

            SetUserInputCntrol();
            this.Refresh();
        }

        private void SetUserInputCntrol()
        {
            // Turns the change handler off so the control writes below don't run validation on
            // half-filled fields.
            enable_check_TextChanged_ = false;

            // Tab Control
            if (certification.uii.use_fs == true)
            {
                // use_fs is tested first, so if both use_fs and is_trial are set, the FLS tab
                // (index 1) wins over the trial tab (index 2).
                tabControl1.SelectedIndex = 1;
            }
            else if (certification.uii.is_trial == true)
            {
                tabControl1.SelectedIndex = 2;
            }
            else
            {
                tabControl1.SelectedIndex = 0;
            }

            // MLS
            textBoxMLSMailAddress.Text = certification.uii.user_id;
            textBoxMLSPassword.Text = certification.uii.user_password;
            textBoxSerialID.Text = certification.uii.serial_id_show();

            // Trial
            textBoxTrialMailAddress.Text = certification.uii.trial_user_id;
            textBoxTrialPassword.Text = certification.uii.trial_user_password;
            checkBoxUseTrialSerial.Checked = certification.uii.use_trial_serial;
            textBoxTrialSerial.Text = certification.uii.trial_serial_id_show();

            // FLS
            textBoxFLSIPAddress.Text = certification.uii.fs_ip_address;
            textBoxFLSPort.Text = certification.uii.fs_port;

            // Proxy
            checkBoxUseProxy.Checked = certification.uii.use_proxy;
            textBoxProxyAddress.Text = certification.uii.proxy_address;
            textBoxProxyPort.Text = certification.uii.proxy_port;

            // ProxyAuth
            checkBoxUseProxyAuth.Checked = certification.uii.use_proxy_auth;
            textBoxProxyUser.Text = certification.uii.proxy_user;
            textBoxProxyPasswd.Text = certification.uii.proxy_passwd;


            // Re-enables the change handler only after every control holds its saved value.
            enable_check_TextChanged_ = true;
            
            // One explicit call refreshes buttons, flags and the log for the restored tab; the
            // handler ignores sender and e, so nulls are accepted.
            check_TextChanged(null, null);
        }

        private void SetMLSUserInputInformation()
        {
            // Passes true as the last argument only when the trial tab (index 2) is selected.
            bool fs = (tabControl1.SelectedIndex == 2);
            string user_id = textBoxMLSMailAddress.Text;
            string user_password = textBoxMLSPassword.Text;
            string serial = textBoxSerialID.Text;

            certification.uii.SetUserInformation(user_id, user_password, serial, fs);
        }
        private void SetTrialUserInputInformation()
        {
            // Uses the same tab-index test as the MLS setter, so both setters get the same last
            // argument.
            bool fs = (tabControl1.SelectedIndex == 2);
            string user_id = textBoxTrialMailAddress.Text;
            string user_password = textBoxTrialPassword.Text;
            bool use_trail_serial = checkBoxUseTrialSerial.Checked;
            string trial_serial = textBoxTrialSerial.Text;
            certification.uii.SetTrialUserInformation(user_id, user_password, use_trail_serial, trial_serial, fs);
        }

        private void SetFLSUserInputInformation()
        {
            // use_fs is true only while the FLS tab (index 1) is selected.
            bool use_fs = (tabControl1.SelectedIndex == 1);
            string fs_ip_address = textBoxFLSIPAddress.Text;
            string fs_port = textBoxFLSPort.Text;
            certification.uii.SetFloatingServerInfo(use_fs, fs_ip_address, fs_port);
        }

        private void SetProxyUserInputInformation()
        {
            bool use_proxy = checkBoxUseProxy.Checked;
            string proxy_address = textBoxProxyAddress.Text;
            string proxy_port = textBoxProxyPort.Text;
            bool use_proxy_auth = checkBoxUseProxyAuth.Checked;
            string proxy_user = textBoxProxyUser.Text;
            string proxy_passwd = textBoxProxyPasswd.Text;
            certification.uii.SetProxyInfo(use_proxy, proxy_address, proxy_port, use_proxy_auth, proxy_user, proxy_passwd);
        }

        /// <summary>
        /// Copies all four field groups into uii whatever tab is selected, then validates. Returns
        /// false after appending a message to textLog if proxy authentication is on with an empty
        /// user or password. It also returns false when use_fs is set and the address or port is
        /// empty. For example, with use_fs true, address "" and port "", both messages are appended
        /// and it returns false.
        /// </summary>
        private bool SetUserInputInformation()
        {
            SetMLSUserInputInformation();
            SetTrialUserInputInformation();
            SetFLSUserInputInformation();
            SetProxyUserInputInformation();

            UserInputInfo uii = certification.uii;

            // Returns before the FLS check, so when the proxy check fails no FLS message is
            // written.
            if (uii.use_proxy == true && uii.use_proxy_auth == true)
            {
                if (uii.proxy_user.Length <= 0 || uii.proxy_passwd.Length <= 0)
                {
                    string errStr2 = "Proxy認証のユーザ名またはパスワードが入力されていません\n";
                    textLog.Text += errStr2;
                    this.Refresh();
                    return (false);
                }
            }

            if (uii.use_fs == true)
            {
                bool ok = true;
                if (uii.fs_ip_address.Length <= 0) { textLog.AppendText("IPアドレスを入力して下さい\n"); ok = false; }
                if (uii.fs_port.Length <= 0) { textLog.AppendText("ポート番号を入力して下さい\n"); ok = false; }

                if (!ok) { return (false); }
            }

            // OK
            return (true);
        }

        private void WebBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            string styleSheet = WebBrowser.Document.Body.Style;

            string fontSizeStyleSheetStr = "font-size:14px";
            // Replaces the whole inline style of the page body with a 14px font size, discarding
            // any inline style the page set.
            WebBrowser.Document.Body.Style = fontSizeStyleSheetStr;
        }

        /// <summary>
        /// Scans all cultures and sets the current thread's UI culture to the first whose
        /// two-letter name equals lang exactly. If none matches, the culture stays unchanged.
        /// </summary>
        private void SetLanguage(string lang)
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            // 指定されたカルチャ情報で現在のカルチャを置き換える
            foreach (CultureInfo ci in cultures)
            {
                if (ci.TwoLetterISOLanguageName == lang)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                    return;
                }
            }
        }

        private void buttonCertification(object sender, System.EventArgs e)
        {
            // Dispatch follows tab order; the proxy tab (index 3) and any other index do nothing.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    AuthenticationViaMLS();
                    break;
                case 1:
                    AuthenticationViaFLS();
                    break;
                case 2:
                    AuthenticationTrial();
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// If CheckOfflineTerm already passes, it closes at once without contacting the server.
        /// Otherwise it validates, sends ACTIVATION, and closes only if the re-run CheckOfflineTerm
        /// passes. Any failure leaves the form open with messages in textLog.
        /// </summary>
        private void AuthenticationViaMLS()
        {
            if (certification.CheckOfflineTerm())
            {
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = false;
                this.Close();
                return;
            }

            bool isSetUserDataComplete = SetUserInputInformation();
            if (isSetUserDataComplete == false)
            {
                return;
            }

            // Assigning Text replaces earlier log content, and Refresh repaints before the
            // blocking call that follows.
            textLog.Text = Strings.MSG_CONNECTION_NOW + Environment.NewLine;
            this.Refresh();

            isSetUserDataComplete = certification.SendCommandToMLS(OperationType.ACTIVATION);
            if (isSetUserDataComplete == false)
            {
                return;
            }

            bool hasValidLicense = certification.CheckOfflineTerm();
            this.Refresh();

            if (hasValidLicense)
            {
                // Shows the expiration label followed by certification.Tako on the next line
                // before closing.
                MessageBox.Show(this, Strings.EXPIRATION_DATE + "\n" + certification.Tako, TITLE, MessageBoxButtons.OK);
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = false;
                this.Close();
            }
        }

        /// <summary>
        /// Unlike the MLS path there is no CheckOfflineTerm check here. It closes as soon as
        /// SendCommandToFLS reports success.
        /// </summary>
        private void AuthenticationViaFLS()
        {
            bool isSetUserDataComplete = SetUserInputInformation();
            if (isSetUserDataComplete == false)
            {
                return;
            }

            textLog.Text = Strings.MSG_CONNECTION_NOW + Environment.NewLine;
            this.Refresh();

            isSetUserDataComplete = certification.SendCommandToFLS(OperationType.ACTIVATION);
            if (isSetUserDataComplete == false)
            {
                return;
            }

            this.Refresh();

            // Blocks the UI thread for 1000 ms before closing.
            System.Threading.Thread.Sleep(1000);

            this.DialogResult = DialogResult.OK;
            Whale.s_nimonimo = false;
            this.Close();
        }

        /// <summary>
        /// Public; it validates and sends DEACTIVATION through the FLS path and leaves the form
        /// open whatever the result.
        /// </summary>
        public void DeAuthenticationViaFLS()
        {
            bool isSetUserDataComplete = SetUserInputInformation();
            if (isSetUserDataComplete == false)
            {
                return;
            }

            isSetUserDataComplete = certification.SendCommandToFLS(OperationType.DEACTIVATION);
        }

        /// <summary>
        /// Mirrors AuthenticationViaMLS but sets Whale.s_nimonimo to true. After a successful send
        /// it closes whatever the second CheckOfflineTerm returns.
        /// </summary>
        private void AuthenticationTrial()
        {
            if (certification.CheckOfflineTerm())
            {
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = true;
                this.Close();
                return;
            }

            bool isSetUserDataComplete = SetUserInputInformation();
            if (isSetUserDataComplete == false)
            {
                return;
            }

            textLog.Text = Strings.MSG_CONNECTION_NOW + Environment.NewLine;
            this.Refresh();

            isSetUserDataComplete = certification.SendCommandToMLS(OperationType.ACTIVATION);
            if (isSetUserDataComplete == false)
            {
                return;
            }

            bool hasValidLicense = certification.CheckOfflineTerm();
            this.Refresh();

            this.DialogResult = DialogResult.OK;
            Whale.s_nimonimo = true;
            this.Close();
        }

        private void buttonDeactivate_Click(object sender, EventArgs e)
        {
            // Unlike the activation paths, the connecting message is written before validation,
            // and validation messages are appended after it.
            textLog.Text = Strings.MSG_CONNECTION_NOW + Environment.NewLine;
            this.Refresh();

            bool isSetUserDataComplete = SetUserInputInformation();
            if (isSetUserDataComplete == false)
            {
                return;
            }

            isSetUserDataComplete = certification.SendCommandToMLS(OperationType.DEACTIVATION);
            if (isSetUserDataComplete == false)
            {
                return;
            }

            // After a successful deactivation it calls CreateCurrentUserInformation, then reruns
            // check_TextChanged so button states and the log reflect the new state.
            certification.CreateCurrentUserInformation();
            check_TextChanged(null, null);
            return;
        }

        private void ButtonVisiblityControl()
        {
            // Visibility by tab: MLS shows all five buttons, FLS hides deactivate and store login,
            // trial hides only deactivate, and the proxy tab hides all five.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = true;
                    button_open_store.Visible = true;
                    buttonStore.Visible = true;
                    buttonRegulation.Visible = true;
                    break;
                case 1:
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = false;
                    button_open_store.Visible = false;
                    buttonStore.Visible = true;
                    buttonRegulation.Visible = true;
                    break;
                case 2:
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = false;
                    button_open_store.Visible = true;
                    buttonStore.Visible = true;
                    buttonRegulation.Visible = true;
                    break;
                case 3:
                    button_certification.Visible = false;
                    buttonDeactivate.Visible = false;
                    button_open_store.Visible = false;
                    buttonStore.Visible = false;
                    buttonRegulation.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared handler for the MLS and trial text boxes, the checkboxes and the tab switch. It
        /// clears the log, sets button visibility, then updates uii mode flags and control enabled
        /// state for the selected tab.
        /// </summary>
        private void check_TextChanged(object sender, EventArgs e)
        {
            if (enable_check_TextChanged_ == false)
            {
                return;
            }

            textLog.Text = "";
            ButtonVisiblityControl();

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // These flag writes happen on a tab switch alone, so the tab chosen here is
                    // what SetUserInputCntrol restores after FormClosed saves.
                    certification.uii.use_fs = false; // MLS
                    certification.uii.is_trial = false; // MLS
                    check_MLSTextChanged();
                    break;

                case 1:
                    certification.uii.use_fs = true; // FLS
                    certification.uii.is_trial = false; // MLS
                    // The FLS tab always enables the certification button; address and port are
                    // checked only when the button is pressed.
                    button_certification.Enable();
                    button_certification.Text = Strings.ACTIVATION;
                    textBoxFLSIPAddress.Enable();
                    textBoxFLSPort.Enable();
                    textLog.Text = "";

                    break;
                case 2:
                    certification.uii.use_fs = false; // MLS
                    certification.uii.is_trial = true; // Trial
                    button_certification.Enable();
                    button_certification.Text = Strings.STR_Trial;
                    // The trial serial row shows only while its checkbox is ticked, and toggling
                    // that checkbox re-enters this handler.
                    if (checkBoxUseTrialSerial.Checked)
                    {
                        labelTrialSerial.Visible = true;
                        textBoxTrialSerial.Visible = true;
                    }
                    else
                    {
                        labelTrialSerial.Visible = false;
                        textBoxTrialSerial.Visible = false;
                    }
                    // Pushes the trial fields into uii and calls ValidateUserInformation on every
                    // trial edit.
                    SetTrialUserInputInformation();
                    certification.ValidateUserInformation();
                    break;

                case 3:
                    button_certification.Text = Strings.ACTIVATION;
                    // On the proxy tab both action buttons are disabled, although they are already
                    // hidden by ButtonVisiblityControl.
                    button_certification.Disable();
                    buttonDeactivate.Disable();
                    checkBoxUseProxy.Enabled = true;
                    if (checkBoxUseProxy.Checked)
                    {
                        textBoxProxyAddress.Enable();
                        textBoxProxyPort.Enable();
                        checkBoxUseProxyAuth.Enabled = true;
                        // The user and password boxes are enabled only when both proxy checkboxes
                        // are ticked. Clearing the outer box disables everything under it.
                        if (checkBoxUseProxyAuth.Checked)
                        {
                            textBoxProxyUser.Enable();
                            textBoxProxyPasswd.Enable();
                        }
                        else
                        {
                            textBoxProxyUser.Disable();
                            textBoxProxyPasswd.Disable();
                        }
                    }
                    else
                    {
                        textBoxProxyAddress.Disable();
                        textBoxProxyPort.Disable();
                        checkBoxUseProxyAuth.Enabled = false;
                        textBoxProxyUser.Disable();
                        textBoxProxyPasswd.Disable();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Enables both buttons when CheckOfflineTerm passes or when mail, password and serial are
        /// non-empty and CheckSerialID accepts the serial. Otherwise it disables them.
        /// </summary>
        private void check_MLSTextChanged()
        {
            bool isSetUserDataCompelete = false;

            this.SetMLSUserInputInformation();
            this.certification.ValidateUserInformation();

            // A passing term check changes the button text to the launch string and marks the
            // three boxes Authenticated, so pressing the button closes the form through the early
            // branch of AuthenticationViaMLS.
            if (certification.CheckOfflineTerm())
            {
                textBoxMLSMailAddress.Authenticated();
                textBoxMLSPassword.Authenticated();
                textBoxSerialID.Authenticated();
                this.button_certification.Text = Strings.STR_Launch; //"起動"
                isSetUserDataCompelete = true;
                textLog.Text = Strings.TOOL_VALID;
            }
            else
            {
                textBoxMLSMailAddress.Enable();
                textBoxMLSPassword.Enable();
                textBoxSerialID.Enable();
                this.button_certification.Text = Strings.STR_ActivateLicense; // "ライセンスアクティベート"
                textLog.Text = Strings.PLEASE_ACTIVATION;
            }

            if (String.IsNullOrEmpty(textBoxMLSMailAddress.Text) == false &&
                String.IsNullOrEmpty(textBoxMLSPassword.Text) == false &&
                String.IsNullOrEmpty(textBoxSerialID.Text) == false &&
                certification.CheckSerialID(textBoxSerialID.Text.Replace(@"-", "")))
            {
                isSetUserDataCompelete = true;
            }

            if (isSetUserDataCompelete)
            {
                button_certification.Enable();
                buttonDeactivate.Enable();
            }
            else
            {
                button_certification.Disable();
                buttonDeactivate.Disable();
            }

            return;
        }

        private void labelRegulation_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal FormMaguro when ShowDialog returns.
            using (FormMaguro form = new FormMaguro())
            {
                form.ShowDialog();
            }
        }
        private void buttonOpenStore(object sender, System.EventArgs e)
        {
            // Opens the store login address through the shell, then clears TopMost so this form no
            // longer stays above other windows.
            System.Diagnostics.Process.Start(URL_LOGIN_STORE);
            this.TopMost = false;
        }

        private void buttonStore_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(URL_STORE);
            this.TopMost = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Application.Restart ends the application and starts a new instance.
            Application.Restart();
        }

        private void FormWasabi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The return value is ignored, so fields are copied into uii and saved even when
            // validation fails. Any validation messages still go to textLog.
            SetUserInputInformation();
            certification.uii.SaveRegistry();
        }

        #region IntializationCode

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer, and
            // only if the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容
        /// をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWasabi));
            this.button_open_store = new System.Windows.Forms.Button();
            this.button_certification = new System.Windows.Forms.Button();
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.label_information = new System.Windows.Forms.Label();
            this.textBoxMLSPassword = new Fenvarex.Ocean.PasswordTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSerialID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.BISHAMON_logo = new System.Windows.Forms.PictureBox();
            this.textLog = new System.Windows.Forms.RichTextBox();
            this.buttonRegulation = new System.Windows.Forms.Button();
            this.buttonDeactivate = new System.Windows.Forms.Button();
            this.buttonStore = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMLS = new System.Windows.Forms.TabPage();
            this.textBoxMLSMailAddress = new System.Windows.Forms.TextBox();
            this.tabPageFLS = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFLSIPAddress = new System.Windows.Forms.TextBox();
            this.textBoxFLSPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageTrial = new System.Windows.Forms.TabPage();
            this.checkBoxUseTrialSerial = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxTrialMailAddress = new System.Windows.Forms.TextBox();
            this.textBoxTrialPassword = new Fenvarex.Ocean.PasswordTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxTrialSerial = new System.Windows.Forms.TextBox();
            this.labelTrialSerial = new System.Windows.Forms.Label();
            this.tabPageProxy = new System.Windows.Forms.TabPage();
            this.textBoxProxyPort = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxProxyPasswd = new Fenvarex.Ocean.PasswordTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxProxyUser = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxProxyAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxUseProxyAuth = new System.Windows.Forms.CheckBox();
            this.checkBoxUseProxy = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageMLS.SuspendLayout();
            this.tabPageFLS.SuspendLayout();
            this.tabPageTrial.SuspendLayout();
            this.tabPageProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_open_store
            // 
            this.button_open_store.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_open_store, "button_open_store");
            this.button_open_store.Name = "button_open_store";
            this.button_open_store.UseVisualStyleBackColor = false;
            this.button_open_store.Click += new System.EventHandler(this.buttonOpenStore);
            // 
            // button_certification
            // 
            this.button_certification.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button_certification, "button_certification");
            this.button_certification.ForeColor = System.Drawing.Color.Black;
            this.button_certification.Name = "button_certification";
            this.button_certification.UseVisualStyleBackColor = false;
            this.button_certification.Click += new System.EventHandler(this.buttonCertification);
            // 
            // WebBrowser
            // 
            resources.ApplyResources(this.WebBrowser, "WebBrowser");
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.TabStop = false;
            this.WebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            // 
            // label_information
            // 
            this.label_information.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label_information, "label_information");
            this.label_information.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_information.Name = "label_information";
            // 
            // textBoxMLSPassword
            // 
            this.textBoxMLSPassword.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxMLSPassword, "textBoxMLSPassword");
            this.textBoxMLSPassword.Name = "textBoxMLSPassword";
            this.textBoxMLSPassword.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxSerialID
            // 
            this.textBoxSerialID.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxSerialID, "textBoxSerialID");
            this.textBoxSerialID.Name = "textBoxSerialID";
            this.textBoxSerialID.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // BISHAMON_logo
            // 
            this.BISHAMON_logo.Image = global::Fenvarex.Ocean.Properties.Resources.bm_backimage;
            resources.ApplyResources(this.BISHAMON_logo, "BISHAMON_logo");
            this.BISHAMON_logo.Name = "BISHAMON_logo";
            this.BISHAMON_logo.TabStop = false;
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textLog, "textLog");
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.TabStop = false;
            // 
            // buttonRegulation
            // 
            this.buttonRegulation.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonRegulation, "buttonRegulation");
            this.buttonRegulation.Name = "buttonRegulation";
            this.buttonRegulation.UseVisualStyleBackColor = false;
            this.buttonRegulation.Click += new System.EventHandler(this.labelRegulation_Click);
            // 
            // buttonDeactivate
            // 
            this.buttonDeactivate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonDeactivate, "buttonDeactivate");
            this.buttonDeactivate.Name = "buttonDeactivate";
            this.buttonDeactivate.UseVisualStyleBackColor = false;
            this.buttonDeactivate.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // buttonStore
            // 
            this.buttonStore.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.buttonStore, "buttonStore");
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.UseVisualStyleBackColor = false;
            this.buttonStore.Click += new System.EventHandler(this.buttonStore_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageMLS);
            this.tabControl1.Controls.Add(this.tabPageFLS);
            this.tabControl1.Controls.Add(this.tabPageTrial);
            this.tabControl1.Controls.Add(this.tabPageProxy);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // tabPageMLS
            // 
            this.tabPageMLS.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMLS.Controls.Add(this.label4);
            this.tabPageMLS.Controls.Add(this.textBoxMLSMailAddress);
            this.tabPageMLS.Controls.Add(this.textBoxMLSPassword);
            this.tabPageMLS.Controls.Add(this.label1);
            this.tabPageMLS.Controls.Add(this.label2);
            this.tabPageMLS.Controls.Add(this.textBoxSerialID);
            this.tabPageMLS.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPageMLS, "tabPageMLS");
            this.tabPageMLS.Name = "tabPageMLS";
            // 
            // textBoxMLSMailAddress
            // 
            this.textBoxMLSMailAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxMLSMailAddress, "textBoxMLSMailAddress");
            this.textBoxMLSMailAddress.Name = "textBoxMLSMailAddress";
            this.textBoxMLSMailAddress.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // tabPageFLS
            // 
            this.tabPageFLS.Controls.Add(this.label5);
            this.tabPageFLS.Controls.Add(this.textBoxFLSIPAddress);
            this.tabPageFLS.Controls.Add(this.textBoxFLSPort);
            this.tabPageFLS.Controls.Add(this.label6);
            this.tabPageFLS.Controls.Add(this.label7);
            resources.ApplyResources(this.tabPageFLS, "tabPageFLS");
            this.tabPageFLS.Name = "tabPageFLS";
            this.tabPageFLS.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // textBoxFLSIPAddress
            // 
            this.textBoxFLSIPAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxFLSIPAddress, "textBoxFLSIPAddress");
            this.textBoxFLSIPAddress.Name = "textBoxFLSIPAddress";
            // 
            // textBoxFLSPort
            // 
            this.textBoxFLSPort.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxFLSPort, "textBoxFLSPort");
            this.textBoxFLSPort.Name = "textBoxFLSPort";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabPageTrial
            // 
            this.tabPageTrial.Controls.Add(this.checkBoxUseTrialSerial);
            this.tabPageTrial.Controls.Add(this.label13);
            this.tabPageTrial.Controls.Add(this.textBoxTrialMailAddress);
            this.tabPageTrial.Controls.Add(this.textBoxTrialPassword);
            this.tabPageTrial.Controls.Add(this.label14);
            this.tabPageTrial.Controls.Add(this.label15);
            this.tabPageTrial.Controls.Add(this.textBoxTrialSerial);
            this.tabPageTrial.Controls.Add(this.labelTrialSerial);
            resources.ApplyResources(this.tabPageTrial, "tabPageTrial");
            this.tabPageTrial.Name = "tabPageTrial";
            this.tabPageTrial.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseTrialSerial
            // 
            resources.ApplyResources(this.checkBoxUseTrialSerial, "checkBoxUseTrialSerial");
            this.checkBoxUseTrialSerial.Name = "checkBoxUseTrialSerial";
            this.checkBoxUseTrialSerial.UseVisualStyleBackColor = true;
            this.checkBoxUseTrialSerial.CheckedChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // textBoxTrialMailAddress
            // 
            this.textBoxTrialMailAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxTrialMailAddress, "textBoxTrialMailAddress");
            this.textBoxTrialMailAddress.Name = "textBoxTrialMailAddress";
            this.textBoxTrialMailAddress.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // textBoxTrialPassword
            // 
            this.textBoxTrialPassword.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxTrialPassword, "textBoxTrialPassword");
            this.textBoxTrialPassword.Name = "textBoxTrialPassword";
            this.textBoxTrialPassword.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.Control;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.SystemColors.Control;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // textBoxTrialSerial
            // 
            this.textBoxTrialSerial.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxTrialSerial, "textBoxTrialSerial");
            this.textBoxTrialSerial.Name = "textBoxTrialSerial";
            this.textBoxTrialSerial.TextChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // labelTrialSerial
            // 
            this.labelTrialSerial.BackColor = System.Drawing.SystemColors.Control;
            this.labelTrialSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelTrialSerial, "labelTrialSerial");
            this.labelTrialSerial.Name = "labelTrialSerial";
            // 
            // tabPageProxy
            // 
            this.tabPageProxy.Controls.Add(this.textBoxProxyPort);
            this.tabPageProxy.Controls.Add(this.label12);
            this.tabPageProxy.Controls.Add(this.label8);
            this.tabPageProxy.Controls.Add(this.textBoxProxyPasswd);
            this.tabPageProxy.Controls.Add(this.label11);
            this.tabPageProxy.Controls.Add(this.textBoxProxyUser);
            this.tabPageProxy.Controls.Add(this.label10);
            this.tabPageProxy.Controls.Add(this.textBoxProxyAddress);
            this.tabPageProxy.Controls.Add(this.label9);
            this.tabPageProxy.Controls.Add(this.checkBoxUseProxyAuth);
            this.tabPageProxy.Controls.Add(this.checkBoxUseProxy);
            resources.ApplyResources(this.tabPageProxy, "tabPageProxy");
            this.tabPageProxy.Name = "tabPageProxy";
            this.tabPageProxy.UseVisualStyleBackColor = true;
            // 
            // textBoxProxyPort
            // 
            resources.ApplyResources(this.textBoxProxyPort, "textBoxProxyPort");
            this.textBoxProxyPort.Name = "textBoxProxyPort";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxProxyPasswd
            // 
            resources.ApplyResources(this.textBoxProxyPasswd, "textBoxProxyPasswd");
            this.textBoxProxyPasswd.Name = "textBoxProxyPasswd";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxProxyUser
            // 
            resources.ApplyResources(this.textBoxProxyUser, "textBoxProxyUser");
            this.textBoxProxyUser.Name = "textBoxProxyUser";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBoxProxyAddress
            // 
            resources.ApplyResources(this.textBoxProxyAddress, "textBoxProxyAddress");
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxUseProxyAuth
            // 
            resources.ApplyResources(this.checkBoxUseProxyAuth, "checkBoxUseProxyAuth");
            this.checkBoxUseProxyAuth.Name = "checkBoxUseProxyAuth";
            this.checkBoxUseProxyAuth.UseVisualStyleBackColor = true;
            this.checkBoxUseProxyAuth.CheckedChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // checkBoxUseProxy
            // 
            resources.ApplyResources(this.checkBoxUseProxy, "checkBoxUseProxy");
            this.checkBoxUseProxy.Name = "checkBoxUseProxy";
            this.checkBoxUseProxy.UseVisualStyleBackColor = true;
            this.checkBoxUseProxy.CheckedChanged += new System.EventHandler(this.check_TextChanged);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FormWasabi
            // 
            this.AcceptButton = this.button_certification;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonStore);
            this.Controls.Add(this.buttonDeactivate);
            this.Controls.Add(this.buttonRegulation);
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.label_information);
            this.Controls.Add(this.WebBrowser);
            this.Controls.Add(this.button_certification);
            this.Controls.Add(this.button_open_store);
            this.Controls.Add(this.BISHAMON_logo);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWasabi";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormWasabi_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.BISHAMON_logo)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageMLS.ResumeLayout(false);
            this.tabPageMLS.PerformLayout();
            this.tabPageFLS.ResumeLayout(false);
            this.tabPageFLS.PerformLayout();
            this.tabPageTrial.ResumeLayout(false);
            this.tabPageTrial.PerformLayout();
            this.tabPageProxy.ResumeLayout(false);
            this.tabPageProxy.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
