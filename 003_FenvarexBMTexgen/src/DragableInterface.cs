namespace Fenvarex.BM.Texgen
{
    /// <summary>
    /// ドラッグ可能なNodeで実装するインターフェース
    /// </summary>
    public interface DragableInterface
    {
        /// <summary>
        /// ドラッグ中のイベントハンドラ
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="move_diff_x"></param>
        /// <param name="move_diff_y"></param>
        void Dragging(DragDetailBase detail, int move_diff_x, int move_diff_y);
        /// <summary>
        /// ドラッグ終了時のイベントハンドラ
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        void DragEnd(DragDetailBase detail, int x, int y);
    }
}
