namespace Fenvarex.BM.Texgen.Resources {
    using System;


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
    internal class String {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal String() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.Texgen.Resources.String", typeof(String).Assembly);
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
        ///   強弱付平滑化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AmpBlur {
            get {
                return ResourceManager.GetString("AmpBlur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チャンネル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///  チャンネル処理 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ChannelSwitch {
            get {
                return ResourceManager.GetString("ChannelSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   市松 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Checker {
            get {
                return ResourceManager.GetString("Checker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   円 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   円ノイズ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CircleNoize {
            get {
                return ResourceManager.GetString("CircleNoize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   雲 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cloud {
            get {
                return ResourceManager.GetString("Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色バランス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorBalance {
            get {
                return ResourceManager.GetString("ColorBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   結合 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Conbine {
            get {
                return ResourceManager.GetString("Conbine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Displace {
            get {
                return ResourceManager.GetString("Displace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変位(差分) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplaceDiff {
            get {
                return ResourceManager.GetString("DisplaceDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Editing {
            get {
                return ResourceManager.GetString("Editing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   楕円 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ellipse {
            get {
                return ResourceManager.GetString("Ellipse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ガンマ補正 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Gamma {
            get {
                return ResourceManager.GetString("Gamma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ガウス平滑化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GaussBlur {
            get {
                return ResourceManager.GetString("GaussBlur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラデーション矩形 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GradationRect {
            get {
                return ResourceManager.GetString("GradationRect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色HLS に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string HLS {
            get {
                return ResourceManager.GetString("HLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色HSV に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string HSV {
            get {
                return ResourceManager.GetString("HSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   線 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   線分 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineDia {
            get {
                return ResourceManager.GetString("LineDia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   論理演算 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogicalOperation {
            get {
                return ResourceManager.GetString("LogicalOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モザイク に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mosaic {
            get {
                return ResourceManager.GetString("Mosaic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モーションブラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MotionBlur {
            get {
                return ResourceManager.GetString("MotionBlur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   N角形 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAngle {
            get {
                return ResourceManager.GetString("NAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NOP に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Nop {
            get {
                return ResourceManager.GetString("Nop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   法線マップ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NormalMap {
            get {
                return ResourceManager.GetString("NormalMap", resourceCulture);
            }
        }
        
        internal static string NotConnectMessage {
            get {
                return ResourceManager.GetString("NotConnectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Picture {
            get {
                return ResourceManager.GetString("Picture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   単色 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Plane {
            get {
                return ResourceManager.GetString("Plane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点ノイズ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PointNoize {
            get {
                return ResourceManager.GetString("PointNoize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポスタリゼーション に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Posterization {
            get {
                return ResourceManager.GetString("Posterization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プレビュー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   放射型平滑化 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RadialBlur {
            get {
                return ResourceManager.GetString("RadialBlur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   放射型光源 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RadialLight {
            get {
                return ResourceManager.GetString("RadialLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   回転及び角丸矩形 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RotRoundRect {
            get {
                return ResourceManager.GetString("RotRoundRect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   回転ズーム に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RotZoom {
            get {
                return ResourceManager.GetString("RotZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   砂 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sand {
            get {
                return ResourceManager.GetString("Sand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   球状光源 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SphereLight {
            get {
                return ResourceManager.GetString("SphereLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   種類 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
    }
}
