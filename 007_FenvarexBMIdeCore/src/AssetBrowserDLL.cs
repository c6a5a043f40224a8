/*
 * Wraps a native asset-browser library for the rest of the assembly: private cdecl externs bind to
 * the library's exports by name, and internal AB_ methods forward to them one-to-one. Only the two
 * create wrappers change their input, appending a '\0' to the filename before passing it as a char
 * array. Only the is-loaded wrapper changes its output, turning the native int into a bool. The
 * create calls return a uint handle, and the release, is-loaded, draw and count calls each take a
 * uint handle.
 */
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IdeCore
{
    public static class AssetBrowserDLL
    {
        #region DLL Boundary - don't change

        //=====================================================//
        // DLL's const members
        //=====================================================//

        private const string DllName = "MELTANIAAssetBrowserNative.dll";

        //=====================================================//
        // DLL's invoke static members
        //=====================================================//
        #region DLL member functions

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_Initialize")]
        private static extern void AssetBrowser_Initialize(int window_handle, uint buffer_size);

        /// <summary>
        /// Each EntryPoint string is matched verbatim against the native export table, so it must
        /// keep the export's exact spelling, not the C# name.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_Unitialize")]
        private static extern void AssetBrowser_Unitialize();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_CreateTextureResourceHandle")]
        private static extern uint AssetBrowser_CreateTextureResourceHandle(char[] filename);

        /// <summary>
        /// Under default P/Invoke marshaling, is_collada crosses the boundary as a 4-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_CreateModelResourceHandle")]
        private static extern uint AssetBrowser_CreateModelResourceHandle(char[] filename, bool is_collada);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_ReleaseTextureResourceHandle")]
        private static extern void AssetBrowser_ReleaseTextureResourceHandle(uint handle);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_ReleaseModelResourceHandle")]
        private static extern void AssetBrowser_ReleaseModelResourceHandle(uint handle);

        /// <summary>
        /// The native result is an int rather than bool, and AB_IsLoaded does the conversion.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_IsLoaded")]
        private static extern int AssetBrowser_IsLoaded(uint handle);

        /// <summary>
        /// The window handle travels as a 32-bit int, the same type used by
        /// AssetBrowser_Initialize.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_DrawHandle")]
        private static extern void AssetBrowser_DrawHandle(uint handle, int window_handle);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_GetModelVertexCount")]
        private static extern uint AssetBrowser_GetModelVertexCount(uint handle);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "AssetBrowser_GetModelPolygonCount")]
        private static extern uint AssetBrowser_GetModelPolygonCount(uint handle);

        #endregion

        //=====================================================//
        // DLL's C# interface
        //=====================================================//
        #region DLL interface functions

        internal static void AB_Initialize(int window_handle, uint buffer_size)
        {
            AssetBrowser_Initialize(window_handle, buffer_size);
        }

        internal static void AB_Unitialize()
        {
            AssetBrowser_Unitialize();
        }

        internal static uint AB_CreateTextureResourceHandle(string filename)
        {
            // PadRight to Length + 1 appends exactly one '\0', so "a.png" (5 chars) becomes a
            // 6-char array ending in the terminator. A null filename throws NullReferenceException
            // here, before any native call.
            return AssetBrowser_CreateTextureResourceHandle(filename.PadRight(filename.Length + 1, '\0').ToCharArray());
        }

        internal static uint AB_CreateModelResourceHandle(string filename, bool is_collada)
        {
            // Uses the same single-'\0' padding as the texture wrapper, so the same null-filename
            // behaviour applies.
            return AssetBrowser_CreateModelResourceHandle(filename.PadRight(filename.Length + 1, '\0').ToCharArray(), is_collada);
        }

        internal static void AB_ReleaseTextureResourceHandle(uint handle)
        {
            AssetBrowser_ReleaseTextureResourceHandle(handle);
        }

        internal static void AB_ReleaseModelResourceHandle(uint handle)
        {
            AssetBrowser_ReleaseModelResourceHandle(handle);
        }

        internal static bool AB_IsLoaded(uint handle)
        {
            // Any non-zero value counts as loaded, not only 1.
            return AssetBrowser_IsLoaded(handle) != 0;
        }

        internal static void AB_DrawHandle(uint handle, int window_handle)
        {
            AssetBrowser_DrawHandle(handle, window_handle);
        }

        internal static uint AB_GetModelVertexCount(uint handle)
        {
            return AssetBrowser_GetModelVertexCount(handle);
        }

        internal static uint AB_GetModelPolygonCount(uint handle)
        {
            return AssetBrowser_GetModelPolygonCount(handle);
        }

        #endregion

        #endregion
    }
}
