/*
 * Encrypts and decrypts strings using Rijndael with a 256-bit key, a 256-bit block, CBC mode and
 * zero padding. The key and IV are fixed strings set in the constructor. Callers fetch them
 * through the two getters and pass them back into EncryptRJ256 and DecryptRJ256, which is how
 * Whale uses this class. Ciphertext is carried as Base64, so it can travel in an HTTP body or
 * serve as text. With a fixed IV, the same plaintext always produces the same Base64 string, and
 * Whale relies on that stable output to build registry key names.
 */
using System;
using System.Linq;
using System.Text;

using System.Security.Cryptography;
using System.IO;


namespace Fenvarex.Ocean
{
    /// <summary>
    /// 疑似的な暗号化
    /// </summary>
    public class Utsubo
    {
        /// <summary>
        /// The key and IV strings are converted to UTF-8 bytes when used. Each must come to exactly
        /// 32 bytes to match the 256-bit key and block sizes set in the two methods.
        /// </summary>
        private string  manbo;
        private string  iwashi;

        public Utsubo()
        {
            this.manbo = "REPLACE_WITH_32_CHARACTER_KEY___";
            this.iwashi = "REPLACE_WITH_32_CHARACTER_IV____";
        }

        public string GetKey()
        {
            return this.manbo;
        }

        public string GetInitializationVector()
        {
            return this.iwashi;
        }


        /// <summary>
        /// Rijndael(256bitブロック)のCBC方式で暗号化する
        /// </summary>
        /// <param name="prm_key">暗号化キー文字列</param>
        /// <param name="prm_iv">初期ベクトル文字列</param>
        /// <param name="prm_text_to_encrypt">暗号化する文字列</param>
        /// <returns></returns>
        public string EncryptRJ256(string prm_key, string prm_iv, string prm_text_to_encrypt)
        {
            string sEncrypted = prm_text_to_encrypt;

            // Rijndael クラスを生成
            RijndaelManaged myRijndael = new RijndaelManaged();

            // Zero padding fills the last block with 0x00 bytes. Example: a 10-byte plaintext
            // becomes one 32-byte block, which is 44 Base64 characters. A plaintext that is
            // already a multiple of 32 bytes gets no extra block.
            myRijndael.Padding = PaddingMode.Zeros;
            myRijndael.Mode = CipherMode.CBC;

            // 鍵と初期化ベクトルを設定
            myRijndael.KeySize = 256;
            myRijndael.BlockSize = 256;
            byte[] key = Encoding.UTF8.GetBytes(prm_key);
            byte[] iv = Encoding.UTF8.GetBytes(prm_iv);

            // 暗号化オブジェクトの作成
            ICryptoTransform encryptor = myRijndael.CreateEncryptor(key, iv);

            // メモリストリームオブジェクトの作成
            MemoryStream msEncrypt = new MemoryStream();

            // 暗号ストリームの宣言
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            byte[] toEncryptedBytes = Encoding.UTF8.GetBytes(sEncrypted);

            //暗号文
            csEncrypt.Write(toEncryptedBytes, 0, toEncryptedBytes.Length);
            csEncrypt.FlushFinalBlock();

            byte[] encryptedBytes = msEncrypt.ToArray();

            // Base64 output keeps the ciphertext ASCII-only, which SendToServer depends on when it
            // encodes the body with ASCII.
            return System.Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Rijndael(256bitブロック)のCBC方式で復号する
        /// </summary>
        /// <param name="prm_key">暗号化キー文字列</param>
        /// <param name="prm_iv">初期ベクトル文字列</param>
        /// <param name="prm_text_to_decrypt">復号する文字列</param>
        /// <returns></returns>
        public string DecryptRJ256(string prm_key, string prm_iv, string prm_text_to_decrypt)
        {
            string sDecrypted = prm_text_to_decrypt;

            // Rijndael クラスを生成
            RijndaelManaged myRijndael = new RijndaelManaged();

            myRijndael.Padding = PaddingMode.Zeros;
            myRijndael.Mode = CipherMode.CBC;

            // 鍵と初期化ベクトルを設定
            myRijndael.KeySize = 256;
            myRijndael.BlockSize = 256;
            byte[] key = Encoding.UTF8.GetBytes(prm_key);
            byte[] iv = Encoding.UTF8.GetBytes(prm_iv);

            // 復号オブジェクトの作成
            ICryptoTransform decryptor = myRijndael.CreateDecryptor(key, iv);

            byte[] toDecryptedBytes = System.Convert.FromBase64String(sDecrypted);
            // The output buffer is as long as the ciphertext, so the zero padding bytes come back
            // as trailing NUL characters in the string. Whale.DecodeUserInformation strips them.
            byte[] clear = new byte[toDecryptedBytes.Length];

            MemoryStream msDecrypt = new MemoryStream(toDecryptedBytes);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

            csDecrypt.Read(clear, 0, clear.Length);

            return Encoding.UTF8.GetString(clear);
        }
    }
}
