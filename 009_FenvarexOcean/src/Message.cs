/*
 * Builds the user-facing result text for activation, comparison and deactivation by assembling
 * fixed strings held in two lookup tables keyed by number. PrepareMessage must run first, since
 * every lookup reads the dictionaries it fills. CreateOutputMessage and CreateClientOutputMessage
 * take a success flag plus message IDs. CheckErrorMessage starts from a raw reply instead, and
 * CreateErrorMessage parses its "error:" lines into IDs. In every path, maintenance ID 53 and busy
 * ID 57 short-circuit everything else. Otherwise a success header or failure header is followed by
 * the ID messages, optional dates and the notices gathered by CheckNotification.
 */
using System;
using System.Collections.Generic;

namespace Fenvarex.Ocean {

    /**
     * @目的    画面に表示するメッセージをまとめたクラスです
     */
    public class Message {

        /**
         * @brief   メッセージ群の準備
         */
        public void PrepareMessage() {
            // Success headers are keyed by the operation's integer value, and only keys 3, 4 and 5
            // are filled. Each ends in two line breaks, so whatever follows starts after a blank
            // line.
            operations_[3] = Strings.ACTIVATION_OPERATION_SUCCEED;
            operations_[3] = operations_[3] + Environment.NewLine;
            operations_[3] = operations_[3] + Environment.NewLine;
            operations_[5] = Strings.DEACTIVATION_OPERATION_SUCCEED;
            operations_[5] = operations_[5] + Environment.NewLine;
            operations_[5] = operations_[5] + Environment.NewLine;
            operations_[4] = Strings.COMPARISON_OPERATION_SUCCEED;
            operations_[4] = operations_[4] + Environment.NewLine;
            operations_[4] = operations_[4] + Environment.NewLine;
            // The comparison header ends with the end-date label and no line break, so the date
            // appended by GetMessage or CreateMessage lands on the same line as the label.
            operations_[4] = operations_[4] + Strings.CUSTOMER_INFORMATION_END_DATE;

            // Message texts are keyed by message ID. Most end in a line break, so concatenating
            // several IDs stacks them one per line. IDs 9 to 12 and 34 are never filled, and
            // looking them up through GetMessage throws KeyNotFoundException.
            messages_[0]  = Strings.USER_NAME_INPUT_ERROR;
            messages_[0]  = messages_[0] + Environment.NewLine;
            messages_[1]  = Strings.USER_NAME_LENGTH_ERROR;
            messages_[1]  = messages_[1] + Environment.NewLine;
            messages_[2]  = Strings.USER_PASSWORD_INPUT_ERROR;
            messages_[2]  = messages_[2] + Environment.NewLine;
            messages_[3]  = Strings.USER_PASSWORD_LENGTH_ERROR;
            messages_[3]  = messages_[3] + Environment.NewLine;
            messages_[4]  = Strings.USER_SERIAL_ID_INPUT_ERROR;
            messages_[4]  = messages_[4] + Environment.NewLine;
            messages_[5]  = Strings.USER_SERIAL_ID_LENGTH_ERROR;
            messages_[5]  = messages_[5] + Environment.NewLine;
            messages_[6]  = Strings.USER_NAME_NO_INPUT_ERROR;
            messages_[6]  = messages_[6] + Environment.NewLine;
            messages_[7]  = Strings.USER_PASSWORD_NO_INPUT_ERROR;
            messages_[7]  = messages_[7] + Environment.NewLine;
            messages_[8]  = Strings.USER_SERIAL_ID_NO_INPUT_ERROR;
            messages_[8]  = messages_[8] + Environment.NewLine;
            messages_[13] = Strings.USER_EMAIL_INPUT_ERROR;
            messages_[13] = messages_[13] + Environment.NewLine;
            messages_[14] = Strings.USER_EMAIL_NO_INPUT_ERROR;
            messages_[14] = messages_[14] + Environment.NewLine;

            messages_[15] = Strings.CUSTOMER_INFORMATION_ERROR;
            messages_[15] = messages_[15] + Environment.NewLine;
            messages_[16] = Strings.CUSTOMER_INFORMATION_UPDATE_ERROR;
            messages_[16] = messages_[16] + Environment.NewLine;
            messages_[17] = Strings.CUSTOMER_INFORMATION_DUPLICATION_ERROR;
            messages_[17] = messages_[17] + Environment.NewLine;
            messages_[18] = Strings.CUSTOMER_INFORMATION_INTEGRITY_ERROR;
            messages_[18] = messages_[18] + Environment.NewLine;
            messages_[19] = Strings.CUSTOMER_INFORMATION_START_DATE_ERROR;
            messages_[19] = messages_[19] + Environment.NewLine;
            // IDs 19 and 20 carry a date label after their line break. The failure paths then
            // append the start or end date value right after it.
            messages_[19] = messages_[19] + Strings.CUSTOMER_INFORMATION_START_DATE;
            messages_[20] = Strings.CUSTOMER_INFORMATION_END_DATE_ERROR;
            messages_[20] = messages_[20] + Environment.NewLine;
            messages_[20] = messages_[20] + Strings.CUSTOMER_INFORMATION_END_DATE;
            messages_[21] = Strings.SERIAL_ID_ACTIVATION_ERROR;
            messages_[21] = messages_[21] + Environment.NewLine;
            messages_[22] = Strings.SERIAL_ID_INPUT_DEACTIVATION_ERROR;
            messages_[22] = messages_[22] + Environment.NewLine;
            messages_[23] = Strings.SERIAL_ID_INPUT_COMPARISON_ERROR;
            messages_[23] = messages_[23] + Environment.NewLine;
            messages_[24] = Strings.USER_ID_SERIAL_ID_INPUT_ERROR;
            messages_[24] = messages_[24] + Environment.NewLine;
            messages_[25] = Strings.USER_MAIL_ADDRESS_SERIAL_ID_INPUT_ERROR;
            messages_[25] = messages_[25] + Environment.NewLine;
            messages_[26] = Strings.MAC_ADDRESS_INPUT_DEACTIVATION_ERROR;
            messages_[26] = messages_[26] + Environment.NewLine;
            messages_[27] = Strings.MAC_ADDRESS_INPUT_COMPARISON_ERROR;
            messages_[27] = messages_[27] + Environment.NewLine;
            messages_[28] = Strings.DEACTIVATION_ERROR;
            messages_[28] = messages_[28] + Environment.NewLine;
            messages_[29] = Strings.DEACTIVATION_UPDATE_ERROR;
            messages_[29] = messages_[29] + Environment.NewLine;
            messages_[30] = Strings.COMPARISON_ERROR;
            messages_[30] = messages_[30] + Environment.NewLine;
            messages_[31] = Strings.CORPORATION_INFORMATION_ERROR;
            messages_[31] = messages_[31] + Environment.NewLine;
            messages_[32] = Strings.LICENCE_INFORMATION_ERROR;
            messages_[32] = messages_[32] + Environment.NewLine;
            messages_[33] = Strings.LICENCE_INFORMATION_INSERT_ERROR;
            messages_[33] = messages_[33] + Environment.NewLine;
            messages_[35] = Strings.LICENCE_INFORMATION_DUPLICATION_ERROR;
            messages_[35] = messages_[35] + Environment.NewLine;
            messages_[36] = Strings.LICENCE_INFORMATION_MATCHING_ERROR;
            messages_[36] = messages_[36] + Environment.NewLine;
            messages_[37] = Strings.LICENCE_INFORMATION_MAC_ADDRESS_ERROR;
            messages_[37] = messages_[37] + Environment.NewLine;
            // IDs 38 and 39 get no line break, so the comparison path can append a registration
            // count on the same line. ID 40 is also left unterminated.
            messages_[38] = Strings.CURRENT_REGISTRATION;
            messages_[39] = Strings.MAX_REGISTRATION;
            messages_[40] = Strings.MAX_REGISTRATION_ERROR;
            messages_[41] = Strings.CUSTOMER_MAIL_ADDRESS_ERROR;
            messages_[41] = messages_[41] + Environment.NewLine;
            messages_[42] = Strings.CUSTOMER_PASSWORD_ERROR;
            messages_[42] = messages_[42] + Environment.NewLine;
            // ID 57 is the text returned alone when IsBusy finds it, and ID 56 is its companion
            // contact message.
            messages_[56] = Strings.PLEASE_CONTACT_FENVAREX;
            messages_[56] = messages_[56] + Environment.NewLine;
            messages_[57] = Strings.PLEASE_CONTACT_FENVAREX_ERROR;
            messages_[57] = messages_[57] + Environment.NewLine;
            messages_[43] = Strings.USER_TYPE_ERROR;
            messages_[43] = messages_[43] + Environment.NewLine;
            messages_[44] = Strings.PERSONAL_MAIL_ADDRESS_LENGTH_ERROR;
            messages_[44] = messages_[44] + Environment.NewLine;
            messages_[45] = Strings.CORPORATION_USER_PASSWORD_CHANGE;
            messages_[45] = messages_[45] + Environment.NewLine;
            messages_[46] = Strings.CORPORATION_USER_WARNING;
            messages_[46] = messages_[46] + Environment.NewLine;
            messages_[47] = Strings.CORPORATION_USER_PC_LOCK;
            messages_[47] = messages_[47] + Environment.NewLine;
            messages_[48] = Strings.PERSONAL_USER_PASSWORD_CHANGE;
            messages_[48] = messages_[48] + Environment.NewLine;
            messages_[49] = Strings.PERSONAL_USER_WARNING;
            messages_[49] = messages_[49] + Environment.NewLine;
            messages_[50] = Strings.PERSONAL_USER_PC_LOCK;
            messages_[50] = messages_[50] + Environment.NewLine;
            messages_[51] = Strings.PERSONAL_STANDALONE_END_DATE;
            messages_[51] = messages_[51] + Environment.NewLine;

            // These link strings are placed on their own line inside the notice texts below.
            var maintenance_notice_url = Strings.MAINTENANCE_NOTICE_URL;
            var url = Strings.MAINTENANCING_URL;
            var sales_url = Strings.SALES_URL;

            // IDs 52 and 55 are the notices that CheckNotification collects into every successful
            // result. ID 53 is the text returned alone when maintenance is detected. ID 54 has no
            // trailing line break.
            messages_[52] = Strings.FENVAREX_ONLINE_LICENSE_SYSTEM_MAINTENANCE_NOTICE + Environment.NewLine + maintenance_notice_url.ToString() + Environment.NewLine;
            messages_[53] = Strings.FENVAREX_ONLINE_LICENSE_SYSTEM_MAINTENANCING + Environment.NewLine + url.ToString() + Environment.NewLine;
            messages_[54] = Strings.FENVAREX_ONLINE_LICENSE_SYSTEM_FAULT;
            messages_[55] = Strings.FENVAREX_SALES + Environment.NewLine + sales_url.ToString() + Environment.NewLine;
        }

        /**
         * @brief   システムがメンテナンス中かどうかのチェック
         * @param   メッセージIDの配列
         * @retval  true:メンテナンス中 false:メンテナンス中ではない
         */
        public bool IsMaintenancing(List<int> message_ids) {
            // Scans the IDs and stops at the first 53. An empty list yields false.
            int maintenance = 53;
            foreach (int _id in message_ids) {
                if (maintenance == _id) {
                    return true;
                }
            }
            return false;
        }

        /**
         * @brief   サーバーがビジーかどうかチェックするメソッド
         * @param   メッセージIDの配列
         * return   true:ビジー false:ビジーてはない
         */
        public bool IsBusy(List<int> message_ids) {
            // Same scan as IsMaintenancing, but for ID 57. The callers test maintenance first, so
            // 53 wins when both IDs are present.
            int busy = 57;
            foreach (int _id in message_ids) {
                if (busy == _id) {
                    return true;
                }
            }
            return false;
        }

        /**
         * @brief   作業結果ヘッダの取得
         * @param   作業のタイプ
         * @nparam  言語タイプ
         * @retval  string型（作業結果ヘッダ）
         */
        private string GetHeaderLine(OperationType operation, LanguageType lang) {
            // Lookup uses only the operation's integer value, so the language argument does not
            // change the header. An operation whose value is not 3, 4 or 5 throws
            // KeyNotFoundException.
            string header = "";
            header = operations_[(int)operation];
            return header;
        }

        /**
         * @brief   作業結果エラーヘッダの取得
         * @param   作業のタイプ
         * @param   言語タイプ
         * @retval  string型（作業結果エラーヘッダ）
         */
        private string GetErrorHeaderLine(OperationType operation, LanguageType lang) {
            string header = "";
            // Indexes the failure-header array: positions 0 to 2 hold empty strings and 3 to 5
            // hold the failure texts. Any value above 5 throws IndexOutOfRangeException.
            header = tbl_headers_[(int)operation];
            return header;
        }

        /**
         * @brief   お知らせ文字列の取得
         * @param メッセージID群
         * @retval  string型（お知らせ文字列）
         */
        public string CheckNotification(List<int> message_ids) {
            // Keeps the order of the IDs and adds an extra line break after each notice. A
            // duplicated 52 therefore appears twice, and no matching ID gives an empty string.
            string notification = string.Empty;
            int maintenance_message_notice = 52;
            int sales_message_notice = 55;
            foreach (int _id in message_ids) {
                if ((maintenance_message_notice == _id) || (sales_message_notice == _id)) {
                    notification += GetMessage(_id);
                    notification += Environment.NewLine;
                }
            }
            return notification;
        }

        /**
         * @brief   メッセージの取得（IDの指定）
         * @param   メッセージのID
         * @retval  string型(メッセージ）
         */
        public string GetMessage(int id) {
            // Direct dictionary read, so PrepareMessage must have run, and an unfilled ID throws.
            return messages_[id];
        }

        /**
         * @brief   メッセージの取得
         * @param   作業結果ヘッダ
         * @param   作業のタイプ
         * @param   顧客情報の設定
         * @param   メッセージID群
         * @param   言語タイプ
         * @retval  string型(作業結果メッセージ）
         */
        private string GetMessage(string header, OperationType operation, Information information, List<int> message_ids, LanguageType lang = LanguageType.JAPANESE_ID) {
            int lang_size = int.Parse(((int)lang).ToString(), System.Globalization.NumberStyles.AllowExponent);
            string message = "";
            // ACTIVATION and DEACTIVATION produce only the header. Any operation outside these
            // three cases adds nothing before the notices.
            switch(operation) {
            case OperationType.ACTIVATION:
            case OperationType.DEACTIVATION:
                message += header;
                break;

            case OperationType.COMPARISON:
                message += header;
                // An empty end date skips both the date and its line break, leaving the header's
                // trailing label as the last text on that line.
                if (information.end_date_.Length > 0) {
                    message += Whale.EndDateToFinalDate(information.end_date_);
                    message += System.Environment.NewLine;
                }

                // Message 51 is copied only when present among the IDs, once for each occurrence.
                int standalone = 51;
                foreach (int _id in message_ids) {
                    if (standalone == _id) {
                        message += GetMessage(_id);
                    }
                }

                // The map pairs each count ID with its value. For example, IDs [38, 39] with
                // counts 3 and 5 append messages_[38]+"3" and messages_[39]+"5", each on its own
                // line, in the order the IDs arrive.
                int current_registration = 38;
                int max_registration = 39;
                Dictionary<int, int> arr = new Dictionary<int, int>();
                arr[current_registration] = information.registration_count_;
                arr[max_registration] = information.max_registration_count_;
                foreach (int _id in message_ids) {
                    if ((current_registration == _id) || (max_registration == _id)) {
                        message += GetMessage(_id);
                        message += arr[_id].ToString();
                        message += System.Environment.NewLine;
                    }
                }
                // A blank line closes the comparison block before the notices.
                message += System.Environment.NewLine;
                break;
            }
            // Notices are appended after the body for every operation, including those that hit no
            // case.
            message += CheckNotification(message_ids);
            return message;
        }
        
        /**
         * @brief   結果メッセージの作成
         * @param   成功/失敗
         * @param   顧客情報
         * @param   作業のタイプ
         * @param   メッセージID群
         * @param   言語タイプ
         * @retval  string型（結果メッセージ）
         */
        public string CreateOutputMessage(bool success, Information information, OperationType operation, List<int> message_ids, LanguageType lang = LanguageType.JAPANESE_ID) {
            string output = "";
            // Maintenance and busy replies replace the whole output, so no header or other IDs
            // appear with them.
            if (true == IsMaintenancing(message_ids)) {
                output += messages_[53];
                return output;
            }
            if (true == IsBusy(message_ids)) {
                output += messages_[57];
                return output;
            }
            if(success == true) {
                string header = string.Empty;
                header = GetHeaderLine(operation, lang);
                output += GetMessage(header, operation, information, message_ids, lang);
            }
            else
            {
                // Failure output starts from the failure header, followed by a blank line, and
                // every ID's message is appended in order.
                output = GetErrorHeaderLine(operation, lang);
                output += System.Environment.NewLine;
                output += System.Environment.NewLine;
                foreach (int _id in message_ids)
                {
                    output += GetMessage(_id);
                }
                {
                    // Both dates are appended whenever they are non-empty, whatever IDs were sent.
                    // The end date goes through Whale.EndDateToFinalDate first.
                    if(information.start_date_.Length > 0) {
                        var wk = information.start_date_;
                        output += wk;
                        output += System.Environment.NewLine;
                    }
                    if (information.end_date_.Length > 0) {
                        var wk = Whale.EndDateToFinalDate( information.end_date_ );
                        output += wk;
                        output += System.Environment.NewLine;
                    }
                }
            }
            return output;
        }

        /**
         * @brief   顧客情報メッセージの作成
         * @param   作業結果メッセージ　※ヘッダの作成で作成する
         * @param   顧客情報
         * @retval  string型（顧客情報メッセージ）
         */
        private string CreateCustomerInformationMessage(string header, Information information) {
            string output = "";
            // The result is the header followed by two line breaks, one added to the header and
            // one after it.
            header += System.Environment.NewLine;
            output += header;
            output += System.Environment.NewLine;
            return output;
        }

        /**
         * @brief   アクティベーション情報メッセージの作成
         * @param   作業結果メッセージ　※ヘッダの作成で作成する
         * @param   顧客情報
         */
        private string CreateLicenceInformationMessage(string header, Information information) {
            string output = "";
            header += System.Environment.NewLine;
            output += header;
            output += System.Environment.NewLine;
            return output;
        }

        /**
         * @brief   メッセージの作成
         * @param   作業結果メッセージ　※ヘッダの作成で作成する
         * @param   顧客情報
         * @retval  string型（システム管理者メッセージ）
         */
        public string CreateLicenseMessage(string header, LicenseInformation information) {
            string output = "";
            // Same shape as the two private builders: the header plus two line breaks.
            header += System.Environment.NewLine;
            output += header;
            output += System.Environment.NewLine;
            return output;
        }

        /**
         * @brief   メッセージの作成
         * @param   作業結果メッセージ
         * @param   作業のタイプ
         * @param   顧客情報
         * @param   メッセージID群
         * @param   言語タイプ
         * @retval  string型（作業結果メッセージ）
         */ 
        public string CreateMessage(string header, OperationType operation, LicenseInformation information, List<int> message_ids, LanguageType lang) {
            int lang_size = int.Parse(((int)lang).ToString(), System.Globalization.NumberStyles.AllowExponent);
            string message = "";
            switch(operation) {
            case OperationType.ACTIVATION:
            case OperationType.DEACTIVATION:
                message += header;
                break;

            // This variant appends the end date unconverted, copies message 51 and adds no
            // registration counts and no closing blank line. Notices still follow.
            case OperationType.COMPARISON:
                message += header;
                if (information.end_date_.Length > 0) {
                    message += information.end_date_;
                    message += System.Environment.NewLine;
                }
                int standalone = 51;
                foreach (int _id in message_ids) {
                    if (standalone == _id) {
                        message += GetMessage(_id);
                    }
                }
                break;
            }
            message += CheckNotification(message_ids);
            return message;
        }

        /**
         * @brief   結果メッセージの作成
         * @param   成功/失敗
         * @param   設定のタイプ
         * @param   顧客情報
         * @param   メッセージID群
         * @param   新規導入フラグ
         * @param   言語タイプ
         * @retval  string型（結果メッセージ）
         */
        public string CreateClientOutputMessage(bool success, LicenseInformation information, OperationType operation,
                List<int> message_ids, bool comparison_flg, LanguageType lang) {
            // Same short-circuit order as CreateOutputMessage: maintenance first, then busy.
            string output = "";
            if (true == IsMaintenancing(message_ids)) {
                output += messages_[53];
                return output;
            }
            if (true == IsBusy(message_ids)) {
                output += messages_[57];
                return output;
            }
            if (true == success) {
                string header = string.Empty;
                // When the flag is set, a fixed confirmation line goes before the operation
                // header.
                if (true == comparison_flg) {
                    header = header + "承認されました。" + Environment.NewLine;
                }
                header += GetHeaderLine(operation, lang);
                output += CreateMessage(header, operation, information, message_ids, lang);
            }
            else
            {
                output = GetErrorHeaderLine(operation, lang);
                output += System.Environment.NewLine;
                output += System.Environment.NewLine;
                // Stays -1 unless ID 19 or 20 appears, and holds the last of them seen. It gates
                // the dates so they only follow the date-error messages whose labels they
                // complete.
                int start_flg = -1;
                foreach (int _id in message_ids)
                {
                    output += GetMessage(_id);
                    if(_id == 19 || _id == 20) {
                        start_flg = _id;
                    }
                }
                {
                    if(start_flg != -1) {
                        if (information.start_date_.Length > 0) {
                            var wk = information.start_date_;
                            output += wk;
                            output += System.Environment.NewLine;
                        }
                        if (information.end_date_.Length > 0) {
                            // The end date is appended as stored, without the Whale conversion
                            // used in CreateOutputMessage.
                            var wk = information.end_date_;
                            output += wk;
                            output += System.Environment.NewLine;
                        }
                    }
                }
            }
            return output;
        }

        /**
         * @brief   メッセージの作成
         * @param   検索文字列
         * @retval  メッセージIDの配列
         */
        private List<int> CreateMessageId(string _msg){
            // Each "error:" is followed by a number that runs up to the next "\n". For
            // "error:19\nerror:20\n", the first pass finds index 0 and newline 8 and parses "19".
            // The second finds index 9 and newline 17 and parses "20". The third search from 17
            // finds nothing, so the result is [19, 20].
            List<int> message_ids = new List<int>();
            int start = 0;
            for(;;) {
                if(start >= _msg.Length) {
                    break;
                }
                int index = _msg.IndexOf("error:", start);
                if(index < 0) {
                    break;
                }
                // The next search resumes at this newline, so every "error:" is read exactly once.
                start = _msg.IndexOf("\n", index);
                string wk = _msg.Substring(index+"error:".Length, (start - (index+"error:".Length)));
                message_ids.Add(int.Parse(wk));
            }
            return message_ids;
        }

        /**
         * @brief   エラーメッセージの確認
         * @param   入力文字列
         * @param   作業の種類
         * @param   言語の種類
         * @retval  string型（エラーメッセージ）
         */
        public string CheckErrorMessage(string _json, OperationType operation = OperationType.ACTIVATION, LanguageType lang = LanguageType.JAPANESE_ID) {
            string result = _json;
            // The match starts at the first line containing "error:" and runs greedily to that
            // line's last "error:". It equals "error:" only when that line begins with the prefix
            // and holds it once. For example, "server_error:12\n" yields "server_error:".
            string error = System.Text.RegularExpressions.Regex.Match(_json, "(.*)error:(?<=.+)").Value;
            if (error.Length > 0) {
                // A plain "error:" reply is turned into a full failure message built from its IDs
                // and dates.
                if (true == error.Equals("error:")) {
                    result = CreateErrorMessage(operation, _json, lang);
                    return result;
                }
                else if (true == error.Equals("server_error:")) {
                    // Returns the contact text directly from Strings, without the line break that
                    // messages_[56] carries.
                    result = Strings.PLEASE_CONTACT_FENVAREX;
                    return result;
                }
                else if (true == error.Equals("floatingserver_error:")) {
                    // Returns everything after the prefix up to the end of that line. If the
                    // prefix stands alone, the result is empty.
                    error = System.Text.RegularExpressions.Regex.Match(_json, "(?<=floatingserver_error:).+").Value;
                    return error;
                }
                else if (true == error.Equals("connect_error:")) {
                    error = System.Text.RegularExpressions.Regex.Match(_json, "(?<=connect_error:).+").Value;
                    return error;
                }
                else if (true == error.Equals("proxy_error:")) {
                    error = System.Text.RegularExpressions.Regex.Match(_json, "(?<=proxy_error:).+").Value;
                    return error;
                }
            }
            // With no "error:" match, or an unlisted prefix, the input text is returned unchanged.
            return result;
        }

        /**
         * @brief   エラーメッセージの作成
         * @param   作業のタイプ
         * @param   エラーメッセージ
         * @param   言語タイプ
         * @retval  string型（エラーメッセージ）
         */ 
        private string CreateErrorMessage(OperationType _operation, string _msg, LanguageType _lang = LanguageType.JAPANESE_ID) {
            string output = "";
            // The IDs come from the raw reply, so maintenance and busy checks apply here just as
            // on the flag-based paths.
            var message_ids = CreateMessageId(_msg);
            if(true == IsMaintenancing(message_ids)) {
                output += messages_[53];
                return output;
            }
            if (true == IsBusy(message_ids)) {
                output += messages_[57];
                return output;
            }
            // The header and blank line come first, then every ID's message in order.
            output = GetErrorHeaderLine(_operation, _lang);
            output += System.Environment.NewLine;
            output += System.Environment.NewLine;
            foreach (int _id in message_ids)
            {
                output += GetMessage(_id);
            }
            {
                // Each value runs from just after its label to the next "\n" and is appended
                // without a line break. For example, "start_date:abc\n" adds "abc" directly after
                // the last message, which for ID 19 is its date label.
                string start_date = "start_date:";
                int length = 0;
                int index = _msg.IndexOf(start_date);
                int end = 0;
                string wk = "";
                if(index >= 0) {
                    end = _msg.IndexOf("\n", index);
                    length = start_date.Length;
                    wk = _msg.Substring(index + length, end - (index + length));
                    output += wk;
                }
                string end_date = "end_date:";
                index = _msg.IndexOf(end_date);
                if (index >= 0) {
                    end = _msg.IndexOf("\n", index);
                    length = end_date.Length;
                    wk = _msg.Substring(index + length, end - (index + length));
                    output += wk;
                }
            }
            return output;
        }

        /**
         * @brief   エラーヘッダメッセージ
         */
        readonly string[] tbl_headers_ = { 
                             "",
                             "",
                             "",
        /*  Activation  */   Strings.ACTIVATION_OPERATION_FAILED,
        /*  Comparison  */   Strings.COMPARISON_OPERATION_FAILED,
        /*  Deactivation*/   Strings.DEACTIVATION_OPERATION_FAILED,
        };

        /**
         * @brief   メッセージの作成用
         */
        private Dictionary<int, string> messages_ = new Dictionary<int, string>();
        /**
         * @brief   メッセージの作成用
         */
        private Dictionary<int, string> operations_ = new Dictionary<int, string>();

    }
}
