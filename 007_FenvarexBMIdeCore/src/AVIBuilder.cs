using System;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// Every stage is empty, so Execute on this builder only does the shared setup and restore and
    /// returns true.
    /// </summary>
    public class AVIBuilder : BaseBuilder
    {

        public AVIBuilder(SceneView view, string fileName, IntPtr handle)
            : base(view)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        #region IMoveBuilder メンバ

        public override void Begin()
        {
        }

        public override bool DoExecute()
        {
            return true;
        }

        public override void End()
        {
        }
        #endregion
    }
}
