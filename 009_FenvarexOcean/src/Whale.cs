/*
 * Runs the license checks for this tool. Initialize reads the OS caption and serial through WMI,
 * loads the message table and stored user input, and sets up the cipher. It then reads license
 * entries from Registry, splits them into still-valid and expired lists by date, and derives the
 * remaining offline time in offline_term_. SendCommandToMLS sends to the online service,
 * SendCommandToFLS to a floating server at a user-given address. Both send encrypted JSON, decrypt
 * and deserialize the reply into Information, log a message, and on a successful activation store
 * a new entry and recompute the offline term. Initialize must run first, because utsubo_, key_ and
 * the registry key names are only set up there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Net;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Web;
using System.Web.Script.Serialization;
using Fenvarex.Ocean.Properties;
using System.Security;
using System.Globalization;
using System.Reflection;
using System.Management;
using System.Text.RegularExpressions;


namespace Fenvarex.Ocean
{
    public class Whale
    {
        #region URL
        /// <summary>
        /// Trial users are sent to TRIAL_URL and all other online requests to URL_SERVER. The
        /// choice is made in SendCommandToMLS.
        /// </summary>
        private const string URL_SERVER = "http://license.example/online_license_service.php";
        private const string TRIAL_URL = "http://license.example/trial.php";
        #endregion

        #region ID_LENGTH
        /// <summary>
        /// CheckSerialID accepts only serials of exactly this length.
        /// </summary>
        public const int LENGTH_SERIALID = 25;
        #endregion

        #region INPUT_VALUE
        private string key_;
        private string initialization_vector_;
        private string debug_;
        private string pc_serial_;
        private string pc_os_;
        /// <summary>
        /// Set to the current time each time send data is built. CalcEndDate later adds the grace
        /// period to it, so CalcEndDate is only meaningful after a request has been built in the
        /// same command.
        /// </summary>
        private DateTime user_date_;
        /// <summary>
        /// Milliseconds from now to the chosen entry's expiry date. A positive value means the
        /// license is usable offline, as tested by CheckOfflineTerm; zero or negative means it is
        /// not.
        /// </summary>
        private double offline_term_;
        private Utsubo utsubo_;
        public bool mls_authenticated ;
        /// <summary>
        /// Set only by SendCommandToFLS: true after a successful COMPARISON or ACTIVATION, false
        /// after a successful DEACTIVATION, and left as it was when the server reports failure.
        /// </summary>
        public bool fls_authenticated;        
        #endregion

        public UserInputInfo uii = new UserInputInfo();

        RichTextBox textLog;
        LanguageType Language;

        /// <summary>
        /// Holds the most recently deserialized server reply. It is null until a reply has been
        /// parsed, in which case Tako returns 0.
        /// </summary>
        private Information information;

        public Information Information
        {
            get { return information; }
        }

        //Registryからの情報
        Registry reg_;
        List<Registry.UserInformation> user_info_list;

        /// <summary>
        /// Both lists are rebuilt on every call to CreateUserInformationsFromReg. Entries whose
        /// date is still after now go to valid_infos_, all others to invalid_infos_.
        /// </summary>
        List<Registry.UserInformation> valid_infos_;   //有効な情報を格納
        List<Registry.UserInformation> invalid_infos_; //無効な情報を格納

        #region 文字列結合部
        //省略体条件コンパイル用
        public static bool s_nimonimo;

        /// <summary>
        ///  お試し版固有のデータ
        /// </summary>
        private string trial_base_
        {
            // The registry key name is the encryption of a fixed label, wrapped in braces. Because
            // the key and IV never change, the name is the same on every run, so entries written
            // earlier can be found again. Reading this property before Initialize fails, because
            // utsubo_ is still null.
            get { return "{" + EncodeUserInformation("TrialAthentication") + "}"; }
        }      
        #region FLS固有のデータ
        private string fls_base_
        {
            get { return "{" + EncodeUserInformation("FLSAthentication") + "}"; }
        }
        #endregion
        #endregion

        private bool comparison_flg_;

        /// <summary>
        /// Order matters here. The cipher must exist before CreateCurrentUserInformation runs,
        /// because that method calls GetRegKey, which encrypts. The return value is true only if
        /// the best stored entry still has time left; otherwise the user is asked to activate.
        /// </summary>
        public bool Initialize(LanguageType language, RichTextBox log)
        {
            SetLog(log);
            Language = language;

            // PC固有の情報を取得
            pc_serial_ = string.Empty;
            pc_os_ = string.Empty;
            try
            {
            using(ManagementClass mc = new ManagementClass("Win32_OperatingSystem"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                // Each instance overwrites the two values, so if WMI returns several instances,
                // the last one's values remain. On Mono both stay empty and are still used in the
                // registry key and in the send data.
                foreach (ManagementObject mo in moc)
                {
                    pc_os_ = mo["Caption"].ToString();
                    pc_serial_ = mo["SerialNumber"].ToString();
                    mo.Dispose();
                }
            }
            }
            catch (NotImplementedException) { } // WMI がない環境 (Mono) では空のまま
            //debug
            debug_ = "0";

            // message クラス 初期化
            message_.PrepareMessage();     //メッセージ、テーブル情報を取得


            // utsubo クラス 初期化
            utsubo_ = new Utsubo();        //暗号化処理をする箱(utsubo)
            // This must happen before uii.LoadRegistry and CreateCurrentUserInformation, which
            // depend on encryption being ready.
            key_ = utsubo_.GetKey();       //箱(utsubo)から鍵のデータを取得
            initialization_vector_ = utsubo_.GetInitializationVector(); //箱(utsubo)から暗号データを取得

            //ユーザー入力値 初期化(現在ユーザーID、アカウント情報など)
            uii.LoadRegistry();

                        
            //現在有効な情報から有効期限を表示する。
            CreateCurrentUserInformation();


            //有効なオフライン期限が来ていなければ、自動認証
            if (CheckOfflineTerm())
            {

                WriteLog(Strings.TOOL_VALID);
            }
            else
            {
                WriteLog(Strings.PLEASE_ACTIVATION);
                return false;
            }

            return true;
        }

        public void SetLog(RichTextBox log)
        {
            textLog = log;
        }

        /// <summary>
        /// Text is appended with no separator, so callers add their own line breaks. With no
        /// RichTextBox set, output goes to the console.
        /// </summary>
        private void WriteLog(string message)
        {
            if (textLog != null)
                textLog.Text += message;
            else
                Console.WriteLine(message);
        }


        /// <summary>
        /// レジストリを保持するためのキー
        /// </summary>
        /// <returns></returns>
        private string GetRegKey()
        {
            string regkey = "";
            if (uii.use_fs)
            {
                regkey = fls_base_;
            }
            else if (uii.is_trial)
            {
                regkey = trial_base_;;
            }
            return regkey;
        }

        //レジストリからユーザー情報を作り（リスト化）、日付順にソート
        private void CreateUserInformationsFromReg()
        {
            string user_type = GetUserType();
            string key = GetRegKey();


            reg_ = new Registry(user_type, pc_serial_, key);

            //レジストリからユーザーデータを取得
            reg_.GetAllRegistry();

            //レジストリから取得した表示時間などの情報を取得
            user_info_list = reg_.GetUserInformations();


            //日付、データをレジストリへ格納
            valid_infos_ = new List<Registry.UserInformation>();
            invalid_infos_ = new List<Registry.UserInformation>();


            foreach (var info in user_info_list)
            {
                // An entry with an empty date gets the fixed fallback date from CreateDate, which
                // places it in the invalid list.
                DateTime date_time = CreateDate(info.date);
                DateTime user_time = GetUserDate();

                TimeSpan diff = date_time.Subtract(user_time);
                info.date_time = date_time;
                info.diff = diff;
                if (diff.TotalMilliseconds > 0)
                {
                    //有効期限内
                    valid_infos_.Add(info);
                }
                else
                {
                    //有効期限外
                    invalid_infos_.Add(info);
                }
            }

            //ソート
            valid_infos_ = valid_infos_.OrderByDescending(x => x.diff).ToList();
            invalid_infos_ = invalid_infos_.OrderByDescending(x => x.diff).ToList();
        }

        /// <summary>
        /// ユーザー情報とレジストリから現在のオフライン期限を取得
        /// </summary>
        public void CreateCurrentUserInformation()
        {
            offline_term_ = 0;

            //ユーザー情報からレジストリへ取得
            CreateUserInformationsFromReg();

            // When there are no valid entries but there are expired ones, the newest expired entry
            // still fills in uii, but offline_term_ stays 0.
            Registry.UserInformation user_info = null;
            //すでに期限が切れていない、一時ライセンス中でなければ
            if (0 < valid_infos_.Count)
            {
                user_info = valid_infos_.First();
                offline_term_ = user_info.diff.TotalMilliseconds;     //現在の日付と現在の有効期限との間の時間を計算
            }
            else if (0 < invalid_infos_.Count)
            {
                user_info = invalid_infos_.First();
            }
            // In floating-license mode (use_fs without is_trial), uii is left untouched and only
            // offline_term_ is updated.
            if (user_info != null)
            {
                if (uii.is_trial)
                {
                    SetTrialUiiFromUserInfo(user_info);
                }
                else if (!uii.use_fs)
                {
                    SetUiiFromUserInfo(user_info);
                }
            }
        }

        private void SetUiiFromUserInfo(Registry.UserInformation user_info)
        {
            uii.user_id = user_info.user_id;
            uii.user_password = user_info.user_password;
            uii.serial_id = user_info.serial_id;
        }

        private void SetTrialUiiFromUserInfo(Registry.UserInformation user_info)
        {
            uii.trial_user_id = user_info.user_id;
            uii.trial_user_password = user_info.user_password;
            // The entry's serial is not copied. use_trial_serial comes from whether uii already
            // holds a trial serial.
            uii.use_trial_serial = !string.IsNullOrEmpty(uii.trial_serial_id);
        }

        /// <summary>
        /// Looks for an entry whose user, password and serial all match exactly, checking the valid
        /// list first and then the expired list. Trial users without a serial match on an empty
        /// string, which is also what CreateUserInformation stores for them. A match in the expired
        /// list gives offline_term_ a negative value, so CheckOfflineTerm still returns false. This
        /// method calls textLog.Clear directly, so a log must have been set.
        /// </summary>
        public void ValidateUserInformation()
        {
            string user;
            string passwd;
            string serial;

            if (uii.is_trial)
            {
                user = uii.trial_user_id;
                passwd = uii.trial_user_password;
                serial = uii.use_trial_serial ? uii.trial_serial_id : "";
            }
            else
            {
                user = uii.user_id;
                passwd = uii.user_password;
                serial = uii.serial_id;
            }

            //ユーザー情報からレジストリへ取得
            CreateUserInformationsFromReg();

            //有効な情報から指定した情報を検索
            Registry.UserInformation target_user_info = valid_infos_.FirstOrDefault(
                info => info.user_id == user &&
                info.user_password == passwd &&
                info.serial_id == serial);

            //オフライン期限の再計算
            offline_term_ = 0;

            //取得できた情報から、サーバーへの認証、有効期限の計算
            if (target_user_info != null)
            {
                offline_term_ = target_user_info.diff.TotalMilliseconds;     //現在の日付と現在の設定日付との間の時間を計算

                textLog.Clear();
                WriteLog(Strings.TOOL_VALID);

            }
            else
            {
                //データはあるが、すでに使用済みの情報の検索
                target_user_info = invalid_infos_.FirstOrDefault(
                    info => info.user_id == user &&
                    info.user_password == passwd &&
                    info.serial_id == serial);

                if (target_user_info != null)
                {
                    offline_term_ = target_user_info.diff.TotalMilliseconds;     //現在の日付と現在の設定日付との間の時間を計算

                    textLog.Clear();
                    WriteLog(Strings.PLEASE_ACTIVATION);
                }
                else
                {
                    offline_term_ = 0;

                    textLog.Clear();
                    WriteLog(Strings.PLEASE_ACTIVATION);
                }
            }
        }

        //オフライン期限内であれば真を返す
        public bool CheckOfflineTerm()
        {
            return offline_term_ > 0;
        }

        /// <summary>
        /// 残り日数を取得
        /// </summary>
        public int Tako
        {
            get
            {
                int day_diff = 0;
                var user = GetUserDate();
                string userdate = ToDateString(user);

                if (information != null)
                {
                    day_diff = (CreateDate(information.end_date_) - CreateDate(userdate)).Days - 1;
                }
                if (day_diff <= 0)
                    return 0;
                return day_diff;
            }
        }


        private int GetLanguageIndex(LanguageType type)
        {
            return (int)type;
        }
        /// <summary>
        /// Any value other than JAPANESE_ID, including values outside the enum, maps to "en".
        /// </summary>
        private string GetLanguageStr(LanguageType type)
        {
            switch (type)
            {
                case LanguageType.JAPANESE_ID:
                    return "ja";

                case LanguageType.ENGLISH_ID:
                default:
                    return "en";
            }
        }

        /// <summary>
        /// シリアルIDの値の長さがOKかを取得
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        public bool CheckSerialID(string serial)
        {
            bool result = serial.Length == LENGTH_SERIALID;
            return result;
        }

        /// <summary>
        /// 現在の時刻を取得
        /// </summary>
        private DateTime GetUserDate()
        {
            DateTime system_date = DateTime.Now;
            return system_date;
        }

        /// <summary>
        /// Always returns "personal". This value is part of the Registry lookup and is sent to both
        /// servers, so entries are always stored under this type.
        /// </summary>
        private string GetUserType()
        {
            return "personal";
        }

        //法人で利用している場合にライセンスファイル内の情報を取得
        private string GetCorporationInformation(string filename)
        {
            string file_name = Path.GetFileName(filename);
            StreamReader reader = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS"));
            string value = reader.ReadToEnd();
            reader.Close();
            return value;
        }

        //法人で利用している場合に使えるかどうかを調べる
        private bool IsCorporationUser(string name)
        {
            string decode = DecodeUserInformation(name);    //暗号化されていた文字列を復号し、ライセンスファイル内の情報と比較
            string[] strs = decode.Split('_');                          //_でアンダーバーで分割
            string[] uii1 = { uii.user_id, pc_serial_, uii.serial_id };

            //3回なので配列の数3に対して
            int i = 0;
            foreach (var str in strs)
            {
                if (uii1[i].Equals(str))
                {
                    i++;
                    continue;
                }
                return false;
            }
            return true;
        }

        //使用言語の取得（未使用）
        private void GetCultureInformation()
        {
            Assembly asm = Assembly.GetExecutingAssembly();        //実行中のプログラムのアセンブリを取得
            AssemblyName asm_name = asm.GetName();                 //アセンブリ名を取得
            CultureInfo ci = asm_name.CultureInfo;                  //文化情報を取得

            // アセンブリの文化情報をメッセージボックスに表示
            MessageBox.Show(ci.EnglishName);                       // 英語表記　en-US
        }

        /// <summary>
        /// データを暗号化するメソッド
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal string EncodeUserInformation(string text)
        {
            return utsubo_.EncryptRJ256(key_, initialization_vector_, text);
        }

        /// <summary>
        /// データを復号するメソッド
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal string DecodeUserInformation(string text)
        {
            string decode = utsubo_.DecryptRJ256(key_, initialization_vector_, text);
            return decode.Replace("\0","");   //末尾の \0 を除く
        }




        #region サーバーAPIへの送信
        /// <summary>
        /// JavaScriptSerializer uses these public field names as the JSON keys. Renaming a field
        /// changes what the server receives.
        /// </summary>
        struct SendDataMLS
        {
            public string mail_address;
            public string password;
            public string serial_id;
            public string mac_address;
            public string user_date;
            public string user_type;
            public int operation;
            public int language;
            public int debug;
            public string pc_serial;
        }

    
        /// <summary>
        /// Side effect: the given credentials are first stored in uii through SetUserInformation,
        /// and the JSON is then filled from uii. user_date_ is also updated here. If no MAC address
        /// is found, an error is logged and null is returned, and the caller stops.
        /// </summary>
        private string CreateSendDataForMLS(OperationType operation,
            string user_id, string user_password, string serial_id, bool is_trial)
        {
            uii.SetUserInformation(user_id, user_password, serial_id, is_trial);
            string mac_address = Utility.GetMacAddress();
            if (string.IsNullOrEmpty(mac_address))
            {
                string message = string.Empty;
                message += "MACアドレスの取得に失敗しました。\n";
                int message_id = (int)MessageID.LICENCE_INFORMATION_MAC_ADDRESS_ERROR_ID;
                message += message_.GetMessage(message_id);
                message += Environment.NewLine;
                WriteLog(message);
                return null;
            }

            //JSONでのデータの作成、暗号化されたデータを送る所
            string sendData = string.Empty;
            DateTime userdate = GetUserDate();
            user_date_ = userdate;

            string user_date = ToDateString(userdate);
            SendDataMLS send_data_mls;
            send_data_mls.mail_address = uii.user_id;
            send_data_mls.password = uii.user_password;
            send_data_mls.serial_id = uii.serial_id;
            send_data_mls.mac_address = mac_address;
            send_data_mls.user_date = user_date;

            send_data_mls.user_type = GetUserType();
            send_data_mls.operation = (int)operation;
            send_data_mls.language = (int)Language;
            send_data_mls.debug = int.Parse(debug_);
            send_data_mls.pc_serial = pc_serial_;

            var serializer = new JavaScriptSerializer();
            string jsonsendData = serializer.Serialize(send_data_mls);

            return jsonsendData;

        }

        /// <summary>
        /// No credentials are sent here, only machine and request data. Every value is a string, so
        /// the operation is sent as text. Example: ACTIVATION is sent as "3", whereas the online
        /// request sends it as a number.
        /// </summary>
        private string CreateSendDataForFLS(OperationType operation)
        {
            string mac_address = Utility.GetMacAddress();
            if (string.IsNullOrEmpty(mac_address))
            {
                string message = string.Empty;
                message += "MACアドレスの取得に失敗しました。\n";
                int message_id = (int)MessageID.LICENCE_INFORMATION_MAC_ADDRESS_ERROR_ID;
                message += message_.GetMessage(message_id);
                message += Environment.NewLine;
                WriteLog(message);
                return null;
            }

            string sendData = "";
            DateTime userdate = GetUserDate();
            user_date_ = userdate;

            string user_date = ToDateString(userdate);

            var dic = new Dictionary<string, string>();
            dic["mac_address"] = mac_address;
            dic["user_date"] = user_date;

            dic["user_type"] = GetUserType();
            dic["operation"] = ((int)operation).ToString();
            dic["language"] = ((int)Language).ToString();
            dic["debug"] = debug_;
            dic["pc_serial"] = pc_serial_;


            var serializer = new JavaScriptSerializer();
            string jsonsendData = serializer.Serialize(dic);

            return jsonsendData;
        }

        /// <summary>
        /// Returns null when no proxy is requested, which makes the request connect directly. An
        /// address and port of "host" and "8080" become "host:8080". Without an address, the system
        /// proxy is used instead. If authentication is enabled but the user or password is empty,
        /// null is returned and the connection is direct.
        /// </summary>
        private IWebProxy GetProxy()
        {
            IWebProxy proxy = null;
            //プロキシ情報
            if (uii.use_proxy)
            {
                if (uii.proxy_address != null && uii.proxy_address.Length > 0)
                {
                    string proxyurl = uii.proxy_address;
                    if (uii.proxy_port != null && uii.proxy_port.Length > 0)
                        proxyurl += ":" + uii.proxy_port;
                    proxy = new WebProxy(proxyurl);
                }
                else
                {
                    proxy = WebRequest.GetSystemWebProxy();
                }

                if (uii.use_proxy_auth)
                {
                    if (uii.proxy_user.Length < 1 || uii.proxy_passwd.Length < 1)
                        return null;
                    proxy.Credentials = new NetworkCredential(uii.proxy_user, uii.proxy_passwd);
                }
            }
            return proxy;
        }

        //送信
        private string SendToServer(string json, string url)
        {
            string sendstr = EncodeUserInformation(json);
            byte[] sendbuf = ASCIIEncoding.ASCII.GetBytes(sendstr);

            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);

            int webrequest_timelimit = 10000;//リクエストのTimeout設定(10秒)

            req.Method = "POST";
            req.Timeout = webrequest_timelimit;
            req.ContentType = "application/json";
            req.ContentLength = sendbuf.Length;

            try
            {
                req.Proxy = GetProxy();
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(sendbuf, 0, sendbuf.Length);
                    reqStream.Close();
                }
            }
            catch (Exception)
            {
                WriteLog(Strings.ERROR_CONNECTION + Environment.NewLine);
                return null;
            }

            WebResponse res;
            try
            {
                res = req.GetResponse();
            }
            catch (WebException)
            {
                //NAMERESOLUTION FAILなど
                WriteLog(message_.GetMessage((int)MessageID.PLEASE_CONTACT_FENVAREX_ERROR_ID) + Environment.NewLine);
                return null;
            }

            string resval = string.Empty;
            //http通信リクエストが来ている
            using (Stream reqStream = res.GetResponseStream())
            using (StreamReader sr = new StreamReader(reqStream, Encoding.GetEncoding("UTF-8")))
            {
                resval = sr.ReadToEnd();
            }

            string recvData = "";

            // Only a non-empty body is decrypted, because Convert.FromBase64String on an empty
            // body would yield no ciphertext to read.
            if (resval.Length > 0)
            {
                recvData = DecodeUserInformation(resval);
            }
            res.Close();

            return recvData;
        }
        #endregion





        /// <summary>
        /// MLSライセンスへのコマンド
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public bool SendCommandToMLS(OperationType operation)
        {

            bool is_trial = uii.is_trial;

            string user;
            string passwd;
            string serial;

            if (is_trial)
            {
                user = uii.trial_user_id;
                passwd = uii.trial_user_password;
                if (uii.use_trial_serial)
                {
                    serial = uii.trial_serial_id;
                }
                else
                {
                    serial = "";
                }
            }
            else
            {
                user = uii.user_id;
                passwd = uii.user_password;
                serial = uii.serial_id;
            }

            //JSONデータを作る
            string sendData = CreateSendDataForMLS(operation, user, passwd, serial, is_trial);
            if (sendData == null) return false;

            string url;
            if (is_trial)
            {
                url = TRIAL_URL;
            }
            else
            {
                url = URL_SERVER;
            }

            string recvData = SendToServer(sendData, url);


            if (!string.IsNullOrEmpty(recvData))
            {
                //JSON化された情報をライセンス情報化
                JavaScriptSerializer serializer;
                try
                {
                    serializer = new JavaScriptSerializer();
                    information = serializer.Deserialize<Information>(recvData);
                }
                catch (Exception)
                {
                    WriteLog(message_.GetMessage((int)MessageID.PLEASE_CONTACT_FENVAREX_ERROR_ID) + Environment.NewLine);
                    return false;
                }

                string message = string.Empty;

                // 認証結果
                bool result = information.result_;
                int size = information.message_id_.Count;
                List<int> message_idlist = new List<int>();
                for (int i = 0; i < size; i++)
                {
                    int message_id = information.message_id_[i];
                    message_idlist.Add(message_id);
                }

                //表示用メッセージを作る
                message = message_.CreateOutputMessage(result, information, operation, message_idlist, LanguageType.JAPANESE_ID);


                if (result)
                {
                    // The new entry's date comes from CalcEndDate, which uses the user_date_ set
                    // while building this request.
                    Registry.UserInformation user_info = CreateUserInformation(information);

                    // Uses the same user type, OS serial and key that
                    // CreateUserInformationsFromReg reads with, so the entry written here is found
                    // on the next read.
                    Registry reg = new Registry(GetUserType(), pc_serial_, GetRegKey());
                    if (operation == OperationType.ACTIVATION)
                    {
                        reg.UpdateEntry(user_info);
                        CreateCurrentUserInformation();
                    }
                    else if (operation == OperationType.DEACTIVATION)
                    {
                        reg.DeleteEntry(user_info);
                        CreateCurrentUserInformation();
                    }
                }
                WriteLog(message);
                return result;
            }
            else
            {
                WriteLog(Strings.PLEASE_CONTACT_FENVAREX);
            }
            return false;
        }
        //Information型の情報からユーザーの情報を作る
        private Registry.UserInformation CreateUserInformation(Information information)
        {
            Registry.UserInformation user_info = new Registry.UserInformation();   //取得したデータを登録するための箱
            CalcEndDate(information);

            user_info.user_type = GetUserType();              //ユーザタイプを"personal"か"corporation"を取得
            user_info.pc_serial = pc_serial_;

            if (uii.use_fs)
            {
                user_info.user_id = information.mail_address_;
                user_info.user_password = information.password_;
                user_info.serial_id = information.serial_id_;
            }
            else if (uii.is_trial)
            {
                user_info.user_id = uii.trial_user_id;
                user_info.user_password = uii.trial_user_password;
                if (uii.use_trial_serial)
                {
                    user_info.serial_id = uii.trial_serial_id;
                }
                else
                {
                    user_info.serial_id = "";
                }
            }
            else
            {
                user_info.user_id = uii.user_id;
                user_info.user_password = uii.user_password;
                user_info.serial_id = uii.serial_id;
            }
            user_info.date = CalcEndDate(information);         //有効期限を登録する

            return user_info;
        }

        //受信データがcomparisonかどうかを調べ、先頭の識別文字列を除く
        private string CheckComparison(string _msg)
        {
            string msg = _msg;
            string unit = "comparison";
            string match = Regex.Match(msg, unit + ".+").Value;
            if (match.Length > 0)
            {
                comparison_flg_ = true;

                //入力値と比較文字列が同じ物であれば、文字列を切る
                msg = msg.Substring(unit.Length);
            }
            else
            {
                comparison_flg_ = false;
            }

            return msg;
        }


        /// <summary>
        /// FLSライセンスへのコマンド
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public bool SendCommandToFLS(OperationType operation)
        {
            string fs_ip_address = uii.fs_ip_address;
            string fs_port = uii.fs_port;

            //"http://127.0.0.1:1989/"
            string url = "http://" + fs_ip_address + ":" + fs_port + "/";


            string sendData = CreateSendDataForFLS(operation);
            if (sendData == null) return false;

            //フローティングライセンスサーバーから返ってくるデータ
            string recvData = SendToServer(sendData, url);
            // A null result means a transport failure that SendToServer has already logged. An
            // empty string continues and reaches the branch at the end that logs a request to
            // contact support.
            if (recvData == null) return false;

            recvData = CheckComparison(recvData);   //comparisonかどうかのチェック + 文字列を復元


            if (!string.IsNullOrEmpty(recvData))
            {
                JavaScriptSerializer serializer;
                try
                {
                    serializer = new JavaScriptSerializer();
                    information = serializer.Deserialize<Information>(recvData);
                    // JavaScriptSerializer can return null for input such as "null". This exits
                    // with false without logging anything.
                    if (information == null)
                    {
                        return false;
                    }

                }
                catch (Exception)
                {
                    WriteLog(message_.GetMessage((int)MessageID.PLEASE_CONTACT_FENVAREX_ERROR_ID) + Environment.NewLine);
                    return false;
                }

                string message = string.Empty;

                //現在の認証データ
                bool result = information.result_;

                if (result)
                {
                    switch (operation)
                    {
                        case OperationType.COMPARISON:
                        case OperationType.ACTIVATION:
                            fls_authenticated = true;
                            break;
                        case OperationType.DEACTIVATION:
                            fls_authenticated = false;
                            break;
                    }
                }


                int size = information.message_id_.Count;
                List<int> message_idlist = new List<int>();
                for (int i = 0; i < size; i++)
                {
                    int message_id = information.message_id_[i];
                    message_idlist.Add(message_id);
                }

                //表示用メッセージを作る
                message = message_.CreateOutputMessage(result, information, operation, message_idlist, LanguageType.JAPANESE_ID);

                // Only a successful activation writes an entry. A successful deactivation here
                // changes only fls_authenticated.
                if (result && operation == OperationType.ACTIVATION)
                {
                    Registry.UserInformation user_info = CreateUserInformation(information);

                    Registry reg = new Registry(GetUserType(), pc_serial_, GetRegKey());
                    reg.UpdateEntry(user_info);
                    CreateCurrentUserInformation();
                }

                WriteLog(message);
                return result;
            }
            else
            {
                WriteLog(Strings.PLEASE_CONTACT_FENVAREX);
                return false;
            }
        }


        #region 新フォーマット

        /// <summary>
        /// Encrypts the OS serial and wraps it in braces, the same form as the registry key names,
        /// so it is stable across runs.
        /// </summary>
        internal string EbiEbi
        {
            get
            {
                return "{" + EncodeUserInformation(pc_serial_) + "}";
            }
        }

        #endregion


        //yyyyMMdd形式の文字列からDateTime型を作ります
        //空の場合は2010/01/01を返します
        static DateTime CreateDate(string str)
        {
            string datestr = "";
            if (string.IsNullOrEmpty(str))
                datestr = "2010/01/01";
            else
            {
                datestr += str.Substring(0, 4);
                datestr += "/";
                datestr += str.Substring(4, 2);
                datestr += "/";
                datestr += str.Substring(6, 2);
            }
            DateTime date = DateTime.Parse(datestr);
            return date;
        }

        //end_dateは有効期限が切れる日付なので、
        //その前日として利用する
        internal static string EndDateToFinalDate(string end_date)
        {
            DateTime date = CreateDate(end_date).AddDays(-1);
            return ToDateString(date);
        }

        /// <summary>
        /// サーバーから受け取ったデータにより、新しい有効期限を作る
        /// </summary>
        /// <param name="information"></param>
        /// <returns></returns>
        private string CalcEndDate(Information information)
        {
            DateTime user_date_add = user_date_.AddDays(information.grace_period_);
            DateTime date = CreateDate(information.end_date_);
            DateTime min_date = date < user_date_add ? date : user_date_add;
            return ToDateString(min_date);
        }

        /// <summary>
        /// DateTime型をyyyyMMdd形式のstring型で返します
        /// </summary>
        static string ToDateString(DateTime datetime)
        {
            return datetime.ToString("yyyyMMdd");
        }

        /// <summary>
        /// The field initializer runs before any method, so the object already exists when
        /// Initialize calls PrepareMessage.
        /// </summary>
        private Message message_ = new Message();
    }
}
