namespace Fenvarex.BM.IdeCore.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SchematicViewString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SchematicViewString() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IdeCore.Resources.SchematicViewString", typeof(SchematicViewString).Assembly);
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
        
        internal static string AddCameraDriving {
            get {
                return ResourceManager.GetString("AddCameraDriving", resourceCulture);
            }
        }
        
        internal static string AddCameraFileReference {
            get {
                return ResourceManager.GetString("AddCameraFileReference", resourceCulture);
            }
        }
        
        internal static string AddCameraHandy {
            get {
                return ResourceManager.GetString("AddCameraHandy", resourceCulture);
            }
        }
        
        internal static string AddCameraLookat {
            get {
                return ResourceManager.GetString("AddCameraLookat", resourceCulture);
            }
        }
        
        internal static string AddCollisionField {
            get {
                return ResourceManager.GetString("AddCollisionField", resourceCulture);
            }
        }
        
        internal static string AddDecelerationField {
            get {
                return ResourceManager.GetString("AddDecelerationField", resourceCulture);
            }
        }
        
        internal static string AddEffectfile {
            get {
                return ResourceManager.GetString("AddEffectfile", resourceCulture);
            }
        }
        
        internal static string AddGoalField {
            get {
                return ResourceManager.GetString("AddGoalField", resourceCulture);
            }
        }
        
        internal static string AddGravity {
            get {
                return ResourceManager.GetString("AddGravity", resourceCulture);
            }
        }
        
        internal static string AddImageBackGround {
            get {
                return ResourceManager.GetString("AddImageBackGround", resourceCulture);
            }
        }
        
        internal static string AddMassParticle {
            get {
                return ResourceManager.GetString("AddMassParticle", resourceCulture);
            }
        }
        
        internal static string AddModel {
            get {
                return ResourceManager.GetString("AddModel", resourceCulture);
            }
        }
        
        internal static string AddNull {
            get {
                return ResourceManager.GetString("AddNull", resourceCulture);
            }
        }
        
        internal static string AddParticle {
            get {
                return ResourceManager.GetString("AddParticle", resourceCulture);
            }
        }
        
        internal static string AddQuad {
            get {
                return ResourceManager.GetString("AddQuad", resourceCulture);
            }
        }
        
        internal static string AddRadialField {
            get {
                return ResourceManager.GetString("AddRadialField", resourceCulture);
            }
        }
        
        internal static string AddReference {
            get {
                return ResourceManager.GetString("AddReference", resourceCulture);
            }
        }
        
        internal static string AddSimpleParticle {
            get {
                return ResourceManager.GetString("AddSimpleParticle", resourceCulture);
            }
        }
        
        internal static string AddStripe {
            get {
                return ResourceManager.GetString("AddStripe", resourceCulture);
            }
        }
        
        internal static string AddVortexField {
            get {
                return ResourceManager.GetString("AddVortexField", resourceCulture);
            }
        }
        
        internal static string AddWind {
            get {
                return ResourceManager.GetString("AddWind", resourceCulture);
            }
        }
        
        internal static string Collapse {
            get {
                return ResourceManager.GetString("Collapse", resourceCulture);
            }
        }
        
        internal static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        internal static string ConnectSelectedEffect {
            get {
                return ResourceManager.GetString("ConnectSelectedEffect", resourceCulture);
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
        
        internal static string Irregular {
            get {
                return ResourceManager.GetString("Irregular", resourceCulture);
            }
        }
        
        internal static string ReadOnlyMessage {
            get {
                return ResourceManager.GetString("ReadOnlyMessage", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SeparateParent {
            get {
                return ResourceManager.GetString("SeparateParent", resourceCulture);
            }
        }
        
        internal static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        internal static string Titletab {
            get {
                return ResourceManager.GetString("Titletab", resourceCulture);
            }
        }
    }
}
