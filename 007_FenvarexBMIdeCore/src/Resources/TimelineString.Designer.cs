namespace Fenvarex.BM.IdeCore.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TimelineString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TimelineString() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.TimelineString", typeof(TimelineString).Assembly);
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
        
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string Add_BreakSpline {
            get {
                return ResourceManager.GetString("Add_BreakSpline", resourceCulture);
            }
        }
        
        internal static string Add_Const {
            get {
                return ResourceManager.GetString("Add_Const", resourceCulture);
            }
        }
        
        internal static string Add_Linear {
            get {
                return ResourceManager.GetString("Add_Linear", resourceCulture);
            }
        }
        
        internal static string Add_Spline {
            get {
                return ResourceManager.GetString("Add_Spline", resourceCulture);
            }
        }
        
        internal static string BreakSpline {
            get {
                return ResourceManager.GetString("BreakSpline", resourceCulture);
            }
        }
        
        internal static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        internal static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditTitle {
            get {
                return ResourceManager.GetString("EditTitle", resourceCulture);
            }
        }
        
        internal static string EditWhileSeeView {
            get {
                return ResourceManager.GetString("EditWhileSeeView", resourceCulture);
            }
        }
        
        internal static string InvalidCurve {
            get {
                return ResourceManager.GetString("InvalidCurve", resourceCulture);
            }
        }
        
        internal static string Irregular {
            get {
                return ResourceManager.GetString("Irregular", resourceCulture);
            }
        }
        
        internal static string Linear {
            get {
                return ResourceManager.GetString("Linear", resourceCulture);
            }
        }
        
        internal static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }
        
        internal static string MoveKeyframe {
            get {
                return ResourceManager.GetString("MoveKeyframe", resourceCulture);
            }
        }
        
        internal static string OpenCustomEditForm {
            get {
                return ResourceManager.GetString("OpenCustomEditForm", resourceCulture);
            }
        }
        
        internal static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        internal static string SelectCurve {
            get {
                return ResourceManager.GetString("SelectCurve", resourceCulture);
            }
        }
        
        internal static string SlopeLeft {
            get {
                return ResourceManager.GetString("SlopeLeft", resourceCulture);
            }
        }
        
        internal static string SlopeRight {
            get {
                return ResourceManager.GetString("SlopeRight", resourceCulture);
            }
        }
        
        internal static string Spline {
            get {
                return ResourceManager.GetString("Spline", resourceCulture);
            }
        }
        
        internal static string Stadusbar {
            get {
                return ResourceManager.GetString("Stadusbar", resourceCulture);
            }
        }
        
        internal static string Statushint {
            get {
                return ResourceManager.GetString("Statushint", resourceCulture);
            }
        }
        
        internal static string TimelineCollapseExpand {
            get {
                return ResourceManager.GetString("TimelineCollapseExpand", resourceCulture);
            }
        }
        
        internal static string TimelineEdit {
            get {
                return ResourceManager.GetString("TimelineEdit", resourceCulture);
            }
        }
        
        internal static string TimelineTab {
            get {
                return ResourceManager.GetString("TimelineTab", resourceCulture);
            }
        }
    }
}
