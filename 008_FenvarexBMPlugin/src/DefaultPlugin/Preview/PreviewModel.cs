/*
 * Connects the preview-model plugin interface to a native runtime that loads, animates and draws
 * .fbx models. Every native call uses the model's file path as its key. The path is stored in
 * URI-escaped form and unescaped on each call, so for example "%20" becomes a space. Import must
 * run before ImportMotion, Update, Draw and the bone queries, because they all use the stored
 * m_FileName. Tag must hold an UberParamStorage before Update is called.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Fenvarex.BM.Plugin.Preview;
using Fenvarex.BM.IdeCore;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Preview
{
	public class PreviewModel : BasePlugin, IPreviewModelPlugin
	{
		/// <summary>
		/// Holds the model path escaped, as returned by Uri.AbsolutePath.
		/// </summary>
		private String m_FileName = String.Empty;
		private String m_MotionFileName = String.Empty;
		/// <summary>
		/// Update reads this as the node whose initial scale, rotation and translation place the
		/// model.
		/// </summary>
		private Object m_Tag = null;
		#region IPlugin の実装

		public override string ID
		{
			get { return "PreviewModelPlugin"; }
		}

		public override string DisplayName
		{
			get { return "Preview Model Plugin"; }
		}

		public override string Description
		{
			get { return "Import for PreviewModel File"; }
		}

		public override bool HasConfigDialog
		{
			get { return false; }
		}

		public override void ShowConfigDialog()
		{
		}

		public override bool Initialize()
		{
			base.Initialize();

			return true;
		}

		public override void Dispose()
		{
			if (m_FileName != null)
			{
				// Asks the native side to unload the model under the stored path.
				ToolRuntimeDLL.CS_PreviewModel_Unload(m_FileName);
			}
			if (HasFinished == false)
			{
				base.Dispose();
			}
		}
		#endregion

		#region IPreviewModelPlugin の実装

		public String FileExt
		{
			get { return ".fbx"; }
		}
		public String FileExtFillter
		{
			get { return "PreviewModelFile (*.fbx)|*.fbx"; }
		}

		public String FileName
		{
			get { return m_FileName; }
		}

		public String MotionFileName
		{
			get { return m_MotionFileName; }
		}

		public void Import(System.Uri inFilePath)
		{
			// The path is recorded before the extension test, so a non-.fbx file still changes
			// which model the other methods refer to.
			m_FileName = inFilePath.AbsolutePath;
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			if (Path.GetExtension(m_FileName).ToLower() == ".fbx")
			{
				// A model already loaded under this path is not loaded again.
				if (ToolRuntimeDLL.CS_PreviewModel_IsLoaded(ifn))
				{
					return;
				}
				// The wait cursor is shown only while the native load runs.
				using (new CursorChange(Cursors.WaitCursor))
				{
					ToolRuntimeDLL.CS_PreviewModel_Load(ifn);
				}
			}
		}

		public void ImportMotion(System.Uri inFilePath)
		{
			m_MotionFileName = inFilePath.AbsolutePath;
			String motion_file = System.Uri.UnescapeDataString(m_MotionFileName);
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			// The extension test uses the model file, not the motion file; the animation is tied
			// to the model's key.
			if (Path.GetExtension(m_FileName).ToLower() == ".fbx")
			{
				ToolRuntimeDLL.CS_PreviewModel_LoadAnimation(ifn, motion_file);
			}
		}

		public void Unload()
		{
			// Only the stored path is cleared; no native unload call is made here.
			m_FileName = String.Empty;
		}
		
		public void Update(int frame, bool visible)
		{
			UberParamStorage node = m_Tag as UberParamStorage;
			Matrix44 in_matrix = new Matrix44();
			// 全体SRT情報から姿勢行列を作る
			
			// まず、回転情報を計算する
			Vector3 rad = node.Rotate_Value_Initial.to_radian();
			
			// Scale values of zero or below become 0. With Scale_Value_Initial (2, -1, 3), the
			// result is (2, 0, 3), or (2, 2, 2) when Scale_Basic_Square is set.
			float sx = (0<node.Scale_Value_Initial.x_) ? node.Scale_Value_Initial.x_ : 0f;
			float sy = 0f;
			float sz = 0f;	
			if(node.Scale_Basic_Square == true){
				sy = sx;
				sz = sx;
			}else{
				sy = (0<node.Scale_Value_Initial.y_) ? node.Scale_Value_Initial.y_ : 0f;
				sz = (0<node.Scale_Value_Initial.z_) ? node.Scale_Value_Initial.z_ : 0f;
			}
			in_matrix.set_scale(sx, sy, sz);  
			// Rotation is multiplied in after the scale is set. The translation is set last, so
			// the scale and rotation do not change it.
			in_matrix.mul_rot_zxy(rad.x_, rad.y_, rad.z_);
			// 次に、平行移動情報を回転行列にセットする
			in_matrix.set_translate(node.Translate_Value_Initial);
			float[] matrix = new float[16];
			// The matrix is flattened into 16 floats for the native call.
			in_matrix.Load(ref matrix);
			
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			ToolRuntimeDLL.CS_PreviewModel_Update(ifn, frame, visible, matrix);
		}

		public void Draw()
		{
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			ToolRuntimeDLL.CS_PreviewModel_Draw(ifn);
		}

		#endregion
		
		public int GetBoneCount()
		{
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			return ToolRuntimeDLL.CS_PreviewModel_GetBoneCount(ifn);
		}
		
		public int GetChildBoneCount(int index,bool pRecursive = false)
		{
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			return ToolRuntimeDLL.CS_PreviewModel_GetChildBoneCount(ifn, index, pRecursive);
		}
		
		public String GetBoneName(int index)
		{
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			return ToolRuntimeDLL.CS_PreviewModel_GetBoneName(ifn, index);
		}
		
		public bool GetBoneTransform(String target, int frame, ref float[] matrix)
		{
			String ifn = System.Uri.UnescapeDataString(m_FileName);
			// The bone name gets an explicit NUL at the end, because the native side takes a char
			// array, not a string.
			return ToolRuntimeDLL.CS_PreviewModel_GetBoneTransform(ifn, (target + "\0").ToCharArray(), frame, ref matrix);
		}
		
		public IPreviewModelPlugin Clone()
		{
			// Returns a new, empty instance; the file names and Tag are not copied.
			return new PreviewModel();
		}
		
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}
	}
}
