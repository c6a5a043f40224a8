/*
 * Shows a modal dialog that stands in for the system message box, built from one auto-sized label,
 * a 32x32 picture box and three designer buttons that start hidden. Each constructor lays out the
 * designer controls, then in a fixed order sets the fonts, draws the icon, sets the text and
 * caption, and finally labels, wires and positions the buttons. The order matters: SetIconImage
 * may move the label left, SetText reads the label's right edge to widen the form, and
 * MakeButtonPosition centres the buttons on the form's final width. The static Show methods build
 * a dialog, run it modally, dispose it and return the DialogResult of the button pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvarex.Control
{
    /// <summary>
    /// フォーカス可能なメッセージボックス
    /// </summary>
    public class MessageBox : Form
    {
        /// <summary>
        /// Designer-created controls; InitializeComponent assigns all of them, so every other
        /// member expects them to be non-null and must run after it.
        /// </summary>
        private System.Windows.Forms.Label TextLabel;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Button Button2;
        private System.Windows.Forms.Button Button3;
        private PictureBox IconImage;
        /// <summary>
        /// Container for designer components; Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示するテキスト</param>
        public MessageBox(string text)
        {
            // Must come first, since every following step reads or changes the controls it
            // creates.
            InitializeComponent();

            // フォントを設定
            this.SetFont();

            // アイコンイメージを作成
            this.SetIconImage(MessageBoxIcon.None);

            // テキストをセット
            this.SetText(text);

            // キャプションをセット
            this.SetCaption("");

            // ボタンを作成する
            this.MakeButtons(MessageBoxButtons.OK);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示するテキスト</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        public MessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Same sequence as the text-only constructor, with the caller's caption, buttons and
            // icon in place of an empty caption, an OK button and no icon. Unlike that
            // constructor, it ends by adding the label's auto-sized height to the form height, so
            // multi-line text gets room: a 12-pixel single line grows the form by 12.
            InitializeComponent();

            // フォントを設定
            this.SetFont();

            // アイコンイメージを作成
            this.SetIconImage(icon);

            // テキストをセット
            this.SetText(text);

            // キャプションをセット
            this.SetCaption(caption);

            // ボタンを作成する
            this.MakeButtons(buttons);

            // ダイアログサイズをテキスト行数に応じて加算
            this.Size = new Size(this.Width, this.Height + TextLabel.Height);
        }

        /// <summary>
        /// キャプションをセットする
        /// </summary>
        /// <param name="caption">キャプション</param>
        private void SetCaption(string caption)
        {
            // The form's Text is the title bar caption, so an empty string leaves the title bar
            // blank.
            this.Text = caption;
        }

        /// <summary>
        /// テキストをセットする
        /// </summary>
        /// <param name="text">メッセージボックスの詳細なテキスト</param>
        private void SetText(string text)
        {
            // ラベルにテキストをセットする
            TextLabel.Text = text;

            // フォームよりもテキストのほうが幅が広い場合、横幅を変更する
            int text_right = TextLabel.Right + 20;

            // The label auto-sizes, so once the text is set its Right already reflects the text
            // width; 20 pixels are added as a right margin. Example: a label at x 56 with text 400
            // wide gives Right 456 and text_right 476, so a form narrower than 476 is widened to
            // it.
            if (this.Width < text_right)
            {
                // Only ever widens; short text keeps the designer width, and the height is left
                // unchanged.
                this.Size = new Size(text_right, this.Height);
            }
        }

        /// <summary>
        /// アイコンイメージをセットする
        /// </summary>
        /// <param name="icon">アイコン種別</param>
        private void SetIconImage(MessageBoxIcon icon)
        {
            // 32ｘ32 画像を作成する
            Bitmap bitmap = new Bitmap(32, 32);

            // The Graphics is disposed at the end of the block, while the bitmap itself stays
            // alive as the picture box image.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The enum's alias names (Information, Warning, Hand, Stop) share values with
                // Asterisk, Exclamation and Error, so these four cases also cover them.
                switch (icon)
                {
                    case MessageBoxIcon.Asterisk:
                    {
                        g.DrawIcon(SystemIcons.Asterisk, 0, 0);
                        break;
                    }
                    case MessageBoxIcon.Error:
                    {
                        g.DrawIcon(SystemIcons.Error, 0, 0);
                        break;
                    }
                    case MessageBoxIcon.Exclamation:
                    {
                        g.DrawIcon(SystemIcons.Exclamation, 0, 0);
                        break;
                    }
                    case MessageBoxIcon.Question:
                    {
                        g.DrawIcon(SystemIcons.Question, 0, 0);
                        break;
                    }
                    // None, and any value outside the listed cases, leaves the bitmap blank; only
                    // None also moves the label left and hides the picture box below.
                    default:
                    {
                        // 何もしない
                        break;
                    }
                }

                // 作成したイメージをピクチャボックスにセットする
                IconImage.Image = bitmap;
            }

            // アイコン指定なしの場合、テキストを左から表示する
            if (icon == MessageBoxIcon.None)
            {
                // テキストをアイコン画像と同じ位置にする
                TextLabel.Location = new Point(IconImage.Left, TextLabel.Top);

                // アイコン画像を非表示にする
                IconImage.Visible = false;
            }
        }

        /// <summary>
        /// フォントをセット
        /// </summary>
        private void SetFont()
        {
            // システムメッセージフォントをセット
            TextLabel.Font = SystemInformation.MenuFont;
            // All three buttons get the font whether or not MakeButtons later shows them; the font
            // is the menu font Windows reports, not the designer font.
            Button1.Font = SystemInformation.MenuFont;
            Button2.Font = SystemInformation.MenuFont;
            Button3.Font = SystemInformation.MenuFont;
        }

        /// <summary>
        /// ボタンを作成する
        /// </summary>
        /// <param name="buttons">ボタン指定</param>
        private void MakeButtons(MessageBoxButtons buttons)
        {
            // Stays 0 only if the value matches no case, in which case all buttons stay hidden and
            // none are moved.
            int visible_button_count = 0;

            // Button1 always takes the first choice, Button2 the second and Button3 the third, so
            // the designer tab order 1, 2, 3 follows reading order. Giving each button a
            // DialogResult lets a click end the modal dialog with that value.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.Abort;
                    Button2.Text = Fenvarex.Control.Resources.MessageBox.Retry;
                    Button3.Text = Fenvarex.Control.Resources.MessageBox.Ignore;

                    Button1.DialogResult = DialogResult.Abort;
                    Button2.DialogResult = DialogResult.Retry;
                    Button3.DialogResult = DialogResult.Ignore;

                    Button1.Visible = true;
                    Button2.Visible = true;
                    Button3.Visible = true;
                    visible_button_count = 3;
                    break;
                }
                case MessageBoxButtons.OK:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.OK;
                    Button1.DialogResult = DialogResult.OK;

                    Button1.Visible = true;
                    visible_button_count = 1;
                    break;
                }
                case MessageBoxButtons.OKCancel:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.OK;
                    Button2.Text = Fenvarex.Control.Resources.MessageBox.Cancel;

                    Button1.DialogResult = DialogResult.OK;
                    Button2.DialogResult = DialogResult.Cancel;

                    Button1.Visible = true;
                    Button2.Visible = true;
                    visible_button_count = 2;
                    break;
                }
                case MessageBoxButtons.RetryCancel:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.Retry;
                    Button2.Text = Fenvarex.Control.Resources.MessageBox.Cancel;

                    Button1.DialogResult = DialogResult.Retry;
                    Button2.DialogResult = DialogResult.Cancel;

                    Button1.Visible = true;
                    Button2.Visible = true;
                    visible_button_count = 2;
                    break;
                }
                case MessageBoxButtons.YesNo:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.Yes;
                    Button2.Text = Fenvarex.Control.Resources.MessageBox.No;
                    Button1.DialogResult = DialogResult.Yes;
                    Button2.DialogResult = DialogResult.No;

                    Button1.Visible = true;
                    Button2.Visible = true;
                    visible_button_count = 2;
                    break;
                }
                case MessageBoxButtons.YesNoCancel:
                {
                    Button1.Text = Fenvarex.Control.Resources.MessageBox.Yes;
                    Button2.Text = Fenvarex.Control.Resources.MessageBox.No;
                    Button3.Text = Fenvarex.Control.Resources.MessageBox.Cancel;

                    Button1.DialogResult = DialogResult.Yes;
                    Button2.DialogResult = DialogResult.No;
                    Button3.DialogResult = DialogResult.Cancel;

                    Button1.Visible = true;
                    Button2.Visible = true;
                    Button3.Visible = true;
                    visible_button_count = 3;
                    break;
                }
            }

            // 可視化されたボタンの配置位置を補正する
            if (visible_button_count > 0)
            {
                // Positioning runs after SetText in both constructors, so it centres on the
                // already widened form width.
                this.MakeButtonPosition(visible_button_count);
            }
        }

        /// <summary>
        /// ボタンの位置を作成する
        /// </summary>
        /// <param name="visible_button_count">可視化される配置数</param>
        private void MakeButtonPosition(int visible_button_count)
        {
            // All visible buttons share Button1's width and vertical position, so they sit on one
            // row separated by an 8-pixel gap.
            int button_marg_x = 8;
            int button_width = Button1.Width;
            int button_y = Button1.Top;

            switch (visible_button_count)
            {
                case 1:
                {
                    // Example with a form 320 wide and buttons 87 wide: (320 - 87) / 2 = 116.
                    Button1.Location = new Point((this.Width - button_width) / 2, button_y);
                    break;
                }
                case 2:
                {
                    // Two buttons sit either side of the centre line with half the gap each: with
                    // width 320, Button1 goes to 160 - 87 - 4 = 69 and Button2 to 164.
                    Button1.Location = new Point((this.Width / 2) - button_width - (button_marg_x / 2), button_y);
                    Button2.Location = new Point(this.Width / 2 + (button_marg_x / 2), button_y);
                    break;
                }
                case 3:
                {
                    // Button2 is centred as in the one-button case and the others are one button
                    // width plus the gap to either side: with width 320, positions 21, 116 and
                    // 211.
                    Button1.Location = new Point((this.Width - button_width) / 2 - button_marg_x - button_width, button_y);
                    Button2.Location = new Point((this.Width - button_width) / 2, button_y);
                    Button3.Location = new Point((this.Width - button_width) / 2 + button_marg_x + button_width, button_y);
                    break;
                }
                // Counts other than 1 to 3 leave positions unchanged; MakeButtons only passes 1, 2
                // or 3.
                default:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// ボタンが押された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ボタンイベント引数</param>
        private void Button_Click(object sender, EventArgs e)
        {
            // ボタン押下で 送信されたダイアログコードに閉じる
            this.DialogResult = ((System.Windows.Forms.Button)sender).DialogResult;
        }

        /// <summary>
        /// メッセージボックスの表示
        /// </summary>
        /// <param name="text">表示するテキスト</param>
        /// <returns>ユーザが選択したボタンのダイアログ結果</returns>
        public static DialogResult Show(string text)
        {
            // ShowDialog blocks until a button or the close box ends the dialog; modal forms are
            // not disposed on close, so the using block disposes the form after the result is
            // returned.
            using (MessageBox msg = new MessageBox(text))
            {
                return msg.ShowDialog();
            }
        }

        /// <summary>
        /// メッセージボックスの表示
        /// </summary>
        /// <param name="text">表示するテキスト</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="icon">表示するアイコン</param>
        /// <returns>ユーザが選択したボタンのダイアログ結果</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Same as the one-argument Show, with caption, buttons and icon passed on to the
            // constructor.
            using (MessageBox msg = new MessageBox(text, caption, buttons, icon))
            {
                return msg.ShowDialog();
            }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup only when called through Dispose() rather than a finalizer;
            // base.Dispose then releases the form and its child controls.
            if (disposing)
            {
                // リソースがある場合は破棄する
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // ベースクラスの破棄処理を実行する
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.TextLabel = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.IconImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.IconImage)).BeginInit();
            this.SuspendLayout();
            // 
            // TextLabel
            // 
            this.TextLabel.AutoSize = true;
            this.TextLabel.Location = new System.Drawing.Point(56, 21);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(55, 12);
            this.TextLabel.TabIndex = 0;
            this.TextLabel.Text = "TextLabel";
            // 
            // Button1
            // 
            this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button1.Location = new System.Drawing.Point(12, 45);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(87, 23);
            this.Button1.TabIndex = 1;
            this.Button1.Text = "1";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Visible = false;
            this.Button1.Click += new System.EventHandler(this.Button_Click);
            // 
            // Button2
            // 
            this.Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button2.Location = new System.Drawing.Point(105, 45);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(87, 23);
            this.Button2.TabIndex = 2;
            this.Button2.Text = "2";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Visible = false;
            this.Button2.Click += new System.EventHandler(this.Button_Click);
            // 
            // Button3
            // 
            this.Button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button3.Location = new System.Drawing.Point(198, 45);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(87, 23);
            this.Button3.TabIndex = 3;
            this.Button3.Text = "3";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Visible = false;
            this.Button3.Click += new System.EventHandler(this.Button_Click);
            // 
            // IconImage
            // 
            this.IconImage.Location = new System.Drawing.Point(12, 12);
            this.IconImage.Name = "IconImage";
            this.IconImage.Size = new System.Drawing.Size(32, 32);
            this.IconImage.TabIndex = 4;
            this.IconImage.TabStop = false;
            // 
            // MessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 77);
            this.Controls.Add(this.TextLabel);
            this.Controls.Add(this.IconImage);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.IconImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
