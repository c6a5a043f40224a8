/*
 * A UserControl that wraps a TextBox masked with '*' and a non-focusable button that shows the
 * text only while the mouse is held on it. MouseDown sets isCapture and clears the mask. MouseMove
 * masks again while the pointer is outside the button and unmasks when it comes back. MouseUp
 * clears isCapture and masks again. Text, TextChanged and TextBoxBackColor are passed through to
 * the inner box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Ocean {
  /// <summary>パスワード入力用TextBoxです。</summary>
  public class PasswordTextBox : UserControl {

    private const char password_char = '*' ;

    /// <summary>PasswordTextBoxのインスタンスを初期化します。</summary>
    public PasswordTextBox() {
      InitializeComponent();
      // Re-raises the inner box's TextChanged as this control's own event, so handlers attached to
      // the UserControl see typing.
      textBox1.TextChanged += (s, e) => OnTextChanged(e);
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


    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.checkBox = new Fenvarex.Ocean.NoForcusButton();
      this.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									  | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.textBox1.Location = new System.Drawing.Point(0, 0);
      this.textBox1.Margin = new System.Windows.Forms.Padding(0);
      this.textBox1.Name = "textBox1";
      this.textBox1.PasswordChar = '*';
      this.textBox1.Size = new System.Drawing.Size(130, 19);
      this.textBox1.TabIndex = 0;
      // 
      // toolTip1
      // 
      this.toolTip1.AutomaticDelay = 5;
      this.toolTip1.AutoPopDelay = 2000;
      this.toolTip1.InitialDelay = 5;
      this.toolTip1.ReshowDelay = 1;
      // 
      // checkBox
      // 
      this.checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.checkBox.Location = new System.Drawing.Point(130, -1);
      this.checkBox.Margin = new System.Windows.Forms.Padding(0);
      this.checkBox.Name = "checkBox";
      this.checkBox.Size = new System.Drawing.Size(21, 21);
      this.checkBox.TabIndex = 1;
      this.toolTip1.SetToolTip(this.checkBox, "Show Password");
      this.checkBox.UseVisualStyleBackColor = true;
      this.checkBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBox_MouseDown);
      this.checkBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkBox_MouseMove);
      this.checkBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBox_MouseUp);
      // 
      // PasswordTextBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.checkBox);
      this.Controls.Add(this.textBox1);
      this.Name = "PasswordTextBox";
      this.Size = new System.Drawing.Size(150, 20);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox textBox1;
    private Fenvarex.Ocean.NoForcusButton checkBox;
    private System.Windows.Forms.ToolTip toolTip1;

    #endregion

    private bool isCapture = false;


    /// <summary>このコントロールに関連付けられているテキストを取得または設定します。</summary>
    public override string Text {
      get {
        return textBox1.Text ;
      } set {
        textBox1.Text = value ;
      }
    }
    /// <summary>内部テキストボックスの背景色を取得または設定します。</summary>
    public Color TextBoxBackColor {
      get {
        return textBox1.BackColor ;
      } set {
        textBox1.BackColor = value ;
      }
    }

    #region checkBox MouseEvent
    private void checkBox_MouseDown(object sender, MouseEventArgs e) {
      isCapture = true ;
      textBox1.PasswordChar = '\0' ;
    }

    private void checkBox_MouseUp(object sender, MouseEventArgs e) {
      isCapture = false ;
      textBox1.PasswordChar = password_char ;
    }

    private void checkBox_MouseMove(object sender, MouseEventArgs e) {
      Point pt = e.Location ;
      NoForcusButton cb = checkBox ;

      if( isCapture ){
        // e.Location is relative to the button. With its 21 by 21 size, X = 25 or Y = -3 counts as
        // outside and hides the text, while 10,10 shows it.
        if( pt.X < 0 || cb.Width < pt.X || pt.Y < 0 || cb.Height < pt.Y ) {
          textBox1.PasswordChar = password_char ;
          return ;
        } else {
          textBox1.PasswordChar = '\0' ;
        }
      }
    }
    #endregion

  }
}
