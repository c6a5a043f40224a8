namespace Fenvarex.BM.Texgen.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CategoryString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CategoryString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.Texgen.Resources.CategoryString", typeof(CategoryString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   範囲 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string BackBround {
            get {
                return ResourceManager.GetString("BackBround", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Basic {
            get {
                return ResourceManager.GetString("Basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ノーマライズ基本 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string BasicNormal {
            get {
                return ResourceManager.GetString("BasicNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Input1 {
            get {
                return ResourceManager.GetString("Input1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Input2 {
            get {
                return ResourceManager.GetString("Input2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputFile {
            get {
                return ResourceManager.GetString("OutputFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   位置 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   放射 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Radiation {
            get {
                return ResourceManager.GetString("Radiation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイズ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   頂点1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Vertex1 {
            get {
                return ResourceManager.GetString("Vertex1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   頂点2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Vertex2 {
            get {
                return ResourceManager.GetString("Vertex2", resourceCulture);
            }
        }
        
        internal static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   太さ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
    }
}
