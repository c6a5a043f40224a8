/*
 * Public-field license record with the same fields as Information minus the registration counts;
 * its empty constructor leaves strings and message_id_ null.
 */
using System.Collections.Generic;

namespace Fenvarex.Ocean
{
    public class LicenseInformation
    {
        public string mail_address_;    // メールアドレス
        public string password_;        // パスワード
        public string serial_id_;       // シリアルID
        public string start_date_;      // 使用開始日
        public string end_date_;        // 使用終了日
        public int grace_period_;       // 猶予期間
        public bool result_;            // 結果
        public List<byte> message_id_;  // 戻りメッセージ

        public LicenseInformation()
        {
        }
    }
}
