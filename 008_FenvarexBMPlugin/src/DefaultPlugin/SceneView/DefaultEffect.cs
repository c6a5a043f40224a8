/*
 * Drives one native effect, whose handle comes from an UberParamStorage node. Update and Draw pass
 * the transform, view, fog, light and projection state to the runtime. Draw reuses t_matrix4x4 as
 * filled by the last Update, so Update should run first in each frame. Before any Update, the
 * identity in t_matrix4x4 is used. Arrays are kept as fields and refilled on each call, so no
 * per-frame allocation takes place.
 */
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.Plugin.DefaultPlugin.SceneView
{
	public class DefaultEffect : IBMEffect
	{
		#region Field

		/// <summary>
		/// Native effect handle; it is created in the constructor and released in Dispose.
		/// </summary>
		private ulong m_hEffect;
		private Matrix44 m_matrix = new Matrix44();
		private float[] t_matrix4x4 = new float[] {1,0,0,0,0,1,0,0,0,0,1,0,0,0,0,1};
		private float[] t_view4x4 = new float[16];
		private float[] t_proj4x4 = new float[16];
		private float[] t_color = new float[4];
		private float[] t_eye4x4 = new float[16];
		private float[] t_pos4x4 = new float[16];
		private float[] t_upv4x4 = new float[16];

		#endregion

		#region Method

		public unsafe DefaultEffect(UberParamStorage ideNode)
		{
			m_hEffect = ToolRuntimeDLL.CS_System_CreateEffect(ideNode.ToPointer());
		}

		#endregion

		#region DisposePattern

		public void Dispose()
		{
			ToolRuntimeDLL.CS_System_ReleaseEffect(m_hEffect);
		}

		#endregion

		#region IBMEffect の実装

		public void Update(UpdateInfo info)
		{
			// The world matrix passes through m_matrix into the flat array that both native calls
			// use.
			info.Matrix.copy(m_matrix);
			m_matrix.Load(ref t_matrix4x4);
			info.ViewMatrix.Load(ref t_view4x4);
			// Update passes 1f as the last argument, while Draw passes 0 with the same matrices.
			ToolRuntimeDLL.CS_Effect_Update(m_hEffect, t_matrix4x4, t_view4x4, info.UniversalScale, 1f);
		}

		public void Draw(DrawInfo info, LightInfo light)
		{
			System.Diagnostics.Debug.Assert(info != null);
			RenderDevice.RenderDeviceInterface rdi = RenderDevice.RenderDeviceInterfaceManager.Interface;

			FogInfo finfo = info.FogInfo;
			if( finfo != null )
			{
				t_color[0] = finfo.Color.r_;
				t_color[1] = finfo.Color.g_;
				t_color[2] = finfo.Color.b_;
				t_color[3] = finfo.Color.a_;
				ToolRuntimeDLL.CS_Fog_SetInfo(true, t_color, finfo.Start, finfo.End, finfo.Near, finfo.Far);
			}
			else
			{
				// With no fog info, fog is switched off. The colour array still holds the last fog
				// colour, and fixed range values are sent.
				ToolRuntimeDLL.CS_Fog_SetInfo(false, t_color, 0, 0, 0.1f, 1000f);
			}
			
			// ライト情報をシステムにセット
			ColorRGBA ambient = light.Ambient;
			ToolRuntimeDLL.CS_RenderStateManager_SetAmbientLightColor(ambient.r_, ambient.g_, ambient.b_);
			// Only light slot 0 is ever set.
			int id = 0;		// ライトは１つだけとする
			ColorRGBA light_color = light.Color;
			Vector3 light_direction = light.Direction;
			// The direction is normalized before it is passed on, so the caller can give any
			// length other than zero.
			light_direction.normalize();
			ToolRuntimeDLL.CS_RenderStateManager_SetLightDirection(id, light_direction.x_, light_direction.y_, light_direction.z_);
			ToolRuntimeDLL.CS_RenderStateManager_SetLightColor(id, light_color.r_, light_color.g_, light_color.b_);
			
			// The view matrix is read again from the render device here, replacing the one Update
			// loaded from info.ViewMatrix.
			rdi.GetViewMatrix(ref t_view4x4);
			rdi.GetProjectionMatrix(ref t_proj4x4);
			ToolRuntimeDLL.CS_Effect_Update(m_hEffect, t_matrix4x4, t_view4x4, info.UniversalScale, 0);
			ToolRuntimeDLL.CS_Effect_Draw(m_hEffect, t_matrix4x4, t_view4x4, t_proj4x4, info.IsWireFrameDraw);
		}

		#endregion
	}
}
