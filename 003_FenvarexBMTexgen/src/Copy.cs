/*
 * Deep-copies a serializable object graph by writing it with BinaryFormatter to a memory stream
 * and reading it back.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Fenvarex.BM.Texgen
{
    public static class Copy
    {
        /// <summary>
        /// オブジェクトのディープコピーを作成します。
        /// </summary>
        /// <typeparam name="T">ディープコピーを行うオブジェクトの型</typeparam>
        /// <param name="target">ディープコピーするオブジェクト</param>
        /// <returns>ディープコピー結果</returns>
        public static T DeepCopyClone<T>(T target)
        {
            object result = null;
            using (MemoryStream lMemoryStream = new MemoryStream())
            {
                BinaryFormatter lBinaryFormatter = new BinaryFormatter();
                lBinaryFormatter.Serialize(lMemoryStream, target);
                // Rewinds the stream so Deserialize reads from the start, not from the end just
                // written.
                lMemoryStream.Position = 0;
                result = lBinaryFormatter.Deserialize(lMemoryStream);
            }

            // NonSerialized fields, such as an element's Image and parent, come back null, because
            // deserialization runs no constructor or field initialiser.
            return (T)result;
        }
    }
}
