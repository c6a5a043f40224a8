/*
 * Holds login, trial, floating-server and proxy settings and persists them as one value. The whole
 * object is serialized to JSON with JavaScriptSerializer, encrypted with Utsubo's key and IV, and
 * stored as uii in the local-machine or current-user hive, chosen by
 * Registry.IsInstallForAllUsers. LoadRegistry reverses this and copies the fields back, then lets
 * user_input.settings in the startup folder override them. Serial IDs go through SerialID, which
 * keeps them without hyphens and derives display and masked forms.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Web.Script.Serialization;

namespace Fenvarex.Ocean {
  /// <summary>ログイン認証情報を保持するクラスです。</summary>
  public class UserInputInfo {
    /// <summary>個人デフォルト版のレジストリ</summary>
    private const string base_name_justme_ = @"Software\Fenvarex\NFL" ;
    /// <summary>マシン全体デフォルト版のレジストリ</summary>
    private const string base_name_allusers_ = @"Software\Fenvarex\Bishamon\Personal\Info\NFL" ;

    /// <summary>個人版レジストリに書き込んだ文字列を参照・変更するための文字列</summary>
    private string uii_reg_name_ = "uii" ;

    /// <summary>変更用データ容器クラス</summary>
    private class SerialID {
      /// <summary>シリアルIDの文字列保存用フィールド</summary>
      private string _serial_id = "" ;
      /// <summary>5桁ごとに'-'を挿入したシリアルIDのフィールド</summary>
      private string _serial_id_show = "" ;
      /// <summary>下5桁以外を'X'で伏せたシリアルIDのフィールド</summary>
      private string _serial_id_masked = "" ;
      /// <summary>Indexがシリアルに代入された時に、オーバーロード変換後取得したStringで初期化されるコンストラクタ</summary>
      /// <param name="str">文字列</param>
      public SerialID(string str) {
        // A null string gives three empty forms. Otherwise hyphens are stripped first, so dashed
        // and plain input store the same characters.
        if( str != null ) {
          _serial_id_show = _serial_id = str.Replace("-","") ;
          // Hyphens are inserted from the highest position down, so each insertion leaves the
          // lower positions unshifted. Example: AAAAABBBBBCCCCCDDDDDEEEEE becomes
          // AAAAA-BBBBB-CCCCC-DDDDD-EEEEE, and the 12-character ABCDEFGHIJKL becomes
          // ABCDE-FGHIJ-KL.
          if( _serial_id.Length > 20 ) _serial_id_show = _serial_id_show.Insert(20, "-") ;
          if( _serial_id.Length > 15 ) _serial_id_show = _serial_id_show.Insert(15, "-") ;
          if( _serial_id.Length > 10 ) _serial_id_show = _serial_id_show.Insert(10, "-") ;
          if( _serial_id.Length >  5 ) _serial_id_show = _serial_id_show.Insert( 5, "-") ;

          // Masking happens only for exactly 25 characters and keeps the last five, so the
          // 25-character example gives XXXXX-XXXXX-XXXXX-EEEEE. Any other length gives an empty
          // string.
          if( _serial_id.Length == 25 ) {
              _serial_id_masked = "XXXXX-XXXXX-XXXXX-" + _serial_id.Substring( 20 ) ;
          } else {
              _serial_id_masked = "" ;
          }
        } else {
          _serial_id_show = _serial_id = _serial_id_masked = "" ;
        }
      }
      /// <summary>文字列からコンストラクタを呼び出し、初期化して返す</summary>
      /// <param name="str">文字列</param>
      /// <returns>文字列から初期化された本クラス</returns>
      public static implicit operator SerialID( string str ) {
        return new SerialID( str ) ;
      }
      /// <summary>本クラスから置き換えるものが文字列と推定されるときに作られる文字列メソッド</summary>
      /// <param name="id">本クラス</param>
      /// <returns>IDフィールドに格納された文字列</returns>
      public static implicit operator string( SerialID id ) {
        // Returns the hyphen-free form, so text assigned with hyphens reads back without them.
        return id._serial_id ;
      }
      /// <summary>ハイフン付きの文字列プロパティ</summary>
      public string show { get { return _serial_id_show ; } }
      /// <summary>下5桁以外を伏せた文字列のプロパティ</summary>
      public string masked { get { return _serial_id_masked ; } }
    }

    /// <summary>ログインユーザ識別同義</summary>
    public string user_id { get; set; }
    /// <summary>用パスワードを保持するためのプロパティ</summary>
    public string user_password { get; set ; }

    private SerialID _serial = new SerialID( "" ) ;
    private SerialID _trial_serial = new SerialID( "" ) ;

    /// <summary>シリアルIDを保持するプロパティ</summary>
    public string serial_id {
      get {
        // Never null: assigning null builds a SerialID whose stored form is empty, so the getter
        // returns an empty string.
        return (string)_serial ;
      }
      set {
        // The cast runs the implicit conversion. Setting AAAAA-BBBBB makes serial_id read
        // AAAAABBBBB, while serial_id_show returns AAAAA-BBBBB.
        _serial = (SerialID) value ;
      }
    }
    /// <summary>体験用シリアルIDを保持するプロパティ</summary>
    public string trial_serial_id {
      get {
        return (string)_trial_serial ;
      }
      set {
        _trial_serial = (SerialID) value ;
      }
    }
    /// <summary>ハイフン付きのシリアルIDを返す</summary>
    public string serial_id_show() {
      return _serial.show ;
    }
    /// <summary>ハイフン付きの体験用シリアルIDを返す</summary>
    public string trial_serial_id_show() {
      return _trial_serial.show ;
    }
    /// <summary>下5桁以外を伏せたシリアルIDを返す</summary>
    public string serial_id_masked() {
      return _serial.masked ;
    }

    /// <summary>決裁申請時に体験フラグを立てるかどうかを保持するフィールド</summary>
    public bool is_trial { get; set; }

    /// <summary>決裁申請時に体験シリアルIDを使用するかどうかを保持するフィールド (2014-09-08)</summary>
    public string trial_user_id { get; set; }
    public string trial_user_password { get; set; }
    public bool use_trial_serial { get; set; }

    /// <summary>フローティングライセンスサーバを使用するかどうかをマーク付けするフィールド</summary>
    public bool use_fs { get; set; }
    /// <summary>フローティングサーバのIPアドレスを保持するフィールド</summary>
    public string fs_ip_address { get; set; }
    /// <summary>フローティングサーバのサーバポートを保持するフィールド</summary>
    public string fs_port { get; set; }

    /// <summary>プロキシを使用するかどうかをマーク付けするフィールド</summary>
    public bool use_proxy { get; set; }
    /// <summary>プロキシアドレスを保持するフィールド</summary>
    public string proxy_address { get; set; }
    /// <summary>プロキシポートを保持するフィールド</summary>
    public string proxy_port { get; set; }
    /// <summary>プロキシ認証を使用するかを保持するフィールド。(プロキシユーザ名とプロキシパスワードで使用します。)</summary>
    public bool use_proxy_auth { get; set; }
    /// <summary>プロキシユーザ名を保持するフィールド</summary>
    public string proxy_user { get; set; }
    /// <summary>プロキシパスワードを保持するフィールド</summary>
    public string proxy_passwd { get; set; }
    /// <summary>データベース格納先ディレクトリを保持するフィールド</summary>
    public string database_dir { get; set; }

    /// <summary>シリアライズしてStringを返すメソッド</summary>
    /// <returns>共通のフィールドをJSON形式にして返す文字列</returns>
    private string Selialize() {
      // JavaScriptSerializer writes the public properties, so the JSON carries serial IDs in
      // hyphen-free form, with proxy_passwd and database_dir included. The show and masked methods
      // are not properties and are left out.
      string str = jss_.Serialize(this) ;
      return str ;
    }

    /// <summary>文字列をデシリアライズして、本クラスの各フィールドを初期化する</summary>
    /// <param name="json">シリアライズされて格納されたフィールド情報</param>
    private void Deselialize(string json) {
      try {
        UserInputInfo info = jss_.Deserialize<UserInputInfo>(json) ;
        // Fields are copied one by one into this object. database_dir is not among them, so in
        // this code only the settings file sets it.
        user_id = info.user_id ;
        user_password = info.user_password ;
        serial_id = info.serial_id ;
        use_fs = info.use_fs ;
        fs_ip_address = info.fs_ip_address ;
        fs_port = info.fs_port ;
        // use_fs is assigned just above, so a stored floating-server setting forces is_trial to
        // false whatever the stored flag says.
        is_trial = use_fs ? false : info.is_trial ;

        trial_user_id = info.trial_user_id ;
        trial_user_password = info.trial_user_password ;
        use_trial_serial = info.use_trial_serial ;
        trial_serial_id = info.trial_serial_id ;

        use_proxy = info.use_proxy ;
        proxy_address = info.proxy_address ;
        proxy_port = info.proxy_port ;
        use_proxy_auth = info.use_proxy_auth ;
        proxy_user = info.proxy_user ;
        proxy_passwd = info.proxy_passwd ;
      } catch(Exception e) {
        // A JSON error thrown by Deserialize is shown here before any field has been copied.
        MessageBox.Show( e.ToString() ) ;
      }
    }

    /// <summary>本クラスのフィールドをシリアライズして、さらに暗号化する仕事をする</summary>
    /// <returns>暗号化されたフィールドを格納した文字列</returns>
    private string Encode() {
      string json = Selialize() ;
      // Encode and Decode must get the same key and IV from Utsubo, or the stored text will not
      // round-trip.
      string str = utsubo_.EncryptRJ256( utsubo_.GetKey(), utsubo_.GetInitializationVector(), json ) ;
      return str ;
    }
    /// <summary>指定された暗号化された文字列を復号化して、デシリアライズして本クラスのフィールドを初期化する</summary>
    /// <param name="str">暗号化フィールド情報</param>
    private void Decode(string str) {
      string json = utsubo_.DecryptRJ256( utsubo_.GetKey(), utsubo_.GetInitializationVector(), str ) ;
      // NUL characters left by decryption are removed before the JSON is parsed.
      Deselialize(json.Replace("\0",""));
    }

    /// <summary>本クラスのフィールドを個人レジストリに暗号化して書き込む処理をする</summary>
    public void SaveRegistry() {
      try {
        RegistryKey hkcu ;
        // Uses the same hive choice as Registry but its own base path, so save and load find the
        // value only while the install mode stays the same.
        if( Fenvarex.Ocean.Registry.IsInstallForAllUsers() ) {
          hkcu = Microsoft.Win32.Registry.LocalMachine.CreateSubKey( base_name_allusers_ ) ;
        } else {
          hkcu = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( base_name_justme_ ) ;
        }

        if( hkcu != null) {
          string regValue = Encode() ;
          hkcu.SetValue( uii_reg_name_, regValue ) ;
          hkcu.Close();
        }
      } catch( Exception e ) {
        MessageBox.Show( e.ToString() ) ;
      }
    }

    /// <summary>本クラスのフィールド値になるレジストリの情報を復号化して、フィールドに格納する処理をする</summary>
    public void LoadRegistry() {
      try {
        RegistryKey hkcu ;
        if( Fenvarex.Ocean.Registry.IsInstallForAllUsers() ) {
          hkcu = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( base_name_allusers_ ) ;
        } else {
          hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( base_name_justme_ ) ;
        }
        if( hkcu != null ){
          // If the key exists but has no uii value, GetValue returns null and ToString throws. The
          // catch below reports this in a message box, and the settings file is still read.
          string regValue = hkcu.GetValue( uii_reg_name_ ).ToString() ;
          hkcu.Close();
          if( regValue != null ) {
            Decode( regValue ) ;
          }
        }
      } catch( Exception e ) {
        MessageBox.Show( e.ToString() ) ;
      }
      // 設定ファイルの読み込み
      try {
        // This is a separate try, so the settings file is read whatever happened with the
        // registry. A missing file makes StreamReader throw into the empty catch and is ignored,
        // while bad JSON is reported in a message box.
        string ini_name = "user_input.settings" ;
        string path     = Application.StartupPath ;

        string ini_file = Path.Combine( path, ini_name ) ;

        using( StreamReader sr = new StreamReader( ini_file, Encoding.UTF8 ) ) {
          string ini_data = sr.ReadToEnd() ;

          try {
            UserInputInfo info = jss_.Deserialize<UserInputInfo>(ini_data) ;
            // The file's values are applied after the registry's, so they take precedence.
            OverrideUserInput( info ) ;
          } catch(Exception exp) {
            MessageBox.Show(exp.Message);
          }
        }
      } catch(Exception) {
      }
    }

    /// <summary>引数のフィールドを本クラスのフィールドに代入する</summary>
    /// <param name="user_id">ログインするユーザ番号</param>
    /// <param name="password">パスワード</param>
    /// <param name="serial_id">シリアルID</param>
    /// <param name="is_trial">体験するならTrue</param>
    public void SetUserInformation(string user_id, string password, string serial_id, bool is_trial) {
      this.user_id = user_id ;
      this.user_password = password ;
      // Passes through the serial_id setter, which strips hyphens.
      this.serial_id = serial_id ;
      this.is_trial = is_trial ;
    }

    public void SetTrialUserInformation( string user_id, string password,
                                         bool use_trial_serial,
                                         string serial_id, bool is_trial )
    {
      trial_user_id = user_id ;
      trial_user_password = password ;
      this.use_trial_serial = use_trial_serial ;
      // Goes through the SerialID conversion of trial_serial_id. is_trial is shared with
      // SetUserInformation, so whichever of the two runs last decides it.
      this.trial_serial_id = serial_id ;
      this.is_trial = is_trial ;
    }

    /// <summary>引数のフィールドを本クラスのフィールドに初期化する</summary>
    /// <param name="use_fs">フローティングライセンスサーバを利用するか</param>
    /// <param name="fs_ip_address">使用フローティングライセンスサーバのIPアドレス</param>
    /// <param name="fs_port">使用フローティングライセンスサーバのポート</param>
    public void SetFloatingServerInfo(bool use_fs, string fs_ip_address, string fs_port) {
      // Unlike Deselialize, this leaves is_trial unchanged when use_fs is true.
      this.use_fs = use_fs ;
      this.fs_ip_address = fs_ip_address;
      this.fs_port = fs_port ;
    }

    /// <summary>引数のフィールドを本クラスのフィールドに初期化する</summary>
    /// <param name="useProxy">プロキシを使用する場合は true を指定。</param>
    /// <param name="proxyAddress">本クラスのプロキシアドレス文字列フィールド</param>
    /// <param name="proxyPort">本クラスのプロキシポート文字列フィールド</param>
    /// <param name="useProxyAuth">本クラスのプロキシ認証のフラグを立てることです</param>
    /// <param name="proxyUser">本クラスのプロキシユーザ認証の文字列フィールド</param>
    /// <param name="proxyPasswd">本クラスのプロキシ認証のパスワード文字列フィールド</param>
    public void SetProxyInfo(bool useProxy, string proxyAddress, string proxyPort,
                              bool useProxyAuth, string proxyUser, string proxyPasswd) {
      use_proxy = useProxy;
      proxy_address = proxyAddress;
      proxy_port = proxyPort;
      use_proxy_auth = useProxyAuth;
      proxy_user = proxyUser;
      proxy_passwd = proxyPasswd;
    }

    /// <summary>読み込まれた設定情報で、本クラスのフィールドを書き換える</summary>
    /// <param name="info">設定ファイルからデシリアライズされた情報</param>
    private void OverrideUserInput(UserInputInfo info) {
      // JSON形式のファイルの情報を読み込んでレジストリに上書きする
      if( info.user_id != null && info.user_password != null && info.serial_id != null ) {
        // Reached only when the user ID, password and serial ID are all present in the file.
        // Taking them also turns trial mode off.
        user_id = info.user_id ;
        user_password = info.user_password ;
        serial_id = info.serial_id ;
        is_trial = false ;
      }

      // Server, proxy and database settings are always replaced. Values absent from the file
      // deserialize as null or false and overwrite what the registry loaded.
      use_fs = info.use_fs ;
      fs_ip_address = info.fs_ip_address == null ? null : info.fs_ip_address ;
      fs_port = info.fs_port == null ? null : info.fs_port ;


      use_proxy = info.use_proxy ;
      proxy_address = info.proxy_address == null ? null : info.proxy_address ;
      proxy_port = info.proxy_port == null ? null : info.proxy_port ;
      use_proxy_auth = info.use_proxy_auth ;
      proxy_user = info.proxy_user == null ? null : info.proxy_user ;
      proxy_passwd = info.proxy_passwd == null ? null : info.proxy_passwd ;

      database_dir = info.database_dir == null ? null : info.database_dir;
    }

    /// <summary>JavaScriptSerializerクラスのインスタンスを保持するフィールド</summary>
    private JavaScriptSerializer jss_ = new JavaScriptSerializer() ;
    /// <summary>ユーザー入力情報を暗号化に使うユーティリティのインスタンスの参照を保持するフィールド</summary>
    private Utsubo utsubo_   = new Utsubo() ;
  }
}
