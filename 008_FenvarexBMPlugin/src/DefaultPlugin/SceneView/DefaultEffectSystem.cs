/*
 * Implements the scene-view effect system on top of the native runtime. It starts and shuts down
 * the runtime, creates and releases DefaultEffect instances and reads draw and memory profiling
 * counters. It owns one DefaultResourceManager for its lifetime.
 */
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.SceneView;

namespace Fenvarex.BM.Plugin.DefaultPlugin.SceneView
{
	public class DefaultEffectSystem : IBMEffectSystem
	{
		#region Field

		/// <summary>
		/// Created with the system; ResourceManagerInstance always returns this same object.
		/// </summary>
		private DefaultResourceManager m_resourceManager = new DefaultResourceManager();

		#endregion

		#region Method

		public DefaultEffectSystem()
		{
		}

		public void Dispose()
		{
		}

		#endregion

		#region IBMEffectSystem の実装

		public void InitializeSystem()
		{
			ToolRuntimeDLL.CS_System_Initialize();
		}

		public void FinalizeSystem()
		{
			ToolRuntimeDLL.CS_System_Finalize();
		}

		public IBMEffect CreateEffect(UberParamStorage res)
		{
			return new DefaultEffect(res);
		}

		public void ReleaseEffect(IBMEffect effect)
		{
			// Releases the effect's native handle through its Dispose.
			effect.Dispose();
		}

		public void ResetProfile()
		{
			ToolRuntimeDLL.CS_ProfileManager_Draw_Reset();
		}

		public void ResetDrawProfile()
		{
			ToolRuntimeDLL.CS_ProfileManager_Draw_ResetDraw();
		}

		public int[] Profile_Draw_PrimitiveProcessCount
		{
			get
			{
				// Six counters are read one by one, with indices 0 to 5, into a new array on each
				// get.
				int[] primitiveProcessCount = new int[6];
				for (int count = 0; count < 6; count++)
				{
					primitiveProcessCount[count] = ToolRuntimeDLL.CS_ProfileManager_Draw_PrimitiveProcessCount(count);
				}
				return primitiveProcessCount;
			}
		}

		public int Profile_Draw_ShaderSwitchCount
		{
			get { return ToolRuntimeDLL.CS_ProfileManager_Draw_ShaderSwitchCount(); }
		}

		public int Profile_Draw_TextureSwitchCount
		{
			get { return ToolRuntimeDLL.CS_ProfileManager_Draw_TextureSwitchCount(); }
		}

		public int Profile_Draw_VertexArrayDrawCount
		{
			get { return ToolRuntimeDLL.CS_ProfileManager_Draw_VertexArrayDrawCount(); }
		}

		public int Profile_Draw_VertexProcessCount
		{
			get { return ToolRuntimeDLL.CS_ProfileManager_Draw_VertexProcessCount(); }
		}

		public int Profile_Memory_AllocatedSize
		{
			get { return ToolRuntimeDLL.CS_ProfileManager_Memory_AllocatedSize(); }
		}

		public IBMResourceManager ResourceManagerInstance()
		{
			// Callers share this instance, so directory settings made through it affect every
			// later caller.
			return m_resourceManager;
		}

		#endregion
	}
}
