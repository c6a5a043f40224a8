namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Windows message constants the views test in WndProc.
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_ACTIVATE = 0x0006;
        public const int WA_ACTIVE = 1;
        public const int WA_CLICKACTIVE = 2;
        public const int WM_MOUSEACTIVATE = 0x0021;
    }
}
