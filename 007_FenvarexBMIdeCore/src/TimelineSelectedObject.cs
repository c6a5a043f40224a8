/*
 * Groups a selected timeline item's interface, drag detail and curve panel.
 */
namespace Fenvarex.BM.IdeCore
{
    public class TimelineSelectedObject
    {
        public ITimelineSelectable Interface { get; set; }
        public DragDetailBase Detail { get; set; }
        public TimelineCurvePanelBase Node { get; set; }
    }
}
