/*
 * Stores user entries as encrypted name/value pairs under one registry key, in the local-machine
 * or current-user hive depending on the InstallFor value. UpdateEntry writes each entry as two
 * values. The first is keyed user_type_pc_serial_serial_id with value pc_serial_serial_id_date.
 * The second is keyed pc_serial + password + serial with value user_id + serial + pc_serial +
 * password. GetAllRegistry decrypts every value, parses both kinds and pairs them into the list
 * that GetUserInformations returns, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Fenvarex.Ocean {
  /// <summary>アプリケーションのレジストリ操作を行います。</summary>
  public class Registry {

    private const string base_name_justme_   = @"Software\Fenvarex\" ;
    private const string base_name_alluser_  = @"Software\Fenvarex\Bishamon\Personal\Info" ;
    private const string base_name_installfor_ = @"Software\Fenvarex\Bishamon\Personal" ;
    private const string ini_filename_ = "bishamon.ini" ;

    /// <summary>
    /// KeyValuePairToInformation takes exactly this many trailing characters of the second record's
    /// key as the serial.
    /// </summary>
    private const int LENGTH_SERIALID = 25 ;
    /// <summary>
    /// Twenty-five hyphens, written in place of an empty serial ID so the second record still has a
    /// 25-character serial. Parsing strips the hyphens back to an empty string.
    /// </summary>
    private readonly string EMPTY_SERIALID = new string('-', LENGTH_SERIALID) ;

    private readonly RegistryKey base_key_ ;
    private readonly string base_name_ ;

    /// <summary>ユーザ情報を暗号化するためのユーティリティクラス。</summary>
    private Utsubo utsubo_ ;

    /// <summary>暗号化キー</summary>
    private string prm_key_ ;
    /// <summary>暗号化初期化ベクトル</summary>
    private string prm_iv_ ;
    /// <summary>ユーザ情報を格納するレジストリキー・デフォルトは String.Empty</summary>
    private string reg_key_ ;

    /// <summary>
    /// registries_org holds the encrypted pairs as read and registries holds them decrypted.
    /// Decrypted names that collide keep the last value.
    /// </summary>
    private Dictionary<string,string> registries_org = new Dictionary<string,string>() ;
    private Dictionary<string,string> registries     = new Dictionary<string,string>() ;

    private Dictionary<string,string> personals    = new Dictionary<string,string>() ;
    private Dictionary<string,string> informations = new Dictionary<string,string>() ;

    private string UserType { get; set ; }
    private string ThisPcSerial { get; set ; }

    /// <summary>
    /// Parsed records. Only pairs that pass the format checks in the two KeyValuePairTo methods are
    /// added.
    /// </summary>
    private List<Personal> personal_list = new List<Personal>() ;
    private List<Information> information_list = new List<Information>() ;
    private List<UserInformation> user_information_list = new List<UserInformation>() ;


    private Registry(){}

    private class Personal {
      public string user_type ;
      public string pc_serial ;
      public string serial_id ;
      public string date ;

      public Personal() {}
    }
    private class Information {
      public string user_id ;
      public string serial_id ;
      public string pc_serial ;
      public string user_password ;

      public Information() {}
    }
    /// <summary>暗号化されていない要素を保持する情報の構造体</summary>
    public class UserInformation {
      /// <summary>ユーザタイプ 通常"personal"</summary>
      public string user_type ;
      /// <summary>キーとなるPC固有の文字列</summary>
      public string pc_serial ;
      /// <summary>ユーザID</summary>
      public string user_id ;
      /// <summary>ユーザパスワード</summary>
      public string user_password ;
      /// <summary>シリアルID</summary>
      public string serial_id ;
      /// <summary>レジストリ登録のキー情報末尾の日付</summary>
      public string date ;
      /// <summary>登録情報として記録されていた日付</summary>
      public DateTime date_time ;
      /// <summary>今日と上記の差</summary>
      public TimeSpan diff ;

      public UserInformation(){}
    }

    /// <summary>コンストラクタ 暗号化・復号化処理を初期化して呼んでいる</summary>
    /// <param name="user_type">'personal' などのユーザタイプ</param>
    /// <param name="pc_serial">このPCを識別するための固有文字列</param>
    public Registry(string user_type, string pc_serial, string reg_key) {
      utsubo_   = new Utsubo() ;
      prm_key_  = utsubo_.GetKey() ;
      prm_iv_   = utsubo_.GetInitializationVector() ;
      reg_key_  = reg_key ;

      UserType  = user_type ;
      ThisPcSerial   = pc_serial ;

      RegistryKey lm_key = Microsoft.Win32.Registry.LocalMachine ;
      RegistryKey cu_key = Microsoft.Win32.Registry.CurrentUser ;

      RegistryKey for_all_user = lm_key.OpenSubKey(base_name_installfor_) ;

      if( IsInstallForAllUsers() ) {
        base_key_  = lm_key ;
        base_name_ = base_name_alluser_ ;
      } else {
        base_key_  = cu_key ;
        base_name_ = base_name_justme_ ;
      }
    }

    /// <summary>「すべてのユーザ（ローカルマシンユーザー）」でインストールされているかどうかを取得。</summary>
    /// <returns>「すべてのユーザ」のインストール時は true。</returns>
    public static bool IsInstallForAllUsers() {
      RegistryKey lm_key = Microsoft.Win32.Registry.LocalMachine ;

      try {
        // A missing key skips the check. A missing InstallFor value makes ToString throw, and that
        // exception, like any other, is caught, so both cases return false.
        RegistryKey for_all_user = lm_key.OpenSubKey(base_name_installfor_) ;
        if(for_all_user != null){
          string inst_for = for_all_user.GetValue("InstallFor").ToString() ;
          if( inst_for == "AllUsers" ) return true ;
          for_all_user.Close() ;
        }
      } catch( Exception ) { }
      return false ;
    }


    /// <summary>レジストリからユーザ情報Keyを取得、暗号化されたユーザ情報用Keyと文字列の情報から復号化をして、組み立てKeyValuePairを組み立てる</summary>
    public void GetAllRegistry() {

      // All caches are cleared first, so repeated calls rebuild from the registry instead of
      // appending to old results.
      registries_org.Clear() ;
      registries.Clear() ;
      personals.Clear() ;
      informations.Clear() ;
      personal_list.Clear() ;
      information_list.Clear() ;
      user_information_list.Clear() ; 

      string name = base_name_ +  reg_key_ ;
      RegistryKey hkcu = base_key_.OpenSubKey(name) ;
      if(hkcu != null){
        string[] valueNames = hkcu.GetValueNames() ;
        foreach( string key in valueNames ) {
          string reg_value = hkcu.GetValue(key).ToString() ;
          registries_org[key] = reg_value ;
        }
        hkcu.Close() ;
      }

      foreach( KeyValuePair<string,string> pair in registries_org ) {
        // Names and values are both encrypted. NUL characters left in the decrypted text are
        // removed before the text is used as a key and parsed.
        string key   = utsubo_.DecryptRJ256(prm_key_, prm_iv_, pair.Key  ).Replace("\0","");
        string value = utsubo_.DecryptRJ256(prm_key_, prm_iv_, pair.Value).Replace("\0","");

        registries[key] = value ;
      }

      foreach( KeyValuePair<string,string> pair in registries ) {
        string[] key_split = pair.Key.Split( new char[]{ '_' } ) ;

        if( UserType.Equals( key_split[0] ) ) {
          personals.Add( pair.Key, pair.Value ) ;
          Personal personal = KeyValuePairToPersonal( pair.Key, pair.Value ) ;
          if( personal != null ) personal_list.Add( personal ) ;
        } else {
          informations.Add( pair.Key, pair.Value ) ;
          Information info = KeyValuePairToInformation( pair.Key, pair.Value ) ;
          if( info != null ) information_list.Add( info ) ;
        }
      }
      // Each personal record is paired with every information record whose pc_serial and
      // hyphen-free serial_id match. An empty serial matches the 25-hyphen form because both
      // reduce to an empty string. One personal record can yield several entries, and unmatched
      // records yield none.
      foreach( Personal per in personal_list ) {
        foreach( Information info in information_list ) {
          if( per.pc_serial == info.pc_serial && per.serial_id == info.serial_id ) {
            UserInformation uinfo = new UserInformation() ;

            uinfo.user_type = per.user_type ;
            uinfo.pc_serial = per.pc_serial ;
            uinfo.user_id   = info.user_id ;
            uinfo.user_password = info.user_password ;
            uinfo.serial_id = info.serial_id ;

            uinfo.date = per.date ;

            user_information_list.Add( uinfo ) ;
          }
        }
      }
    }

    /// <summary> レジストリ内のパーソナル情報を Personal クラスに格納して戻します</summary>
    /// <param name="key">レジストリのKey</param>
    /// <param name="value">レジストリのValue</param>
    /// <returns>レジストリ内のパーソナル情報格納クラス</returns>
    private Personal KeyValuePairToPersonal( string key, string value ) {
      string[] keys      = key.Split(   new char[]{ '_' } ) ;
      string[] values    = value.Split( new string[]{ "_" }, StringSplitOptions.None ) ;
      Personal personal  = new Personal() ;

      // Example: key personal_PC01_AB12 with value PC01_AB12_D1 splits into three parts each, and
      // the middle parts agree. The result has pc_serial PC01, serial_id AB12 and date D1. A '_'
      // inside any part changes the count and returns null.
      if( keys.Length == 3 && values.Length == 3 && ( keys[1] == values[0] && keys[2] == values[1] ) ) {
        personal.user_type    = keys[0] ;
        personal.pc_serial    = keys[1] ;
        personal.serial_id    = keys[2].Replace( "-", "" ) ;
        personal.date         = values[2] ;
      } else {
        return null ;
      }

      return personal ;
    }

    private Information KeyValuePairToInformation( string key, string value ) {
      int pcSerialLength = ThisPcSerial.Length ;
      // The key is pc_serial + password + 25-character serial, split using the length of this PC's
      // own serial. Example: with ThisPcSerial PC01, the key PC01 + pw + 25 serial characters (31
      // long) gives pc_serial PC01, password pw and the last 25 characters as serial_id.
      if( key.Length < pcSerialLength + LENGTH_SERIALID ) {
        return null ;
      }
      Information info = new Information() ;
      info.pc_serial = key.Substring( 0, pcSerialLength ) ;
      key = key.Remove(0, pcSerialLength) ;
      info.user_password = key.Substring( 0, key.Length - LENGTH_SERIALID ) ;
      info.serial_id     = key.Remove(0, info.user_password.Length) ;

      // Whatever comes before the known tail serial + pc_serial + password is the user ID. In the
      // example, the value u7 + serial + PC01 + pw (33 long) gives idLength 33 - 31 = 2, so the
      // user ID is u7. The tail must then match exactly, or null is returned.
      int idLength = value.Length - ( info.pc_serial.Length + info.user_password.Length + info.serial_id.Length ) ;
      if( idLength < 0 ) {
        return null ;
      }
      info.user_id   = value.Substring( 0, idLength ) ;
      string tmp     = value.Remove( 0, idLength ) ;

      if( tmp != info.serial_id + info.pc_serial + info.user_password ) {
        return null ;
      }
      // Hyphens are removed only after the tail check, so a 25-hyphen serial becomes empty here.
      info.serial_id = info.serial_id.Replace( "-", "" ) ;

      return info ;
    }




    /// <summary>レジストリ内情報のサマリを取得する情報を戻す</summary>
    /// <returns>レジストリ内情報のサマリ</returns>
    public List<UserInformation> GetUserInformations() {
      // Returns the list built by the last GetAllRegistry call itself, not a copy. It is empty
      // until that call.
      return user_information_list ;
    }


    /// <summary>ユーザ情報をレジストリに書き込む</summary>
    /// <param name="name">Keyとして使う文字列</param>
    /// <param name="value">KeyのValueとして使う文字列</param>
    public void WriteRegistry(string name, string value) {
      string path = base_name_ + reg_key_ ;
      try {
        // CreateSubKey creates the key when it is missing. Errors are shown in a message box and
        // not rethrown.
        RegistryKey hkcu = base_key_.CreateSubKey(path) ;
        if( hkcu != null) {
          string encoded_name  = utsubo_.EncryptRJ256( prm_key_, prm_iv_, name  ) ;
          string encoded_value = utsubo_.EncryptRJ256( prm_key_, prm_iv_, value ) ;
          hkcu.SetValue( encoded_name, encoded_value ) ;
          hkcu.Close();
        }
      } catch ( Exception e ) {
        MessageBox.Show( e.ToString() ) ;
      }
    }
    /// <summary>引数に渡されたKeyを暗号化したのち、Value文字列を読み込み、復号化する。。</summary>
    /// <param name="name">Keyとして使う文字列</param>
    /// <returns>Keyから取り出した、復号化済みの文字列</returns>
    public string ReadRegistry(string name) {
      string ret_val = "";
      string path = base_name_ + reg_key_ ;
      try {
        RegistryKey hkcu = base_key_.OpenSubKey(path) ;
        if( hkcu != null ){
          // The lookup encrypts the plain name with the same key and IV, so it finds the value
          // only when that yields the name WriteRegistry stored. A missing key or value, or an
          // exception, returns an empty string.
          string encoded_name = utsubo_.EncryptRJ256( prm_key_, prm_iv_, name ) ;
          object raw_value    = hkcu.GetValue(encoded_name) ;
          string reg_value    = raw_value != null ? raw_value.ToString() : null ;
          hkcu.Close();
          if( reg_value != null ) {
            ret_val = utsubo_.DecryptRJ256( prm_key_, prm_iv_, reg_value ).Replace("\0","") ;
          }
        }
      } catch ( Exception e ) {
        MessageBox.Show( e.ToString() ) ;
      }

      return ret_val;
    }
    /// <summary>引数とともにレジストリの文字列を削除する。</summary>
    /// <param name="name">削除に使用するキー文字列</param>
    public void DeleteRegistry(string name) {
      string path = base_name_ + reg_key_ ;
      try {
        // The key is opened writable for DeleteValue. Passing false makes a missing value a no-op
        // instead of an exception.
        RegistryKey hkcu = base_key_.OpenSubKey( path, true ) ;
        if( hkcu != null ) {
          string encoded_name  = utsubo_.EncryptRJ256( prm_key_, prm_iv_, name  ) ;
          hkcu.DeleteValue( encoded_name, false );
          hkcu.Close();
        }
      } catch ( Exception e ) {
        MessageBox.Show( e.ToString() ) ;
      }
    }


    /// <summary>引数で指定されたユーザ情報をレジストリに書き込む</summary>
    /// <param name="uinfo">登録するユーザ情報</param>
    public void UpdateEntry( UserInformation uinfo ) {
      string key, value ;

      // The first record must keep the three-part '_' layout that KeyValuePairToPersonal checks.
      key   = uinfo.user_type + "_" + uinfo.pc_serial + "_" + uinfo.serial_id ;
      value = uinfo.pc_serial + "_" + uinfo.serial_id + "_" + uinfo.date ;

      WriteRegistry( key, value ) ;

      // シリアルIDが空の場合、ハイフン(-)25個に変更する
      string serialId ;
      if( String.IsNullOrWhiteSpace(uinfo.serial_id) ) {
        serialId = EMPTY_SERIALID ;
      } else {
        serialId = uinfo.serial_id ;
      }

      // The second record is concatenated with no separators. KeyValuePairToInformation splits it
      // back using ThisPcSerial's length and the fixed 25-character serial.
      key   = uinfo.pc_serial + uinfo.user_password + serialId ;
      value = uinfo.user_id + serialId + uinfo.pc_serial + uinfo.user_password;

      WriteRegistry( key, value ) ;
    }

    /// <summary>引数で指定されたユーザ情報をレジストリから削除する</summary>
    /// <param name="uinfo">削除するユーザ情報</param>
    public void DeleteEntry( UserInformation uinfo ) {
      string key, value ;

      // Names are rebuilt exactly as UpdateEntry builds them, because a value is found only
      // through its encrypted name.
      key   = uinfo.user_type + "_" + uinfo.pc_serial + "_" + uinfo.serial_id ;
      value = uinfo.pc_serial + "_" + uinfo.serial_id + "_" + uinfo.date ;

      DeleteRegistry(key);

      // シリアルIDが空の場合、ハイフン(-)25個に変更する
      string serialId ;
      if( String.IsNullOrWhiteSpace(uinfo.serial_id) ) {
        serialId = EMPTY_SERIALID ;
      } else {
        serialId = uinfo.serial_id ;
      }

      key   = uinfo.pc_serial + uinfo.user_password + serialId ;
      value = uinfo.user_id + serialId + uinfo.pc_serial + uinfo.user_password;

      DeleteRegistry(key);
    }

    private string Encode(string text) {
      return utsubo_.EncryptRJ256( prm_key_, prm_iv_, text ) ;
    }
    private string Decode(string text) {
      return utsubo_.DecryptRJ256( prm_key_,
                                   prm_iv_,
                                   text ).Replace("\0","") ;
    }
  }
}
