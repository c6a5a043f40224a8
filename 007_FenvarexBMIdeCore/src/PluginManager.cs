/*
 * Keeps one plugin container per plugin kind, loads them all from a single folder, and disposes
 * them together through a shared singleton. Initalize and Destroy run under a private lock object.
 * Lock and Unlock expose the same monitor so that a caller can hold it around its own use of the
 * containers and keep loading or disposing off other threads meanwhile. PlugsEnumerater yields
 * each kind's plugins paired with a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.Animation;
using Fenvarex.BM.Plugin.ImageIO;
using Fenvarex.BM.Plugin.Preview;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.BM.Plugin.Converter;
using Fenvarex.BM.Plugin.GUIControl;

namespace Fenvarex.BM.IdeCore
{
    public class PluginManager : IDisposable
    {
        private static PluginManager s_instance = new PluginManager();
        public static PluginManager Instance
        {
            get
            {
                return s_instance;
            }
        }

        /// <summary>
        /// Shared by the lock statements and by Lock/Unlock. Monitor is reentrant, so a thread
        /// inside Lock can call Initalize without blocking itself.
        /// </summary>
        private object thisLock = new object();

        private PluginContainer<ISceneViewPlugin> m_SceneViewPlugins = new PluginContainer<ISceneViewPlugin>();
        private PluginContainer<IConverterPlugin> m_ConverterPlugins = new PluginContainer<IConverterPlugin>();
        private PluginContainer<IImageIOPlugin> m_ImageIOPlugins = new PluginContainer<IImageIOPlugin>();
        private PluginContainer<ICameraAnimationPlugin> m_AnimationPlugins = new PluginContainer<ICameraAnimationPlugin>();
        private PluginContainer<IPreviewModelPlugin> m_PreviewModelPlugins = new PluginContainer<IPreviewModelPlugin>();
        private PluginContainer<IGUIControlPlugin> m_GUIControlPlugins = new PluginContainer<IGUIControlPlugin>();

        /// <summary>
        /// Yields six label/array pairs in a fixed order. Each array is produced only when
        /// enumeration reaches its pair, and thisLock is not taken here.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>> PlugsEnumerater()
        {
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("SceneView", (Fenvarex.BM.Plugin.IPlugin[])SceneViewPlugins.ToArray());
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("Converter", (Fenvarex.BM.Plugin.IPlugin[])ConverterPlugins.ToArray());
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("ImageIO", (Fenvarex.BM.Plugin.IPlugin[])ImageIOPlugins.ToArray());
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("Animation", (Fenvarex.BM.Plugin.IPlugin[])AnimationPlugins.ToArray());
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("Preview", (Fenvarex.BM.Plugin.IPlugin[])PreviewModelPlugins.ToArray());
            yield return new System.Collections.Generic.KeyValuePair<string,Fenvarex.BM.Plugin.IPlugin[]>("GUIControl", (Fenvarex.BM.Plugin.IPlugin[])GUIControlPlugins.ToArray());
        }

        public PluginContainer<ISceneViewPlugin> SceneViewPlugins
        {
            get { return m_SceneViewPlugins; }
        }

        public PluginContainer<IConverterPlugin> ConverterPlugins
        {
            get { return m_ConverterPlugins; }
        }

        public PluginContainer<IImageIOPlugin> ImageIOPlugins
        {
            get { return m_ImageIOPlugins; }
        }

        public PluginContainer<ICameraAnimationPlugin> AnimationPlugins
        {
            get { return m_AnimationPlugins; }
        }

        public PluginContainer<IPreviewModelPlugin> PreviewModelPlugins
        {
            get { return m_PreviewModelPlugins; }
        }

        public PluginContainer<IGUIControlPlugin> GUIControlPlugins
        {
            get { return m_GUIControlPlugins; }
        }




        public void Lock()
        {
            // Each Lock must be matched by one Unlock on the same thread. Monitor.Exit from a
            // thread that does not hold the lock throws SynchronizationLockException.
            System.Threading.Monitor.Enter(thisLock);
        }

        public void Unlock()
        {
            System.Threading.Monitor.Exit(thisLock);
        }

        public void Initalize(string pluginFolder)
        {
            lock (thisLock)
            {
                // Every container is given the same folder, loaded in this fixed order.
                m_SceneViewPlugins.LoadPlugins(pluginFolder);
                m_ConverterPlugins.LoadPlugins(pluginFolder);
                m_ImageIOPlugins.LoadPlugins(pluginFolder);
                m_AnimationPlugins.LoadPlugins(pluginFolder);
                m_PreviewModelPlugins.LoadPlugins(pluginFolder);
                m_GUIControlPlugins.LoadPlugins(pluginFolder);
            }
        }

        private void Destroy()
        {
            lock (thisLock)
            {
                // Instance keeps returning this object after Dispose, with all six containers
                // disposed.
                m_SceneViewPlugins.Dispose();
                m_ConverterPlugins.Dispose();
                m_ImageIOPlugins.Dispose();
                m_AnimationPlugins.Dispose();
                m_PreviewModelPlugins.Dispose();
                m_GUIControlPlugins.Dispose();
            }
        }

        public void Dispose()
        {
            Destroy();
        }

    }
}
