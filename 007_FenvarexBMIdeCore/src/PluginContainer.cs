/*
 * Keeps the plugins of one interface type loaded from a folder of DLLs. LoadPlugins appends those
 * whose Initialize succeeds; Find, Contains, Count and enumeration read that list; Dispose
 * releases it and empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvarex.BM.Plugin;

namespace Fenvarex.BM.IdeCore
{
  public class PluginContainer<pluginType>:IReadOnlyCollection<pluginType> ,System.Collections.Generic.IEnumerable<pluginType> where pluginType:class ,IPlugin
  {
    List<pluginType> m_container=new List<pluginType>();

    public bool Contains(pluginType item)
     {

      return m_container.Contains(item);
     }
    public int Count
     {
      get
       {
        return m_container.Count;
       }
     }
    public System.Collections.Generic.IEnumerator<pluginType> GetEnumerator()
     {
      return m_container.GetEnumerator();
     }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
     {
      return m_container.GetEnumerator();
     }
    /// <summary>
    /// Returns the first plugin whose ID equals pluginID, or null when none does.
    /// </summary>
    public pluginType Find(String pluginID)
     {
      foreach(pluginType pi in m_container)
       {
        if(pi.ID==pluginID)
         {
          return pi;
         }
       }
      return default(pluginType);
     }
    /// <summary>
    /// Creates the plugins of this kind found in each DLL of the folder and keeps those whose
    /// Initialize returns true; the others are disposed.
    /// </summary>
    public void LoadPlugins(string folder)
     {
      // Only DLLs directly in the folder are scanned, and a missing folder leaves the list
      // unchanged.
      if(!System.IO.Directory.Exists(folder))
       {
        return;
       }
      foreach(string dll in System.IO.Directory.GetFiles(folder,"*.dll"))
       {
        foreach(pluginType pi in PluginUtility.LoadAndCreateInstance<pluginType>(dll))
         {
          // Rejected plugins are disposed at once, so the list holds only initialized ones.
          if(pi.Initialize())
           {
            m_container.Add(pi);
           }
          else
           {
            pi.Dispose();
           }
         }
       }
     }
    /// <summary>
    /// Afterwards Count is 0 and Find returns null.
    /// </summary>
    public void Dispose()
     {
      foreach(pluginType pi in m_container)
       {
        pi.Dispose();
       }
      m_container.Clear();
     }
   }
}
