using System.Collections.Generic;

namespace Fenvarex.BM.IdeCore {
	/// <summary>
	/// Exposes only the count and a membership test, with no member that changes the collection.
	/// </summary>
	public interface IReadOnlyCollection<T> : IEnumerable<T> {
		/// <summary>
		/// コレクションに含まれる要素の数を取得します。
		/// </summary>
		int Count { get; }
		/// <summary>
		/// コレクションに特定の値が格納されているかどうかを確認します。
		/// </summary>
		/// <param name="item">コレクション内での検索対象のオブジェクト。</param>
		/// <returns>item が ICollection 内に見つかった場合は true。それ以外の場合は false。</returns>
		bool Contains(T item);
	};
}
