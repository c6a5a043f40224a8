namespace Fenvarex.BM.IdeCore.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CommandString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommandString() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.CommandString", typeof(CommandString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddNode {
            get {
                return ResourceManager.GetString("AddNode", resourceCulture);
            }
        }
        
        internal static string CollapseExpand {
            get {
                return ResourceManager.GetString("CollapseExpand", resourceCulture);
            }
        }
        
        internal static string CollapseSelectedNode {
            get {
                return ResourceManager.GetString("CollapseSelectedNode", resourceCulture);
            }
        }
        
        internal static string ConnectNode {
            get {
                return ResourceManager.GetString("ConnectNode", resourceCulture);
            }
        }
        
        internal static string CopyNode {
            get {
                return ResourceManager.GetString("CopyNode", resourceCulture);
            }
        }
        
        internal static string CopySelectedNode {
            get {
                return ResourceManager.GetString("CopySelectedNode", resourceCulture);
            }
        }
        
        internal static string DeleteNode {
            get {
                return ResourceManager.GetString("DeleteNode", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedNode {
            get {
                return ResourceManager.GetString("DeleteSelectedNode", resourceCulture);
            }
        }
        
        internal static string EditNode {
            get {
                return ResourceManager.GetString("EditNode", resourceCulture);
            }
        }
        
        internal static string EditNodeParameter {
            get {
                return ResourceManager.GetString("EditNodeParameter", resourceCulture);
            }
        }
        
        internal static string FlipVisibleSelectedNode {
            get {
                return ResourceManager.GetString("FlipVisibleSelectedNode", resourceCulture);
            }
        }
        
        internal static string GenerateTexture {
            get {
                return ResourceManager.GetString("GenerateTexture", resourceCulture);
            }
        }
        
        internal static string HistoryStart {
            get {
                return ResourceManager.GetString("HistoryStart", resourceCulture);
            }
        }
        
        internal static string InitializeSolution {
            get {
                return ResourceManager.GetString("InitializeSolution", resourceCulture);
            }
        }
        
        internal static string LineupNode {
            get {
                return ResourceManager.GetString("LineupNode", resourceCulture);
            }
        }
        
        internal static string LineupSelectedNode {
            get {
                return ResourceManager.GetString("LineupSelectedNode", resourceCulture);
            }
        }
        
        internal static string LoadErrorMessage {
            get {
                return ResourceManager.GetString("LoadErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoadSolution {
            get {
                return ResourceManager.GetString("LoadSolution", resourceCulture);
            }
        }
        
        internal static string ReconnectNode {
            get {
                return ResourceManager.GetString("ReconnectNode", resourceCulture);
            }
        }
        
        internal static string SaveSolution {
            get {
                return ResourceManager.GetString("SaveSolution", resourceCulture);
            }
        }
        
        internal static string SelectedNodeNotFound {
            get {
                return ResourceManager.GetString("SelectedNodeNotFound", resourceCulture);
            }
        }
        
        internal static string SeparateNode {
            get {
                return ResourceManager.GetString("SeparateNode", resourceCulture);
            }
        }
    }
}
