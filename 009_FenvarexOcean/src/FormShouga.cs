/*
 * Runs a tabbed license activation dialog around a shared Whale instance. It fills the inputs from
 * the stored user information in certification.uii and keeps buttons and fields enabled to match
 * the selected tab and the entered values. On each action the control values are copied into uii,
 * validated, then sent through a Whale call that reports success as a bool. On success the dialog
 * sets DialogResult to OK, sets the static Whale.s_nimonimo flag and closes. On close the input is
 * copied back into uii and passed to SaveRegistry. The enable_check_TextChanged_ flag must be
 * false while controls are filled from code, since most inputs and the tab control send their
 * change events to check_TextChanged.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace Fenvarex.Ocean {
    public partial class FormShouga : Form {
        /// <summary>
        /// Used as the caption of the message box shown after a successful activation in
        /// AuthenticationViaMLS.
        /// </summary>
        private const String TITLE = "BISHAMON Personal v1.8 ";
        private const String URL_FENVAREX = "http://www.vendor.example/";
        private const String URL_STORE = "https://store.vendor.example/";
        private const String URL_BLANK = "about:blank";
        private const String URL_LOGIN_MEMBER = "http://www.vendor.example/member/member.php";
        private const String URL_LOGIN_STORE = "https://store.vendor.example/index.php/customer/account/login/";
        private const String URL_FENVAREX_NEWS_JA = "http://www.vendor.example/news/top.html";
        private const String STR_LANGUAGE_JA = "ja";
        private const String STR_LANGUAGE_EN = "en";

        /// <summary>
        /// Single shared instance holding the user input (uii), the offline term check and the send
        /// calls; every handler reads and writes through it.
        /// </summary>
        Whale certification = new Whale();
        LanguageType languageType;
        /// <summary>
        /// Guard for check_TextChanged: while false, change events raised by filling controls from
        /// code are ignored.
        /// </summary>
        bool enable_check_TextChanged_;
        /// <summary>
        /// Lets the caller reach the same Whale instance, and the state the dialog left in it,
        /// after the dialog closes.
        /// </summary>
        public Whale GetWhale() { return certification; }

        public FormShouga() {
            // IF00001_Sort25_StartUpMessage
            {
                // A two-letter code such as "ja" selects Japanese; any other code switches the UI
                // culture to English.
                String lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                if (lang.IndexOf(STR_LANGUAGE_JA, StringComparison.CurrentCultureIgnoreCase) >= 0) {
                    languageType = LanguageType.JAPANESE_ID;
                } else {
                    // Must run before InitializeComponent, because ApplyResources reads
                    // CurrentUICulture when the controls are built.
                    SetLanguage(STR_LANGUAGE_EN);
                    languageType = LanguageType.ENGLISH_ID;
                }
                InitializeComponent();
            }

            // Comes after InitializeComponent because textLog only exists once the controls are
            // created.
            certification.Initialize(languageType, textLog);

            // IF00003_Sort80_Environment
            SetUserInputCntrol();

            // Forces a repaint so the filled fields and any log text show before the form is first
            // shown.
            Refresh();
        }

        /**
         * ユーザー情報を画面に表示する
         */
        private void SetUserInputCntrol() {
            // Each assignment below raises TextChanged or CheckedChanged; with the flag cleared,
            // these do not run the full check once per field on half-filled data.
            enable_check_TextChanged_ = false;
            if (certification.uii.use_fs) {
                // Tab 1 is the floating server page, so a stored use_fs of true reopens that page.
                tabControl1.SelectedIndex = 1;
            }
            else {
                tabControl1.SelectedIndex = 0;
            }

            textBoxMLSMailAddress.Text = certification.uii.user_id;
            textBoxMLSPassword.Text = certification.uii.user_password;
            // The serial is shown through serial_id_show rather than as the raw stored field.
            textBoxSerialID.Text = certification.uii.serial_id_show();

            textBoxFLSIPAddress.Text = certification.uii.fs_ip_address;
            textBoxFLSPort.Text = certification.uii.fs_port;

            checkBoxUseProxy.Checked = certification.uii.use_proxy;
            textBoxProxyAddress.Text = certification.uii.proxy_address;
            textBoxProxyPort.Text = certification.uii.proxy_port;
            checkBoxUseProxyAuth.Checked = certification.uii.use_proxy_auth;
            textBoxProxyUser.Text = certification.uii.proxy_user;
            textBoxProxyPasswd.Text = certification.uii.proxy_passwd;
            enable_check_TextChanged_ = true;

            // A single check after all fields are set refreshes button state, tab-specific flags
            // and the log.
            check_TextChanged(null, null);
        }

        /**
         * MLS用のユーザー入力情報をクラス内に設定
         */
        private void SetMLSUserInputInformation() {
            String user_id, user_password, serial_id;

            user_id = textBoxMLSMailAddress.Text;
            user_password = textBoxMLSPassword.Text;
            serial_id = textBoxSerialID.Text;

            // The trailing false is passed unchanged to SetUserInformation; its meaning is not
            // defined here.
            certification.uii.SetUserInformation(user_id, user_password,
                serial_id, false);
        }

        /**
         * FLS用のユーザー入力情報をクラス内に設定
         */
        private void SetFLSUserInputInformation() {
            Boolean use_fs;
            String fs_ip_address, fs_port;

            // The floating server choice is not a checkbox: it is true only while tab index 1 is
            // selected.
            use_fs = (tabControl1.SelectedIndex == 1) ? true : false;
            fs_ip_address = textBoxFLSIPAddress.Text;
            fs_port = textBoxFLSPort.Text;

            certification.uii.SetFloatingServerInfo(use_fs,
                fs_ip_address, fs_port);
        }
        /**
         * プロキシ用のユーザー入力情報をクラス内に設定
         */
        private void SetProxyUserInputInformation() {
            Boolean use_proxy;
            String proxy_address, proxy_port;
            Boolean use_proxy_auth;
            String proxy_user, proxy_passwd;

            use_proxy = checkBoxUseProxy.Checked;
            proxy_address = textBoxProxyAddress.Text;
            proxy_port = textBoxProxyPort.Text;
            use_proxy_auth = checkBoxUseProxyAuth.Checked;
            proxy_user = textBoxProxyUser.Text;
            proxy_passwd = textBoxProxyPasswd.Text;

            certification.uii.SetProxyInfo(use_proxy,
                proxy_address, proxy_port,
                use_proxy_auth, proxy_user, proxy_passwd);
        }

        /**
         * ユーザー入力情報をクラス内に設定
         */
        private Boolean SetUserInputInformation() {
            // All three sections are copied before any check, so uii always holds the current
            // control values even when validation fails.
            SetMLSUserInputInformation();
            SetFLSUserInputInformation();
            SetProxyUserInputInformation();
            UserInputInfo uii = certification.uii;

            if (uii.use_proxy == true && uii.use_proxy_auth == true) {
                // With both proxy options on, an empty user name or password stops the action; the
                // message is appended to the log, not written over it.
                if (uii.proxy_user.Length <= 0 || uii.proxy_passwd.Length <= 0) {
                    String strLogText;
                    strLogText = "Proxy認証のユーザ名またはパスワードが入力されていません\n";
                    textLog.Text += strLogText;
                    Refresh();
                    return false;
                }
            }

            if (uii.use_fs == true) {
                Boolean flg_check_success = true;
                // The address and port are checked separately so both messages appear; for
                // example, if both are empty, two lines are logged and the method then returns
                // false.
                if (uii.fs_ip_address.Length <= 0) {
                    textLog.AppendText("IPアドレスを入力して下さい\n");
                    flg_check_success = false;
                }
                if (uii.fs_port.Length <= 0) {
                    textLog.AppendText("ポート番号を入力して下さい\n");
                    flg_check_success = false;
                }

                if (!flg_check_success) return false;
            }
            return true;
        }

        /*********************************************************/
        // イベントハンドラ
        /*********************************************************/
        //　_Sort25_StartUpMessage 相当
        private void SetLanguage(String lang) {
            // Takes the first culture in GetCultures order whose two-letter code matches; if none
            // matches, the UI culture stays unchanged.
            CultureInfo[] ci = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (CultureInfo item in ci) {
                if (item.TwoLetterISOLanguageName == lang) {
                    Thread.CurrentThread.CurrentUICulture = item;
                    break;
                }
            }

            return;
        }

        private void buttonCertification(object sender, EventArgs e) {
            // Index 0 runs the MLS path, 1 the floating server path and 2 the trial path; while
            // index 2 is selected, check_TextChanged disables this button.
            switch (tabControl1.SelectedIndex) {
                case 0: // MLS 認証
                    AuthenticationViaMLS();
                    break;
                case 1: // FLS 認証
                    AuthenticationViaFLS();
                    break;
                case 2: // 体験版
                    AuthenticationTrial();
                    break;
            }
        }

        private void AuthenticationViaMLS() {
            // If the offline term is still valid, the dialog closes at once as activated, with no
            // input check and no server call.
            if (certification.CheckOfflineTerm() == true) {
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = false;
                Close();
                return;
            }

            bool was_I_set_the_information_  = this.SetUserInputInformation();
            if (was_I_set_the_information_ == false) return;

            // Setting Text replaces earlier log content, and Refresh paints the connecting message
            // before the blocking send call.
            textLog.Text = Strings.MSG_CONNECTION_NOW + System.Environment.NewLine;
            this.Refresh();

            // (1) 期限チェック後、ライセンスの認証を行う
            was_I_set_the_information_ = this.certification.SendCommandToMLS(OperationType.ACTIVATION);
            if (was_I_set_the_information_ == false) return;

            // The term is checked again after a successful send; only a valid term shows the
            // expiration message and closes, otherwise the dialog stays open.
            Boolean was_flg_not_offline = this.certification.CheckOfflineTerm();
            this.Refresh();

            if (was_flg_not_offline == true) {
                MessageBox.Show(this, Strings.EXPIRATION_DATE + "\n" + this.certification.Tako, FormShouga.TITLE, MessageBoxButtons.OK);
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = false;
                Close();
            }
        }

        private void AuthenticationViaFLS() {
            bool was_I_set_the_information = this.SetUserInputInformation();
            if (was_I_set_the_information == false) return;

            textLog.Text = Strings.MSG_CONNECTION_NOW + System.Environment.NewLine;
            this.Refresh();

            // (1) ライセンス情報の認証情報を取得し、Floating Servr へライセンス情報の認証を行う
            was_I_set_the_information = this.certification.SendCommandToFLS(OperationType.ACTIVATION);
            if (was_I_set_the_information == false) return;

            this.Refresh();
            // Blocks the UI thread for one second so the refreshed log stays visible before the
            // dialog closes.
            System.Threading.Thread.Sleep(1000);

            this.DialogResult = DialogResult.OK;
            Whale.s_nimonimo = false;
            Close();
        }

        /// <summary>
        /// Public, with no caller in this class; it validates the input, then sends DEACTIVATION to
        /// the floating server.
        /// </summary>
        public void DeAuthenticationViaFLS() {
            Boolean was_I_set_the_information = this.SetUserInputInformation();
            if (was_I_set_the_information == false) return;

            // (1) ライセンス情報の認証情報を取得し、Floating Servr へライセンス情報の認証を行う
            was_I_set_the_information = this.certification.SendCommandToFLS(OperationType.DEACTIVATION);
        }

        private void AuthenticationTrial() {
            // Matches the MLS path except that Whale.s_nimonimo is set to true and no expiration
            // message is shown.
            if (certification.CheckOfflineTerm() == true)
            {
                this.DialogResult = DialogResult.OK;
                Whale.s_nimonimo = true;
                Close();
                return;
            }
            bool was_I_set_the_information = this.SetUserInputInformation();
            if (was_I_set_the_information == false) return;

            textLog.Text = Strings.MSG_CONNECTION_NOW + System.Environment.NewLine;
            this.Refresh();

            // (1) 期限チェック後、ライセンスの認証を行う
            was_I_set_the_information = this.certification.SendCommandToMLS(OperationType.ACTIVATION);
            if (was_I_set_the_information == false) return;

            Boolean was_not_offline = this.certification.CheckOfflineTerm();
            this.Refresh();

            // 体験版は、メッセージを表示しないで、終了とする。
            this.DialogResult = DialogResult.OK;
            Whale.s_nimonimo = true;
            Close();
        }

        private void buttonDeactivate_Click(object sender, EventArgs e) {
            // The connecting message is written before validation, so on a failed check the error
            // lines are appended after it.
            this.textLog.Text = Strings.MSG_CONNECTION_NOW + System.Environment.NewLine;
            this.Refresh();

            Boolean was_I_set_the_information = this.SetUserInputInformation();
            if (was_I_set_the_information == false) return;

            // (1) ライセンスの解除を行う
            was_I_set_the_information = this.certification.SendCommandToMLS(OperationType.DEACTIVATION);

            // After a successful deactivation the stored user information is rebuilt and the check
            // re-runs to update field and button state.
            if (was_I_set_the_information == true) {
                certification.CreateCurrentUserInformation();
                check_TextChanged(null, null);
            }
        }

        private void ButtonVisiblityControl() {
            // Sets only visibility; whether the buttons are enabled is decided afterwards by
            // check_TextChanged.
            switch (tabControl1.SelectedIndex) {
                case 0: // MLS 認証
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = true;
                    break;
                case 1: // FLS 認証
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = false;
                    break;
                case 2: // 体験版
                    button_certification.Visible = true;
                    buttonDeactivate.Visible = false;
                    break;
                case 3: // プロキシ設定
                    button_certification.Visible = false;
                    buttonDeactivate.Visible = false;
                    break;
            }
        }

        private void check_TextChanged(object sender, EventArgs e) {
            if (enable_check_TextChanged_ == false) return;
            
            // The log is cleared on every change, so validation messages from an earlier action
            // disappear once the user edits a field.
            textLog.Text = "";
            ButtonVisiblityControl();
            switch (tabControl1.SelectedIndex) {
                case 0: // MLS 認証
                    // Switching tabs also rewrites use_fs and is_trial in uii, so the tab shown
                    // decides which mode is saved.
                    certification.uii.use_fs = false;
                    certification.uii.is_trial = false;
                    check_MLSTextChanged();
                    break;
                case 1: // FLS 認証
                    certification.uii.use_fs = true;
                    certification.uii.is_trial = false;
                    button_certification.Enable();
                    button_certification.Text = Strings.ACTIVATION;
                    textBoxFLSIPAddress.Enable();
                    textBoxFLSPort.Enable();
                    textLog.Text = "";
                    break;
                case 2: // プロキシ設定
                    button_certification.Text = Strings.ACTIVATION;
                    // The proxy page offers no activation: both action buttons are disabled while
                    // it is selected.
                    button_certification.Disable();
                    buttonDeactivate.Disable();
                    checkBoxUseProxy.Enabled = true;
                    if (checkBoxUseProxy.Checked == true) {
                        textBoxProxyAddress.Enable();
                        textBoxProxyPort.Enable();
                        checkBoxUseProxyAuth.Enabled = true;
                        // User and password are enabled only when both the proxy and proxy
                        // authentication checkboxes are checked.
                        if (checkBoxUseProxyAuth.Checked == true) {
                            textBoxProxyUser.Enable();
                            textBoxProxyPasswd.Enable();
                        }
                        else {
                            textBoxProxyUser.Disable();
                            textBoxProxyPasswd.Disable();
                        }
                    }
                    else {
                        textBoxProxyAddress.Disable();
                        textBoxProxyPort.Disable();
                        checkBoxUseProxyAuth.Enabled = false;
                        textBoxProxyUser.Disable();
                        textBoxProxyPasswd.Disable();
                    }
                    break;
            }

        }

        // テキスト表示
        private void check_MLSTextChanged() {
            Boolean flg_change_button;

            // for certification check
            this.SetMLSUserInputInformation();
            certification.ValidateUserInformation();

            // A valid offline term marks the fields Authenticated and relabels the button to
            // launch rather than activate.
            flg_change_button = certification.CheckOfflineTerm();
            if (flg_change_button == false) {
                textBoxMLSMailAddress.Enable();
                textBoxMLSPassword.Enable();
                textBoxSerialID.Enable();
                button_certification.Text = Strings.STR_ActivateLicense;
                textLog.Text = Strings.PLEASE_ACTIVATION;
            } else {
                textBoxMLSMailAddress.Authenticated();
                textBoxMLSPassword.Authenticated();
                textBoxSerialID.Authenticated();
                button_certification.Text = Strings.STR_Launch;
                // Already true in this branch; the assignment only restates it.
                flg_change_button = true;
                textLog.Text = Strings.TOOL_VALID;
            }

            if (String.IsNullOrEmpty(textBoxMLSMailAddress.Text) == false &&
                String.IsNullOrEmpty(textBoxMLSPassword.Text) == false &&
                String.IsNullOrEmpty(textBoxSerialID.Text) == false &&
                certification.CheckSerialID(textBoxSerialID.Text.Replace("-", ""))) {
                flg_change_button = true;

            }

            // Buttons are enabled if the term is valid or if all three fields are filled and the
            // serial passes CheckSerialID.
            if (flg_change_button == false) {
                button_certification.Disable();
                buttonDeactivate.Disable();
            } else {
                button_certification.Enable();
                buttonDeactivate.Enable();
            }
        }

        private void button3_Click(object sender, EventArgs e) {
            // Application.Restart shuts the application down and starts a new instance.
            Application.Restart();
        }

        private void FormWasabi_FormClosed(object sender, FormClosedEventArgs e) {
            // Runs on every close, even after a failed check, because the return value is ignored;
            // uii is saved with whatever the controls held.
            this.SetUserInputInformation();
            certification.uii.SaveRegistry();
        }

    }
}
