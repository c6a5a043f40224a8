/*
 * Plain data record for a license account: credentials, serial ID, usage period, registration
 * count against its limit, and a result flag with message ID bytes.
 */
using System.Collections.Generic;

namespace Fenvarex.Ocean
{
    public class Information
    {
        public string mail_address_;      // メールアドレス
        public string password_;          // パスワード
        public string serial_id_;         // シリアルID
        public string start_date_;        // 使用開始日
        public string end_date_;          // 使用終了日
        public int grace_period_;         // 猶予期間
        public int registration_count_;   // 現在のライセンス登録数
        public int max_registration_count_;   // ライセンス登録限界数
        public bool result_;              // 結果
        public List<byte> message_id_;    // 処理メッセージID

        /// <summary>
        /// Strings and message_id_ stay null and the numbers zero until a caller assigns them.
        /// </summary>
        public Information()
        {
        }
    }


}
