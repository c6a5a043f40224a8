namespace Fenvarex.BM.IDEParam.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GlobalString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.IDEParam.Resources.GlobalString", typeof(GlobalString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   BlendType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BlendType {
            get {
                return ResourceManager.GetString("BlendType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ColorType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColorType {
            get {
                return ResourceManager.GetString("ColorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Display に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EmitterType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmitterType {
            get {
                return ResourceManager.GetString("EmitterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引き抜きのライセンス ファイルの読み込みに失敗しました。
        ///
        ///アプリケーションを初期化してください。
        ///それでも解決しない場合は知財部にご相談ください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_BMLIC_CANOT_READ {
            get {
                return ResourceManager.GetString("ERR_BMLIC_CANOT_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引き抜きのライセンスの使用期限が切れています。
        ///
        ///アプリケーションを初期化してください。
        ///それでも解決しない場合は知財部にご相談ください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_BMLIC_HAS_PASSED {
            get {
                return ResourceManager.GetString("ERR_BMLIC_HAS_PASSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引き抜きのライセンスが無効です。
        ///
        ///アプリケーションを初期化してください。
        ///それでも解決しない場合は知財部にご相談ください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_BMLIC_IS_INVALID {
            get {
                return ResourceManager.GetString("ERR_BMLIC_IS_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引き抜きのライセンスの認証が行われていません。
        ///
        ///アプリケーションを初期化してください。
        ///それでも解決しない場合は知財部にご相談ください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_BMLIC_NOT_ACTIVATION {
            get {
                return ResourceManager.GetString("ERR_BMLIC_NOT_ACTIVATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引き抜きのライセンスが見つかりません。
        ///
        ///アプリケーションを初期化してください。
        ///それでも解決しない場合は知財部にご相談ください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_NOT_FOUND_BMLIC {
            get {
                return ResourceManager.GetString("ERR_NOT_FOUND_BMLIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GenerateType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GenerateType {
            get {
                return ResourceManager.GetString("GenerateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Irregular に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Irregular {
            get {
                return ResourceManager.GetString("Irregular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー番号: 5038
        ///
        ///BM ライセンスの有効期限が下記日時まで
        ///有効です
        ///
        ///残り {0} 日
        ///
        ///超過の際には使用できなくなります
        ///
        ///(内訳)
        ///有効期限  : {1}
        ///名称      : {2}
        ///連絡先    : {3}
        ///追加情報  : {4}
        ///公開 Key  : {5}
        ///All Key   : {6}
        ///
        ///期限切れの場合は知財部に問い合わせください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_BMLIC_EXPIRATION_DATA {
            get {
                return ResourceManager.GetString("MSG_BMLIC_EXPIRATION_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このバージョンは個人配布ライセンスのためベータ版です。
        ///このフォームを閉じた段階からBMSLNは編集可能です。
        ///
        ///リポジトリの接続はできません。
        ///※あらゆるトラブルの報告義務はありません。
        ///※ファイルの破損時に保障が効きません。
        ///  エラー報告を得られない場合には、サポートできない場合があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_WELCOME_PERSONAL {
            get {
                return ResourceManager.GetString("MSG_WELCOME_PERSONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   QuadType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string QuadType {
            get {
                return ResourceManager.GetString("QuadType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RotateType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RotateType {
            get {
                return ResourceManager.GetString("RotateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ScaleType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScaleType {
            get {
                return ResourceManager.GetString("ScaleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShapeType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShapeType {
            get {
                return ResourceManager.GetString("ShapeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StripeType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StripeType {
            get {
                return ResourceManager.GetString("StripeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TranslateType に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TranslateType {
            get {
                return ResourceManager.GetString("TranslateType", resourceCulture);
            }
        }
    }
}
