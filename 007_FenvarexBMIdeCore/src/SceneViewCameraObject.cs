/*
 * Models an orbit camera from a distance, a rotation in degrees and a target point, and turns
 * these into world, pose, view and projection matrices. The constructor calls Reset, so every
 * instance starts at distance 120, pitched 20 degrees on x, and aimed at the origin. WorldMatrix
 * is the base of the others: PoseMatrix strips its translation and ViewMatrix inverts it, so each
 * read is rebuilt from the current fields. GetProjectionMatrix reads ortho mode, clip planes and
 * field of view from ApplicationManager.
 */
using System.Windows.Forms;

using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	/// カメラオブジェクト
	/// </summary>
	/// <remarks>
	/// このオブジェクトは左手,Y-Up，ラジアン座標系を前提として作られている
	/// </remarks>
	public class SceneViewCameraObject
	{
		#region variables
		private float distance_ = 120.0f;
		private Vector3 rotation_ = new Vector3();
		private Vector3 target_ = new Vector3();
		#endregion

		#region properties


		/// <summary>
		/// カメラ距離
		/// </summary>
		public float Distance
		{
			get { return distance_; }
			set { distance_ = value; }
		}

		/// <summary>
		/// カメラ回転(Degree指定)
		/// </summary>
		public Vector3 Rotation
		{
			get { return rotation_; }
			set { rotation_ = value; }
		}

		/// <summary>
		/// カメラターゲット位置
		/// </summary>
		public Vector3 Target
		{
			get { return target_; }
			set { target_ = value; }
		}

		#endregion


		#region methods

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SceneViewCameraObject()
		{
			Reset();
		}

		/// <summary>
		/// リセット
		/// </summary>
		public void Reset()
		{
			distance_ = 120.0f;
			rotation_ = new Vector3( 20.0f, 0.0f, 0.0f );
			target_ = new Vector3( 0.0f, 0.0f, 0.0f );
		}

		/// <summary>
		/// 距離・回転・ターゲットからワールド行列を計算
		/// </summary>
		public Matrix44 WorldMatrix
		{
			get
			{
				Matrix44 ret = new Matrix44();
				Matrix44 rot = new Matrix44();
				// Rotation is kept in degrees, so it is converted here; each angle is negated
				// before use below.
				Vector3 rotr = rotation_.to_radian();
				Vector3 tar = target_.clone();

				ret.set_unit();
				// Starts from identity, offset by distance_ along z, before the rotations and the
				// target shift are multiplied in.
				ret.set_translate( 0.0f, 0.0f, distance_ );

				rot.rot_z = -rotr.z_;
				ret.mul( rot );
				rot.rot_x = -rotr.x_;
				ret.mul( rot );
				rot.rot_y = -rotr.y_;
				ret.mul( rot );
				// rot still holds the last y rotation, so it is reset before it carries the target
				// translation.
				rot.set_unit();
				rot.set_translate( tar.x_, tar.y_, tar.z_ );
				ret.mul( rot );
				return ret;
			}
		}

		/// <summary>
		/// 平行移動を除いた姿勢行列
		/// </summary>
		public Matrix44 PoseMatrix
		{
			get
			{
				Matrix44 ret = this.WorldMatrix;
				// Clearing the translation leaves only the orientation part of the world matrix.
				ret = ret.set_translate( 0.0f, 0.0f, 0.0f );
				return ret;
			}
		}

		/// <summary>
		/// ビュー行列を作成する
		/// </summary>
		/// <remarks>
		/// WorldMatrix の逆行列になる(カメラのワールドマトリクスを反転させて
		/// オブジェクトをカメラと逆方向に動かす)。
		/// </remarks>
		public Matrix44 ViewMatrix
		{
			get
			{
				Matrix44 ret = this.WorldMatrix;
				ret = ret.inverse();
				return ret;
			}
		}

		/// <summary>
		/// 射影行列
		/// </summary>
		/// <param name="width">水平解像度</param>
		/// <param name="height">垂直解像度</param>
		public Matrix44 GetProjectionMatrix( int width, int height )
		{
			Matrix44 ret = new Matrix44();

			bool ortho = ApplicationManager.Instance.IsOrtho;
			float near = (float)ApplicationManager.Instance.NearClip;
			float far = (float)ApplicationManager.Instance.FarClip;

			if ( ortho == true )
			{
				// The ortho view size scales with distance, so zooming still changes the view. For
				// example, distance 120 and a width of 800 give 800 × 0.24 = 192 units.
				float ratio = distance_ / 500.0f;
				ret.orthographic_r( width * ratio, height * ratio, near, far );
			}
			else
			{
				// This is float division, so a height of 0 gives infinity or NaN rather than an
				// exception.
				float aspect = (float)width / (float)height;
				float fovy = (float)ApplicationManager.Instance.FovY;
				ret.perspectivefov_r( fovy, aspect, near, far );
			}

			return ret;
		}

		/// <summary>
		/// ターゲットのＸ座標を取得
		/// </summary>
		public float GetTargetX()
		{
			return target_.x_;
		}

		/// <summary>
		/// ターゲットのＹ座標を取得
		/// </summary>
		public float GetTargetY()
		{
			return target_.y_;
		}

		/// <summary>
		/// ターゲットのＺ座標を取得	
		/// </summary>
		public float GetTargetZ()
		{
			return target_.z_;
		}
		#endregion
	}
}
