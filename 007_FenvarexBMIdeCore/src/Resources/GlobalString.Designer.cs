namespace Fenvarex.BM.IdeCore.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class GlobalString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalString() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.GlobalString", typeof(GlobalString).Assembly);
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
        
        internal static string CAPTION_REPORT_TITLE {
            get {
                return ResourceManager.GetString("CAPTION_REPORT_TITLE", resourceCulture);
            }
        }
        
        internal static string ERR_REPORT_SENDERROR {
            get {
                return ResourceManager.GetString("ERR_REPORT_SENDERROR", resourceCulture);
            }
        }
        
        internal static string MSG_REPORT_BEFOREEXIT {
            get {
                return ResourceManager.GetString("MSG_REPORT_BEFOREEXIT", resourceCulture);
            }
        }
        
        internal static string MSG_REPORT_BEFORESEND {
            get {
                return ResourceManager.GetString("MSG_REPORT_BEFORESEND", resourceCulture);
            }
        }
        
        internal static string MSG_REPORT_THANKYOU {
            get {
                return ResourceManager.GetString("MSG_REPORT_THANKYOU", resourceCulture);
            }
        }
    }
}
