/*
 * Records which kind of drag is under way: undefined, a move, or one of eight resize kinds.
 */
namespace Fenvarex.BM.IdeCore
{
    public class DragDetailBase
    {
        public enum TypeConst
        {
            Undefined, Move,
            ResizeT, ResizeTR, ResizeR, ResizeDR, ResizeD,
            ResizeDL, ResizeL, ResizeTL
        }

        /// <summary>
        /// Starts as Undefined, the enum's zero default, until it is assigned.
        /// </summary>
        public DragDetailBase.TypeConst Type { get; set; }

    }
}
