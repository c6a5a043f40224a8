/*
 * Wraps the functions of one native library behind C# methods that marshal arguments and run each
 * native call under a single shared lock. Every CS_ wrapper enters the same monitor, so native
 * calls from different threads never overlap. Lock and Unlock expose that monitor so a caller can
 * keep it across a run of wrappers, and reentrancy lets those wrappers still take it.
 * Initialization and finalization are reference-counted, so only the first and last callers reach
 * the native side. String arguments become zero-terminated char arrays or UTF-8 byte arrays, and
 * native outputs land in unmanaged buffers that are copied out and freed.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;

using Fenvarex.BM.Plugin.Animation;

namespace Fenvarex.BM.Plugin.DefaultPlugin
{
	public static class ToolRuntimeDLL
	{
		/// <summary>
		/// The one monitor object behind every wrapper and behind Lock/Unlock. Monitor is
		/// reentrant, so a thread that took it through Lock can call wrappers without deadlocking
		/// itself.
		/// </summary>
		private static object thislock = new object();

		/// <summary>
		/// Every import below resolves against this single library name, so renaming it moves every
		/// binding at once.
		/// </summary>
		const string DllName = "JalnoDorNative.dll";

		/// <summary>
		/// Sequential layout keeps x, y and z in declaration order, so the struct maps onto three
		/// consecutive floats.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct VECTOR
		{
			public float x;
			public float y;
			public float z;
		}

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void System_Initialize();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void System_Finalize();

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ProfileManager_Draw_Reset();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ProfileManager_Draw_ResetDraw();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Draw_VertexProcessCount();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Draw_PrimitiveProcessCount(int i);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Draw_TextureSwitchCount();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Draw_ShaderSwitchCount();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Draw_VertexArrayDrawCount();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern int ProfileManager_Memory_AllocatedSize();

		/// <summary>
		/// The char[] name is sent exactly as given, so any terminating zero must already be in the
		/// array.
		/// </summary>
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern unsafe void ResourceManager_RegisterBmsln(char[] name, void* bmbImage);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ResourceManager_UnregisterAllBmsln();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ResourceManager_Reload();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ResourceManager_SetDatabaseDir(char[] dir);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void ResourceManager_SetCacheBaseDir(char[] dir);

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void RenderStateManager_SetLightDirection(int no, float x, float y, float z);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void RenderStateManager_SetLightColor(int no, float r, float g, float b);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void RenderStateManager_SetAmbientLightColor(float r, float g, float b);

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Fog_SetInfo(bool enable, float[] color4, float start, float end, float near, float far);

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Camera_Load([MarshalAs(UnmanagedType.LPArray)] char[] FileName);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Camera_Release();
		/// <summary>
		/// The output buffer's address is passed as a 64-bit integer rather than as a pointer, and
		/// CS_Camera_Update supplies it.
		/// </summary>
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Camera_Update(Int64 result, float frame);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern bool Camera_IsLoaded();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 Camera_GetCount();
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Camera_GetName(Int32 index, StringBuilder result);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Camera_SetActive([MarshalAs(UnmanagedType.LPArray)] char[] name);

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern bool PreviewModel_IsLoaded(byte[] filename);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_Load(byte[] filename);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_LoadAnimation(byte[] filename, byte[] filename_motion);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_Update(byte[] filename, Int32 frame, bool visible, float[] matrix);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_Draw(byte[] filename);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_Unload(byte[] filename);

		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 PreviewModel_GetBoneCount(byte[] filename);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern Int32 PreviewModel_GetChildBoneCount(byte[] filename, Int32 index, bool pRecursive);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void PreviewModel_GetBoneName(byte[] filename, Int32 index, IntPtr name);
		/// <summary>
		/// The matrix pointer is an output buffer that CS_PreviewModel_GetBoneTransform reads as 16
		/// floats when the call returns true.
		/// </summary>
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern bool PreviewModel_GetBoneTransform(byte[] filename, char[] target, Int32 frame, IntPtr matrix);


		/// <summary>
		/// Effects come back as ulong handles, which every later Effect_ call and
		/// System_ReleaseEffect take.
		/// </summary>
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern unsafe ulong System_CreateEffect(void* bmbImage);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void System_ReleaseEffect(ulong effect);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Effect_Update(ulong effect, float[] matrix4x4, float[] view, float UniversalScale, float delta_time);
		[DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
		static extern void Effect_Draw(ulong effect, float[] matrix4x4, float[] view, float[] proj, bool IsWireframeDraw);

		/// <summary>
		/// Must be paired with Unlock on the same thread, because Monitor.Exit throws
		/// SynchronizationLockException when the thread does not hold the lock.
		/// </summary>
		public static void Lock()
		{
			System.Threading.Monitor.Enter(thislock);
		}

		public static void Unlock()
		{
			System.Threading.Monitor.Exit(thislock);
		}

		/// <summary>
		/// Counts initializations that have no matching finalize yet. It is only read or changed
		/// inside thislock.
		/// </summary>
		static int m_RefCounter = 0;
		internal static void CS_System_Initialize()
		{
			lock (thislock)
			{
				// Post-increment means only the call that moves the count from 0 to 1 reaches the
				// native side. Three calls leave the count at 3 after one native initialize.
				if (m_RefCounter++ == 0)
					System_Initialize();
			}
		}
		internal static void CS_System_Finalize()
		{
			lock (thislock)
			{
				// Pre-decrement runs the native finalize only when the count returns to 0. After
				// two initializes, the first finalize leaves 1 and the second calls
				// System_Finalize.
				if (--m_RefCounter == 0)
					System_Finalize();
			}
		}

		/// <summary>
		/// This and the profile wrappers below only forward the call under the lock and return the
		/// native value unchanged.
		/// </summary>
		internal static void CS_ProfileManager_Draw_Reset()
		{
			lock (thislock)
			{
				ProfileManager_Draw_Reset();
			}
		}
		internal static void CS_ProfileManager_Draw_ResetDraw()
		{
			lock (thislock)
			{
				ProfileManager_Draw_ResetDraw();
			}
		}
		internal static int CS_ProfileManager_Draw_VertexProcessCount()
		{
			lock (thislock)
			{
				return ProfileManager_Draw_VertexProcessCount();
			}
		}
		internal static int CS_ProfileManager_Draw_PrimitiveProcessCount(int i)
		{
			lock (thislock)
			{
				return ProfileManager_Draw_PrimitiveProcessCount(i);
			}
		}
		internal static int CS_ProfileManager_Draw_TextureSwitchCount()
		{
			lock (thislock)
			{
				return ProfileManager_Draw_TextureSwitchCount();
			}
		}
		internal static int CS_ProfileManager_Draw_ShaderSwitchCount()
		{
			lock (thislock)
			{
				return ProfileManager_Draw_ShaderSwitchCount();
			}
		}
		internal static int CS_ProfileManager_Draw_VertexArrayDrawCount()
		{
			lock (thislock)
			{
				return ProfileManager_Draw_VertexArrayDrawCount();
			}
		}
		internal static int CS_ProfileManager_Memory_AllocatedSize()
		{
			lock (thislock)
			{
				return ProfileManager_Memory_AllocatedSize();
			}
		}

		/// <summary>
		/// The image pointer is passed straight through, so the caller must keep that memory valid
		/// for the whole native call.
		/// </summary>
		internal static unsafe void CS_ResourceManager_RegisterBmsln(char[] name, void* bmbImage)
		{
			lock (thislock)
			{
				ResourceManager_RegisterBmsln(name, bmbImage);
			}
		}
		internal static void CS_ResourceManager_UnregisterAllBmsln()
		{
			lock (thislock)
			{
				ResourceManager_UnregisterAllBmsln();
			}
		}
		internal static void CS_ResourceManager_Reload()
		{
			lock (thislock)
			{
				ResourceManager_Reload();
			}
		}
		internal static void CS_ResourceManager_SetDatabaseDir(char[] dir)
		{
			lock (thislock)
			{
				// An empty array is skipped, which leaves the native database directory as it was.
				// A null array throws here before any native call.
				if (dir.Length > 0)
					ResourceManager_SetDatabaseDir(dir);
			}
		}
		/// <summary>
		/// Unlike the database directory, the cache directory is forwarded even when empty.
		/// </summary>
		internal static void CS_ResourceManager_SetCacheBaseDir(char[] dir)
		{
			lock (thislock)
			{
				ResourceManager_SetCacheBaseDir(dir);
			}
		}

		internal static void CS_RenderStateManager_SetLightDirection(int no, float x, float y, float z)
		{
			lock (thislock)
			{
				RenderStateManager_SetLightDirection(no, x, y, z);
			}
		}
		internal static void CS_RenderStateManager_SetLightColor(int no, float r, float g, float b)
		{
			lock (thislock)
			{
				RenderStateManager_SetLightColor(no, r, g, b);
			}
		}
		internal static void CS_RenderStateManager_SetAmbientLightColor(float r, float g, float b)
		{
			lock (thislock)
			{
				RenderStateManager_SetAmbientLightColor(r, g, b);
			}
		}
		internal static void CS_Fog_SetInfo(bool enable, float[] color4, float start, float end, float near, float far)
		{
			lock (thislock)
			{
				Fog_SetInfo(enable, color4, start, end, near, far);
			}
		}

		internal static void CS_Camera_Load(string FileName)
		{
			lock (thislock)
			{
				// The native side reads the names up to a zero, which ToCharArray does not add.
				Camera_Load((FileName.Replace("file:///", "") + "\0").ToCharArray());
			}
		}

		internal static void CS_Camera_Release()
		{
			lock (thislock)
			{
				Camera_Release();
			}
		}

		/// <summary>
		/// Allocates an unmanaged buffer the marshaled size of CameraParam, has the native side
		/// fill it for the given frame, then copies it into a managed struct before freeing the
		/// buffer.
		/// </summary>
		internal static CameraParam CS_Camera_Update(float frame)
		{
			lock (thislock)
			{
				CameraParam tCameraParam = new CameraParam();
				// Marshal.SizeOf measures the struct's unmanaged layout, which is the size the
				// native side is expected to write.
				System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(Marshal.SizeOf(tCameraParam));
				Camera_Update(buffer.ToInt64(), frame);
				tCameraParam = (CameraParam)Marshal.PtrToStructure(buffer, tCameraParam.GetType());
				Marshal.FreeCoTaskMem(buffer);

				return tCameraParam;
			}
		}

		internal static bool CS_Camera_IsLoaded()
		{
			lock (thislock)
			{
				return Camera_IsLoaded();
			}
		}

		internal static int CS_Camera_GetCount()
		{
			lock (thislock)
			{
				return Camera_GetCount();
			}
		}

		internal static string CS_Camera_GetName(int index)
		{
			lock (thislock)
			{
				// The builder's 512-character capacity is the room the native side gets for the
				// name, and ToString returns the text up to the terminating zero.
				StringBuilder sb = new StringBuilder(512);
				Camera_GetName(index, sb);
				return sb.ToString();
			}
		}

		internal static void CS_Camera_SetActive(string name)
		{
			lock (thislock)
			{
				Camera_SetActive((name + "\0").ToCharArray());
			}
		}

		internal static bool CS_PreviewModel_IsLoaded(string filename)
		{
			lock (thislock)
			{
				// Filenames for preview models go over as zero-terminated UTF-8 bytes, whereas
				// camera and resource paths go over as char arrays.
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				return PreviewModel_IsLoaded(filename2);
			}
		}

		/// <summary>
		/// Each preview-model call re-encodes the filename and sends it, so the native side is
		/// addressed by that name rather than by a handle.
		/// </summary>
		internal static void CS_PreviewModel_Load(string filename)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				PreviewModel_Load(filename2);
			}
		}

		internal static void CS_PreviewModel_LoadAnimation(string filename, string filename_motion)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				// The motion name is encoded separately, and each array carries its own
				// terminating zero.
				Byte[] filename3 = Encoding.UTF8.GetBytes(filename_motion + "\0");
				PreviewModel_LoadAnimation(filename2, filename3);
			}
		}

		/// <summary>
		/// Here the frame is an integer, whereas the camera update takes a float frame.
		/// </summary>
		internal static void CS_PreviewModel_Update(string filename, int frame, bool visible, float[] matrix)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				PreviewModel_Update(filename2, frame, visible, matrix);
			}
		}

		internal static void CS_PreviewModel_Draw(string filename)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				PreviewModel_Draw(filename2);
			}
		}

		internal static void CS_PreviewModel_Unload(string filename)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				PreviewModel_Unload(filename2);
			}
		}

		internal static int CS_PreviewModel_GetBoneCount(string filename)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				return PreviewModel_GetBoneCount(filename2);
			}
		}

		/// <summary>
		/// By default pRecursive is false, so callers that omit it send false to the native call.
		/// </summary>
		internal static int CS_PreviewModel_GetChildBoneCount(string filename, int index, bool pRecursive = false)
		{
			lock (thislock)
			{
				Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
				return PreviewModel_GetChildBoneCount(filename2, index, pRecursive);
			}
		}

		internal static string CS_PreviewModel_GetBoneName(string filename, int index)
		{
			lock (thislock)
			{
				try
				{
					// The native side writes the bone name into this 128-byte buffer, and
					// PtrToStringAnsi reads it up to the first zero byte.
					IntPtr nameBuffer = Marshal.AllocHGlobal(128);
					try
					{
						Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");
						PreviewModel_GetBoneName(filename2, index, nameBuffer);
						// The return runs after the finally block, so the buffer is freed only
						// once the string has been copied out.
						return Marshal.PtrToStringAnsi(nameBuffer);
					}
					finally
					{
						Marshal.FreeHGlobal(nameBuffer);
					}
				}
				catch { }

				// Any exception, including a failed allocation, ends here. A failure therefore
				// looks the same to callers as an empty name.
				return string.Empty;
			}
		}

		/// <summary>
		/// Unlike the other preview-model wrappers, target is sent as given, so any terminating
		/// zero must already be in the array.
		/// </summary>
		internal static unsafe bool CS_PreviewModel_GetBoneTransform(string filename, char[] target, int frame, ref float[] matrix)
		{
			lock (thislock)
			{
				try
				{
					// The 128 bytes hold more than the 64 bytes the 16 four-byte floats copied
					// below need.
					IntPtr ptr = Marshal.AllocHGlobal(128);
					try
					{
						Byte[] filename2 = Encoding.UTF8.GetBytes(filename + "\0");

						bool result = PreviewModel_GetBoneTransform(filename2, target, frame, ptr);

						// The caller's array is written only on success and is left untouched on
						// false. An array shorter than 16 throws partway through the copy, and the
						// outer catch turns that into false.
						if (result)
						{
							// Reinterprets the buffer as floats so that each element i reads bytes
							// 4*i to 4*i+3.
							float* matrix2 = (float*)(void*)ptr;

							for (int i = 0; i < 16; ++i)
							{
								matrix[i] = matrix2[i];
							}
						}
						return result;
					}
					finally
					{
						Marshal.FreeHGlobal(ptr);
					}
				}
				catch { }

				// Reached only when something in the try threw, so every exception becomes false.
				return false;
			}
		}

		/// <summary>
		/// The returned handle is what CS_Effect_Update, CS_Effect_Draw and CS_System_ReleaseEffect
		/// take.
		/// </summary>
		internal static unsafe ulong CS_System_CreateEffect(void* bmbImage)
		{
			lock (thislock)
			{
				return System_CreateEffect(bmbImage);
			}
		}

		internal static void CS_System_ReleaseEffect(ulong effect)
		{
			lock (thislock)
			{
				System_ReleaseEffect(effect);
			}
		}

		/// <summary>
		/// The matrix and view arrays and the scale and time step are forwarded as given.
		/// </summary>
		internal static void CS_Effect_Update(ulong effect, float[] matrix4x4, float[] view, float UniversalScale, float delta_time)
		{
			lock (thislock)
			{
				Effect_Update(effect, matrix4x4, view, UniversalScale, delta_time);
			}
		}

		/// <summary>
		/// The world, view and projection arrays are forwarded unchanged, along with the wireframe
		/// flag.
		/// </summary>
		internal static void CS_Effect_Draw(ulong effect, float[] matrix4x4, float[] view, float[] proj, bool IsWireframeDraw)
		{
			lock (thislock)
			{
				Effect_Draw(effect, matrix4x4, view, proj, IsWireframeDraw);
			}
		}
	}
}
