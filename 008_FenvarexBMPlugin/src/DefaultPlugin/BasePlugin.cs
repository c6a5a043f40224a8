using System.Diagnostics;
using System.Drawing;

namespace Fenvarex.BM.Plugin.DefaultPlugin
{
        /// <summary>
        /// This class represents a base plugin. Your own plugins should inherit this class.</summary>
        public abstract class BasePlugin : IPlugin
        {
                /// <summary>
                /// Plugin's ID string used internaly.
                /// The ID should be unique.</summary>
                public abstract string ID { get; }
                
                /// <summary>
                /// Plugin's name.
                /// You can set a localized name here.</summary>
                public abstract string DisplayName { get; }

                /// <summary>
                /// Enable/disable flag.</summary>
                public bool Enable { get; set; }
                
                /// <summary>
                /// Plugin's image (usually shows in an options dialog).</summary>
                public virtual Image Image
                {
                        get {
                                return null;
                        }
                }

                /// <summary>
                /// Plugin's version.  This will show in an options dialog.</summary>
                public virtual string PluginVersion
                {
                        get {
                                // Until Initialize has run, no version info has been read, so a
                                // placeholder is shown instead of a null string.
                                if (this.fileVersionInfo == null) {
                                        return "---";
                                }
                                else {
                                        return this.fileVersionInfo.FileVersion;
                                }
                        }
                }
                
                /// <summary>
                /// Plugin's description.  This will show in an options dialog.</summary>
                public virtual string Description
                {
                        get {
                                return string.Empty;
                        }
                }
                
                /// <summary>
                /// Show plugin's config dialog.
                /// If this flag is false, "Configuration" menu item will
                /// be hided and ShowConfigDialog will be never called.</summary>
                public virtual bool HasConfigDialog
                {
                        get {
                                return false;
                        }
                }
                
                /// <summary>
                /// This method will be called if "Configuration" menu-item
                /// is clicked or double-clicked in an options dialog.
                /// You can set any flag or filter any way here.</summary>
                public virtual void ShowConfigDialog()
                {
                }
                
                /// <summary>
                /// Read once in Initialize from this plugin's own assembly file; stays null before
                /// that.
                /// </summary>
                private FileVersionInfo fileVersionInfo;
        
                /// <summary>
                /// Init value.
                /// This method will be called when plugin is loaded and starts to initialized.
                /// If it's have multiple plugins, this method's order is not define.</summary>
                public virtual bool Initialize()
                {
                        // Clears the finished flag so that a later Dispose can run the base
                        // teardown once more.
                        HasFinished = false;
                        // GetType() is the derived plugin type, so the version comes from the
                        // add-on's own DLL, not from the assembly that holds this base class.
                        fileVersionInfo = FileVersionInfo.GetVersionInfo(GetType().Assembly.Location);
                        Enable = true;
                        return true;
                }
                
                /// <summary>
                /// This method will be called when application exit.
                /// You can release plugin's resources here.</summary>
                public virtual void Dispose()
                {
                        // Derived Dispose overrides check this flag so the base teardown runs only
                        // once.
                        HasFinished = true;
                }
                
                /// <summary>
                /// False after Initialize and true after Dispose; derived classes read it to skip
                /// repeated teardown.
                /// </summary>
                protected bool HasFinished;
        }
}
