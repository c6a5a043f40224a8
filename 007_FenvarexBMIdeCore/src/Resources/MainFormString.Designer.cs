namespace Fenvarex.BM.IdeCore.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MainFormString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainFormString() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.MainFormString", typeof(MainFormString).Assembly);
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
        
        internal static string ConfirmationMessage {
            get {
                return ResourceManager.GetString("ConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string EditOfNodeParameterMessage {
            get {
                return ResourceManager.GetString("EditOfNodeParameterMessage", resourceCulture);
            }
        }
        
        internal static string ExportToFolder_Error_SameUri {
            get {
                return ResourceManager.GetString("ExportToFolder_Error_SameUri", resourceCulture);
            }
        }
        
        internal static string LayoutLoadErrorMessage {
            get {
                return ResourceManager.GetString("LayoutLoadErrorMessage", resourceCulture);
            }
        }
        
        internal static string OverwriteConfirmationMessage {
            get {
                return ResourceManager.GetString("OverwriteConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string ReadingOnlyQuestionMessage {
            get {
                return ResourceManager.GetString("ReadingOnlyQuestionMessage", resourceCulture);
            }
        }
        
        internal static string RecentSolutionFileMessage {
            get {
                return ResourceManager.GetString("RecentSolutionFileMessage", resourceCulture);
            }
        }
        
        internal static string SaveConfirmationMessage {
            get {
                return ResourceManager.GetString("SaveConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string TitlebarModifyMessage {
            get {
                return ResourceManager.GetString("TitlebarModifyMessage", resourceCulture);
            }
        }
        
        internal static string TitlebarNewMessage {
            get {
                return ResourceManager.GetString("TitlebarNewMessage", resourceCulture);
            }
        }
    }
}
