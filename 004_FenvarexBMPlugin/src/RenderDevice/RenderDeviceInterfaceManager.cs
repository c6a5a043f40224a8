/*
 * Holds the one process-wide render device that every DeviceObject reaches through Interface.
 * Initialize loads the device from a plugin assembly and must succeed before any buffer or texture
 * is created, and Unitialize shuts the device down and clears Interface.
 */
using System;
using System.Reflection;

namespace Fenvarex.BM.Plugin.RenderDevice
{
    /// <summary>
    /// RenderDeviceInterfaceを管理するクラス
    /// </summary>
    public class RenderDeviceInterfaceManager
    {
        private static RenderDeviceInterface device_interface_;
        public static RenderDeviceInterface Interface { get { return device_interface_; } }

        public static bool Initialize(string ExecutingAssemblyDirPath, long WindowHandle)
        {
            // The assembly path is fixed under a Plugins subfolder of the given directory; a
            // missing file makes LoadFrom throw.
            Assembly assembly = Assembly.LoadFrom(ExecutingAssemblyDirPath + "/Plugins/MELTANIADefaultPlugin.dll");

            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                // The first public, non-abstract class implementing RenderDeviceInterface is
                // chosen; GetInterface matches it by the interface's full type name.
                if (type.IsClass && type.IsPublic && !type.IsAbstract && type.GetInterface(typeof(RenderDeviceInterface).ToString()) != null)
                {
                    device_interface_ = (RenderDeviceInterface)assembly.CreateInstance(type.FullName);

                    //有効なインターフェイスが見付かったのでそれを使用する
                    if (device_interface_ != null)
                    {
                        // Returns true once an instance exists; the bool returned by the device's
                        // own Initialize is not checked.
                        device_interface_.Initialize( WindowHandle , DeviceType.DirectX9);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 自法に使っていたオブジェクトを解放する
        /// </summary>
        public static void Unitialize()
        {
            // Clearing the field after shutdown makes repeated calls harmless.
            if (device_interface_ != null)
            {
                device_interface_.Uninitialize();
                device_interface_ = null;
            }
        }
    } // class RenderDeviceInterfaceManager
}
