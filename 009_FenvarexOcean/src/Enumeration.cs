/*
 * Holds the enumerations the license client shares. MessageID values are cast to int to look up
 * display text in the message table, and the server replies with lists of these same numbers.
 * LanguageType and OperationType are also cast to int and sent to the license servers as the
 * "language" and "operation" fields. Because their numbers leave the process, changing any value
 * or the order of LanguageType members changes what is sent and looked up.
 */
namespace Fenvarex.Ocean
{
    /// <summary>
    /// Each value is a key into the message table and must equal the number the server sends in
    /// message_id_. The numbering is not contiguous: 9 to 12 and 34 are not assigned. Adding a
    /// member therefore needs an explicit value agreed with the server, not just the next integer.
    /// </summary>
    public enum MessageID
    {
        USER_NAME_INPUT_ERROR_ID = 0,                    //保護者様ユーザー名が未入力、または半角英数字ではありません。
        USER_NAME_LENGTH_ERROR_ID = 1,                   //保護者様ユーザー名の文字数が13文字以下ではありません。
        USER_PASSWORD_INPUT_ERROR_ID = 2,                //パスワードが未入力、または半角英数字ではありません。
        USER_PASSWORD_LENGTH_ERROR_ID = 3,               //パスワードの文字数が8文字以上ではありません。
        USER_SERIAL_ID_INPUT_ERROR_ID = 4,               //製品番号が未入力、または半角英数字ではありません。
        USER_SERIAL_ID_LENGTH_ERROR_ID = 5,              //正しいライセンス製品番号と社内製品番号を入力してください。
        USER_NAME_NO_INPUT_ERROR_ID = 6,                 //保護者様ユーザー名が入力されていません。
        USER_PASSWORD_NO_INPUT_ERROR_ID = 7,             //パスワードが入力されていません。
        USER_SERIAL_ID_NO_INPUT_ERROR_ID = 8,            //解除する製品番号が入力されていません。
        USER_EMAIL_INPUT_ERROR_ID = 13,                  //メールアドレスが未入力、または半角英数字ではありません。
        USER_EMAIL_NO_INPUT_ERROR_ID = 14,               //メールアドレスが入力されていません
        CUSTOMER_INFORMATION_ERROR_ID = 15,              //お客様情報が照合できませんでした。お手数ですがサポート窓口までご連絡ください。
        CUSTOMER_INFORMATION_UPDATE_ERROR_ID = 16,       //お客様情報の取得・更新に失敗しました。サポート窓口までご連絡ください。
        CUSTOMER_INFORMATION_DUPLICATION_ERROR_ID = 17,  //お客様情報が2件以上照合されました。サポート窓口までご連絡ください。
        CUSTOMER_INFORMATION_INTEGRITY_ERROR_ID = 18,    //お客様情報の整合性エラーが発生しました。サポート窓口までご連絡ください。
        CUSTOMER_INFORMATION_START_DATE_ERROR_ID = 19,   //お客様情報の開始期限が照合できませんでした。有効期限を確認してください。
        CUSTOMER_INFORMATION_END_DATE_ERROR_ID = 20,     //お客様情報の終了期限が照合できませんでした。有効期限を確認してください。
        SERIAL_ID_ACTIVATION_ERROR_ID = 21,              //お客様情報が照合できませんでした。お手数ですがサポート窓口までご連絡ください。
        SERIAL_ID_INPUT_DEACTIVATION_ERROR_ID = 22,      //解除する製品番号が入力されていません。
        SERIAL_ID_INPUT_COMPARISON_ERROR_ID = 23,        //製品番号が入力されていません。
        USER_ID_SERIAL_ID_INPUT_ERROR_ID = 24,           //個人用ユーザーIDはMAC-IDの形式ではありません。
        USER_MAIL_ADDRESS_SERIAL_ID_INPUT_ERROR_ID = 25, //個人用ユーザーIDは半角英数字のメールアドレスの形式ではありません。
        MAC_ADDRESS_INPUT_DEACTIVATION_ERROR_ID = 26,    //コンピュータ情報が取得できませんでした。解除する製品番号が入力されていません。
        MAC_ADDRESS_INPUT_COMPARISON_ERROR_ID = 27,      //コンピュータ情報が取得できませんでした。ユーザーIDが入力されていません。
        DEACTIVATION_ERROR_ID = 28,                      //入力されたユーザーIDまたはパスワードが正しくありません。解除できませんでした。
        DEACTIVATION_UPDATE_ERROR_ID = 29,               //解除情報の更新に失敗しました。サポート窓口までご連絡ください。
        COMPARISON_ERROR_ID = 30,                        //入力されたユーザーIDまたはパスワードが正しくありません。
        CORPORATION_INFORMATION_ERROR_ID = 31,           //ライセンスファイルのキーの管理ファイル、またはパスワードが正しくありません。
        LICENCE_INFORMATION_ERROR_ID = 32,               //ライセンス情報が参照できませんでした。お手数ですがサポート窓口までご連絡ください。
        LICENCE_INFORMATION_INSERT_ERROR_ID = 33,        //ライセンス情報の登録・更新に失敗しました。サポート窓口までご連絡ください。
        LICENCE_INFORMATION_DUPLICATION_ERROR_ID = 35,   //ライセンス情報が2件以上照合されました。サポート窓口までご連絡ください。
        LICENCE_INFORMATION_MATCHING_ERROR_ID = 36,      //ライセンス情報が照合できませんでした。ライセンスの有効期限が切れた可能性があります。サポート窓口までご連絡ください。
        LICENCE_INFORMATION_MAC_ADDRESS_ERROR_ID = 37,   //コンピュータ情報が不一致です。この製品番号は他のコンピュータで使用されています。
        /// <summary>
        /// This text and the next one contain a %s slot for a count of computers, so they are meant
        /// to be filled with a number before display.
        /// </summary>
        CURRENT_REGISTRATION_ID = 38,                    //現在 「%s」 台のコンピュータに登録されています。
        MAX_REGISTRATION_ID = 39,                        //ライセンスファイルには「%s」 台のコンピュータまで登録可能です。
        MAX_REGISTRATION_ERROR_ID = 40,                  //最大登録台数を超えているため、サポート窓口までご連絡ください。
        CUSTOMER_MAIL_ADDRESS_ERROR_ID = 41,             //お客様情報のメールアドレスが照合できませんでした。お手数ですがサポート窓口までご連絡ください。
        CUSTOMER_PASSWORD_ERROR_ID = 42,                 //お客様情報のパスワードが照合できませんでした。お手数ですがサポート窓口までご連絡ください。
        USER_TYPE_ERROR_ID = 43,                         //ライセンス形態が法人ライセンスではありません。サポート窓口までご連絡ください。
        PERSONAL_MAIL_ADDRESS_LENGTH_ERROR_ID = 44,      //メールアドレスの文字数が45字を超えています。
        CORPORATION_USER_PASSWORD_CHANGE_ID = 45,        //ライセンスの有効期限が切れています。新しいファイルを購入してください。
        CORPORATION_USER_WARNING_ID = 46,                //オンラインライセンスサーバーと疎通ができないため
        CORPORATION_USER_PC_LOCK_ID = 47,                //ライセンスファイルはインストール以降4時間経過しました。
        PERSONAL_USER_PASSWORD_CHANGE_ID = 48,           //ライセンスの有効期限が切れています。新しいファイルを購入してください。
        PERSONAL_USER_WARNING_ID = 49,                   //オンラインライセンスサーバーと疎通ができないため
        PERSONAL_USER_PC_LOCK_ID = 50,
        PERSONAL_STANDALONE_END_DATE_ID = 51,            //末日は契約開始日の1年後までの日付に設定できません。
        FENVAREX_ONLINE_LICENSE_SYSTEM_MAINTENANCE_NOTICE_ID = 52,       //【※メンテナンスのお知らせ※】
        FENVAREX_ONLINE_LICENSE_SYSTEM_MAINTENANCING_ID = 53,            //現在メンテナンス中です。
        FENVAREX_ONLINE_LICENSE_SYSTEM_FAULT_ID = 54,                    //正常に認証処理が完了しませんでした。
        FENVAREX_SALES_ID = 55,                                          //サポート窓口
        PLEASE_CONTACT_FENVAREX_ID = 56,
        PLEASE_CONTACT_FENVAREX_ERROR_ID = 57,
    };

    /// <summary>
    /// No explicit values are given, so ENGLISH_ID is 0 and JAPANESE_ID is 1. Whale sends
    /// (int)Language to the server, so inserting a member above JAPANESE_ID would change the number
    /// it sends.
    /// </summary>
    public enum LanguageType
    {
        ENGLISH_ID,
        JAPANESE_ID,
    }

    /// <summary>
    /// These values start at 3 and are sent to the server as (int)operation. In the
    /// floating-license path, a successful COMPARISON sets the authenticated flag the same way
    /// ACTIVATION does, and only DEACTIVATION clears it.
    /// </summary>
    public enum OperationType
    {
        ACTIVATION = 3,
        COMPARISON = 4,
        DEACTIVATION = 5,
    };


}
