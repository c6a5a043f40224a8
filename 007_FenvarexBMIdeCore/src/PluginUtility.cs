/*
 * Finds plugin classes in a DLL and creates objects from them. GatherPluginTypes loads each
 * assembly once per path, caching it in a static dictionary, and picks public concrete classes
 * that implement the requested interface. CreateInstance builds one object from such a type.
 * LoadAndCreateInstance chains the two and drops the instances that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Reflection.Emit;
using Fenvarex.Util;
using Fenvarex.BM.Plugin;
namespace Fenvarex.BM.IdeCore
{
  public static class PluginUtility
   {
    /// <summary>
    /// Keyed by the exact path string; a null value marks a DLL that failed to load, so it is not
    /// loaded again or reported twice.
    /// </summary>
    static Dictionary<String,Assembly> assemblies=new Dictionary<string,Assembly>();
    public static Type[] GatherPluginTypes<iplugin>(string dllPath) where iplugin:class,IPlugin
     {
      List<Type> tpis=new List<Type>();
      try
       {

        Assembly assem=null;
        Type[] types=null;
        {
         bool result=assemblies.TryGetValue(dllPath,out assem);

         if(!result)
          {
           try
            {
             assem=Assembly.LoadFrom(dllPath);
            }
           catch(System.IO.FileNotFoundException e)
            {
             string message=e.Message+"\n"+dllPath;
             MessageBox.Show(message,"BISHAMON Plugin Load Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);

             assem=null;
            }
           catch(BadImageFormatException)
            {
             assem=null;
            }
           finally
            {
             // Runs for any outcome, so an exception type not caught here still caches null before
             // it reaches the outer catch and is rethrown.
             assemblies[dllPath]=assem;
            }

          }
        }

        if(assem!=null)
         {

          try
           {
            types=assem.GetExportedTypes();
           }
          catch
           {
            types=null;
           }

         }

        if(types!=null)
         {
          string iplugin_name=typeof(iplugin).FullName;

          foreach(Type tp in types)
           {
            if(tp.IsClass && !tp.IsAbstract && tp.IsPublic && !tp.IsInterface)
             {
              Type[] interfaces=tp.GetInterfaces();
              if(interfaces!=null)
               {
                foreach(Type ip in interfaces)
                 {
                  if(ip.IsInterface)
                   {
                    // Matches the interface by its full name rather than by Type identity, then
                    // stops scanning that class's interfaces.
                    if((ip.FullName!=null) && (ip.FullName.Equals(iplugin_name)))
                     {
                      tpis.Add(tp);
                      break;
                     }
                   }
                 }
               }
             }
           }
         }
       }
      catch(Exception e)
       {
        for(Exception ee=e;ee!=null;ee=ee.InnerException)
         {

         }
        throw;
       }
      return tpis.ToArray();
     }
    /// <summary>
    /// Needs a public parameterless constructor; a null type, a constructor exception or an object
    /// that is not an iplugin all give null.
    /// </summary>
    public static IPlugin CreateInstance<iplugin>(Type pluginType) where iplugin:class,IPlugin
     {
      try
       {
        if(pluginType!=null)
         {
          return Activator.CreateInstance(pluginType) as iplugin;
         }
       }
      catch(Exception e)
       {
        for(Exception ee=e;ee!=null;ee=ee.InnerException)
         {
         }
       }
      return null;
     }

    public static iplugin[] LoadAndCreateInstance<iplugin>(string dllPath) where iplugin:class,IPlugin
     {
      List<iplugin> tis=new List<iplugin>();
      {
       // Exceptions from GatherPluginTypes reach the caller; each call creates fresh instances
       // even when the assembly is cached.
       Type[] tps=GatherPluginTypes<iplugin>(dllPath);
       if(tps!=null)
        {
         foreach(Type tp in tps)
          {
           iplugin ti=CreateInstance<iplugin>(tp) as iplugin;
           if(ti!=null)
            {
             tis.Add(ti);
            }
          }
        }
      }

      return tis.ToArray();
     }
   }
}
