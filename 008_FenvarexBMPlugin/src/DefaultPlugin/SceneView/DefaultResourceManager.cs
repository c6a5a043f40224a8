/*
 * Passes solution registration, reloads and directory settings to the native resource manager. It
 * also keeps the directories locally so the getters can return them. The database and cache
 * directories are stored with a trailing separator. The bmsln, model and texture folders are
 * derived from the database directory.
 */
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin.SceneView;

namespace Fenvarex.BM.Plugin.DefaultPlugin.SceneView
{
	public class DefaultResourceManager : IBMResourceManager
	{
		#region Field

		private string databaseDirectoryPath;
		private string cacheDirectoryPath;

		#endregion
		
		#region Method

		public DefaultResourceManager()
		{
		}

		#endregion

		#region DisposePattern

		public void Dispose()
		{
		}

		#endregion

		#region IBMResourceManager の実装

		public unsafe void RegisterBmsln(string name, UberParamStorage res)
		{
			// The name is sent with an explicit NUL at the end, along with a raw pointer to the
			// node.
			ToolRuntimeDLL.CS_ResourceManager_RegisterBmsln((name + "\0").ToCharArray(), res.ToPointer());
		}

		public void UnregisterAllBmsln()
		{
			ToolRuntimeDLL.CS_ResourceManager_UnregisterAllBmsln();
		}

		public void Reload()
		{
			ToolRuntimeDLL.CS_ResourceManager_Reload();
		}

		public string DatabaseDir
		{
			// Reading this before the setter has run throws, because the field is still null.
			get { return (string)databaseDirectoryPath.Clone(); }
			set
			{
				string dbDir = value;
				if (0 < dbDir.Length)
				{
					char c = dbDir[dbDir.Length - 1];
					// A separator is added only when missing, so "C:\db" becomes "C:\db\"; an
					// empty value stays empty.
					if (c != '\\' && c != '/')
						dbDir += "\\";
				}
				databaseDirectoryPath = dbDir;
				ToolRuntimeDLL.CS_ResourceManager_SetDatabaseDir((dbDir + "\0").ToCharArray());
			}
		}

		public string CacheBaseDir
		{
			get { return (string)cacheDirectoryPath.Clone(); }
			set
			{
				string dir = value;
				if (0 < dir.Length)
				{
					char c = dir[dir.Length - 1];
					if (c != '\\' && c != '/')
						dir += "\\";
				}
				cacheDirectoryPath = (string)dir.Clone();
				ToolRuntimeDLL.CS_ResourceManager_SetCacheBaseDir((dir + "\0").ToCharArray());
			}
		}

		public string BmslnDatabaseDir
		{
			// Appended to the stored directory, so "C:\db\" gives "C:\db\bmsln/". Assigning to
			// this property has no effect.
			get { return (string)databaseDirectoryPath.Clone() + "bmsln/"; }
			set {}
		}

		public string ModelDatabaseDir
		{
			get { return (string)databaseDirectoryPath.Clone() + "model/"; }
			set {}
		}

		public string TextureDatabaseDir
		{
			get { return (string)databaseDirectoryPath.Clone() + "texture/"; }
			set {}
		}

		#endregion
	}
}
