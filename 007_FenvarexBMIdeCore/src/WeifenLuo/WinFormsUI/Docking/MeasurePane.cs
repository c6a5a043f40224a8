/*
 * Shares two size constants: a minimum pane size of 24 and a splitter size of 4.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
    internal static class MeasurePane
    {
        public const int MinSize = 24;
    };

    internal static class Measures
    {
        public const int SplitterSize = 4;
    };
}
