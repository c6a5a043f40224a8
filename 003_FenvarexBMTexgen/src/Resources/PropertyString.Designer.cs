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
    internal class PropertyString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.Texgen.Resources.PropertyString", typeof(PropertyString).Assembly);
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
        ///   不透明度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Alpha {
            get {
                return ResourceManager.GetString("Alpha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   強弱 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Amp {
            get {
                return ResourceManager.GetString("Amp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Angle {
            get {
                return ResourceManager.GetString("Angle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   角度範囲 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AngleRange {
            get {
                return ResourceManager.GetString("AngleRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アンチエイリアス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AntiAliasing {
            get {
                return ResourceManager.GetString("AntiAliasing", resourceCulture);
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
        ///   ブレンド に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Blend {
            get {
                return ResourceManager.GetString("Blend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   クリッピング に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Clipping {
            get {
                return ResourceManager.GetString("Clipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Color1 {
            get {
                return ResourceManager.GetString("Color1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   色2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Color2 {
            get {
                return ResourceManager.GetString("Color2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   密度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Density {
            get {
                return ResourceManager.GetString("Density", resourceCulture);
            }
        }
        
        /// <summary>
        ///   方向 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   乱れ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Disorder {
            get {
                return ResourceManager.GetString("Disorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   距離範囲 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DistanceRange {
            get {
                return ResourceManager.GetString("DistanceRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマット に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileFormat {
            get {
                return ResourceManager.GetString("FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フィルター に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   γ値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GammaValue {
            get {
                return ResourceManager.GetString("GammaValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   高さ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左下 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftBottom {
            get {
                return ResourceManager.GetString("LeftBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   左上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LeftTop {
            get {
                return ResourceManager.GetString("LeftTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   長さ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   線幅 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineWidth {
            get {
                return ResourceManager.GetString("LineWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像ファイル名 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PictureName {
            get {
                return ResourceManager.GetString("PictureName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半径1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Radius1 {
            get {
                return ResourceManager.GetString("Radius1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半径2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Radius2 {
            get {
                return ResourceManager.GetString("Radius2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   乱数シード に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RandomSeed {
            get {
                return ResourceManager.GetString("RandomSeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   乱数タイプ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RandomType {
            get {
                return ResourceManager.GetString("RandomType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   連鎖 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Repeat {
            get {
                return ResourceManager.GetString("Repeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   右下 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightBottom {
            get {
                return ResourceManager.GetString("RightBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   右上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RightTop {
            get {
                return ResourceManager.GetString("RightTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   線数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RoundCount {
            get {
                return ResourceManager.GetString("RoundCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比率 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string RoundRate {
            get {
                return ResourceManager.GetString("RoundRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケール に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Scale {
            get {
                return ResourceManager.GetString("Scale", resourceCulture);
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
        ///   開始角度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartAngle {
            get {
                return ResourceManager.GetString("StartAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ステップ数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StepCount {
            get {
                return ResourceManager.GetString("StepCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   膨らみ位置 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SwellingPosition {
            get {
                return ResourceManager.GetString("SwellingPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   太さ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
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
        
        /// <summary>
        ///   単位 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   波数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaveCount {
            get {
                return ResourceManager.GetString("WaveCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   幅 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
    }
}
