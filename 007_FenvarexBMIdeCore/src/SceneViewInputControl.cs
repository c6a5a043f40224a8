/*
 * Keeps a snapshot of the scene camera's distance, rotation and target, taken when a mouse button
 * goes down in the panel passed to the base class. OnMouseDown writes into one BeginInfo instance
 * held for the control's lifetime. The Begin properties read that instance back, so the values
 * stay as of the last press until the next call.
 */
using System.Windows.Forms;

using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// シーンビュー入力コントロール
    /// </summary>
    public class SceneViewInputControl:InputControlBase
    {
        /// <summary>
        /// The vector fields start as new instances, so the Begin properties return a vector even
        /// before the first OnMouseDown.
        /// </summary>
        public class BeginInfo
        {
            private float camera_dist_ = 0.0f;

            /// <summary>
            /// カメラ距離
            /// </summary>
            public float camera_dist { get { return camera_dist_; } set { camera_dist_ = value; } }

            private Vector3 camera_rot_ = new Vector3();

            /// <summary>
            /// カメラ回転
            /// </summary>
            public Vector3 camera_rot { get { return camera_rot_; } set { camera_rot_ = value; } }

            private Vector3 camera_tar_ = new Vector3();

            /// <summary>
            /// カメラターゲット
            /// </summary>
            public Vector3 camera_tar { get { return camera_tar_; } set { camera_tar_ = value; } }

            /// <summary>
            /// シフトが押されたか
            /// </summary>
            public bool IsPushS { get; set; }
        }

        /// <summary>
        /// マウス押下開始時のカメラ情報
        /// </summary>
        private BeginInfo begin_ = new BeginInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SceneViewInputControl( Panel panel )
            : base( panel )
        {
        }

        /// <summary>
        /// マウスダウン時のカメラ距離
        /// </summary>
        public float BeginCameraDist { get { return begin_.camera_dist; } }

        /// <summary>
        /// マウスダウン時のカメラ回転
        /// </summary>
        public Vector3 BeginCameraRot { get { return begin_.camera_rot; } }

        /// <summary>
        /// マウスダウン時のカメラターゲット
        /// </summary>
        public Vector3 BeginCameraTar { get { return begin_.camera_tar; } }

        /// <summary>
        /// マウスダウン時の呼び出し
        /// </summary>
        public void OnMouseDown( float camera_dist, Vector3 camera_rot, Vector3 camera_tar )
        {
            // The distance is a float, so plain assignment stores it. The two vectors go through
            // copy instead of being assigned, so the same BeginInfo vector objects are kept across
            // presses.
            begin_.camera_dist = camera_dist;
            camera_rot.copy( begin_.camera_rot );
            camera_tar.copy( begin_.camera_tar );
        }


    }
}
