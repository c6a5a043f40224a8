namespace Fenvarex
{
    /// <summary>
    /// インデクサを持ち、大きさが分かっている型を表すインタフェース。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IFixedCollection<T>
    {
        /// <summary>
        /// 型Tの内容を取得、又は設定する。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        T this[int index] { get; set; }

        /// <summary>
        /// 要素数を取得する。
        /// </summary>
        int Count { get; }
    }
}
