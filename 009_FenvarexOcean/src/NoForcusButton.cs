using System.ComponentModel;
using System.Windows.Forms;


namespace Fenvarex.Ocean {
  /// <summary>Button、TextBox以外のボタンで、キーボードフォーカスが移らないボタンです。</summary>
  public class NoForcusButton : Button {

    /// <summary>NoForcusButtonのインスタンスを初期化します。</summary>
    public NoForcusButton() : base() {
      InitializeComponent();
      // Clearing Selectable keeps this button out of keyboard focus and the tab order, so clicking
      // it leaves focus where it already was.
      SetStyle(ControlStyles.Selectable, false);
    }
    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>

    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
    }

    #endregion
  }
}
