/*
 * Collects redraw requests as flags, one per view plus a few options, so requests from several
 * places can be combined before drawing. Merge ORs another set into this one, while SetAll and
 * FirstAll raise the view flags in one call. TimelineRepaintDetail adds options that concern only
 * the timeline.
 */
namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// 再描画リクエストを一カ所に集め描画司令部を作る事で描画プロセスを整理する
    /// </summary>
    public class RepaintDetail
    {
        public bool SceneView { get; set; }
        public bool SchematicView { get; set; }
        public bool SchematicViewReset { get; set; }
        public bool TimelineView { get; set; }
        public bool TexgenView { get; set; }

        public bool OnlyNodeNameChange { get; set; }

        public bool TimelineViewForceRebuild { get; set; }

        /// <summary>
        /// Raises every view flag and the timeline rebuild, clears SchematicViewReset, and leaves
        /// OnlyNodeNameChange as it was.
        /// </summary>
        public void SetAll()
        {
            this.SceneView = true;
            this.SchematicView = true;
            this.SchematicViewReset = false;
            this.TimelineView = true;
            this.TexgenView = true;
            this.TimelineViewForceRebuild = true;
        }

        /// <summary>
        /// Same as SetAll except that it also requests a schematic reset.
        /// </summary>
        public void FirstAll()
        {
            this.SceneView = true;
            this.SchematicView = true;
            this.SchematicViewReset = true;
            this.TimelineView = true;
            this.TexgenView = true;
            this.TimelineViewForceRebuild = true;
        }

        /// <summary>
        /// Flags are only ever raised, never cleared. If this has SceneView false and src has it
        /// true, it becomes true; if src has it false, it stays as it was. Merging several sets
        /// gives the same result in any order. src must not be null.
        /// </summary>
        public void Merge(RepaintDetail src)
        {
            if (src.SceneView) this.SceneView = true;
            if (src.SchematicView) this.SchematicView = true;
            if (src.SchematicViewReset) this.SchematicViewReset = true;
            if (src.TimelineView) this.TimelineView = true;
            if (src.TexgenView) this.TexgenView = true;

            if (src.OnlyNodeNameChange) this.OnlyNodeNameChange = true;
            if (src.TimelineViewForceRebuild) this.TimelineViewForceRebuild = true;
        }
    }

    internal class TimelineRepaintDetail : RepaintDetail
    {
        public bool TimelineView_BuildVertex { get; set; }
        public TimelineCurvePanelDrawUnitBase TargetCurve { get; set; }

        /// <summary>
        /// A new timeline detail asks for a vertex build by default, and TargetCurve starts unset.
        /// </summary>
        public TimelineRepaintDetail()
        {
            TimelineView_BuildVertex = true;
            TargetCurve = null;
        }
    }
}
