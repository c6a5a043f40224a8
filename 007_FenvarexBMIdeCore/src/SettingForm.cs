/*
 * A modal settings dialog that loads its controls from the constructor arguments and from
 * ApplicationManager.Instance, and that the caller reads back through public properties after
 * closing. Most properties pass straight through to a control. ViewSize, GridCellSize and
 * Subdivision are kept in auto-properties and change only when their text box loses focus or gets
 * Enter. Their Update methods parse and range-check the text, then write the stored value back
 * into the box, so invalid input reverts. ClearDepthValue is switched between 0.0 and 1.0 by the
 * check box.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using Fenvarex.Control;

namespace Fenvarex.BM.IdeCore
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Inclusive upper bounds checked in UpdateViewSize: "1920x1080" is accepted and
        /// "1921x1080" reverts.
        /// </summary>
        static private int VIEW_WIDTH_MAX = 1920;
        static private int VIEW_HEIGHT_MAX = 1080;

        public SettingForm( ApplicationSetting.Setting.LanguageType language
                          , DecimalColor fog_color
                          , decimal fog_start
                          , decimal fog_end
                          , decimal clear_depth
                          , string onlinemanual_url_string
                          , bool chache_clear_on_database_switch
        )
        {
            // Must run first, because every property setter below writes into controls that are
            // created here.
            InitializeComponent();

            this.Language = language;

            this.FogColorValue = fog_color;
            this.FogStartValue = fog_start;
            this.FogEndValue = fog_end;
            this.CheckBoxCacheClearOnSwitchDatabase.Checked = chache_clear_on_database_switch;

            // The stored value is set before the check box. Changing Checked raises
            // CheckedChanged, which overwrites ClearDepthValue with 0.0 or 1.0. A value such as
            // 0.5 survives, because Checked stays at its designer default of false and no event
            // fires.
            this.ClearDepthValue = clear_depth;
            // Decimal equality compares values, so 0, 0.0 and 0.00 all tick the box.
            if (clear_depth == new decimal(0, 0, 0, false, 1))
            {
                this.ClearDepthCheckBox.Checked = true;
            }
            else
            {
                this.ClearDepthCheckBox.Checked = false;
            }
            this.OnlinemanualUrlString = onlinemanual_url_string;

            // View size, grid cell size, subdivision and save type come from ApplicationManager, not from the
            // constructor arguments.
            this.ViewSize = ApplicationManager.Instance.ViewSize;
            // Written as "WxH", the same form that UpdateViewSize splits on.
            this.ViewSizeEditBox.Text = ViewSize.Width + "x" + ViewSize.Height;

            this.GridCellSize = ApplicationManager.Instance.GridCellSize;
            this.GridCellSizeTextBox.Text = "" + GridCellSize;

            this.Subdivision = ApplicationManager.Instance.Subdivision;
            this.SubdivisionTextBox.Text = "" + Subdivision;

            this.SaveType = ApplicationManager.Instance.SaveType;
        }

        public new ApplicationSetting.Setting.LanguageType Language
        {
            set
            {
                // The enum value is used as the item index, so its order must match the three
                // combo box items; an index outside 0..2 makes the ComboBox throw.
                this.LanguageComboBox.SelectedIndex = (int)value;
            }
            get
            {
                return (ApplicationSetting.Setting.LanguageType)this.LanguageComboBox.SelectedIndex;
            }
        }

        public DecimalColor FogColorValue
        {
            set
            {
                this.FogColorEdit.Color = value;
            }
            get
            {
                return this.FogColorEdit.Color;
            }
        }

        public decimal FogStartValue
        {
            set
            {
                this.FogStartEdit.Value = value;
            }
            get
            {
                return this.FogStartEdit.Value;
            }
        }

        public decimal FogEndValue
        {
            set
            {
                this.FogEndEdit.Value = value;
            }
            get
            {
                return this.FogEndEdit.Value;
            }
        }

        /// <summary>
        /// Plain storage with no control behind it; ClearDepthCheckBox_CheckedChanged keeps it in
        /// step with the check box.
        /// </summary>
        public decimal ClearDepthValue { set; get; }

        public bool CacheClearOnSwitchDatabase {
            set {
                CheckBoxCacheClearOnSwitchDatabase.Checked = value;
            }
            get {
                return CheckBoxCacheClearOnSwitchDatabase.Checked;
            }
        }


        public string OnlinemanualUrlString
        {
            set
            {
                this.OnlinemanualUrlTextBox.Text = value;
            }
            get
            {
                return this.OnlinemanualUrlTextBox.Text;
            }
        }

        /// <summary>
        /// Holds the last size that passed validation; the text box is only a draft until
        /// UpdateViewSize accepts it.
        /// </summary>
        public new Size ViewSize { get; set; }

        /// <summary>
        /// Copied from ApplicationManager in the constructor and not edited anywhere in this form,
        /// so it is returned unchanged.
        /// </summary>
        public int SaveType { get; set; }

        public decimal GridCellSize { get; set; }

        public uint Subdivision { get; set; }

        private void OnlinemanualDefaultButton_Click(object sender, EventArgs e)
        {
            // Opens the language menu directly under the button, offset by the button's height.
            this.OnlinemanualLanguageMenu.Show(this.OnlinemanualDefaultButton, new Point(0, this.OnlinemanualDefaultButton.Height));
        }

        private void OnlinemanualLanguageMenuItem_Click(object sender, EventArgs e)
        {
            // Tag holds "en" or "ja" from the designer; every menu item routed here needs a string
            // Tag or the cast fails.
            this.OnlinemanualUrlTextBox.Text = LocalizationManager.Instance.OnlinemanualUrlStringFromTwoLetterISOLanguageName((string)((ToolStripMenuItem)sender).Tag);
        }

        private void ClearDepthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ClearDepthCheckBox.Checked)
            {
                this.ClearDepthValue = new decimal(0, 0, 0, false, 1);  //0.0
            }
            else
            {
                // The decimal is 10 × 10^-1, which is 1.0.
                this.ClearDepthValue = new decimal(10, 0, 0, false, 1);  //1.0
            }
        }

        /// <summary>
        /// ビューサイズ.
        /// </summary>
        private void ViewSizeEditBox_Leave(object sender, EventArgs e)
        {
            this.UpdateViewSize();
        }

        private void ViewSizeEditBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter and Leave both commit the value, so Enter followed by tabbing away parses the
            // same text twice.
            if( e.KeyCode == Keys.Enter)
            {
                this.UpdateViewSize();
            }
        }

        private void UpdateViewSize()
        {
            // Splits only on a lowercase 'x': "800X600" yields one part and reverts, and
            // "800x600x2" yields three parts and reverts.
            string[] sizeString = this.ViewSizeEditBox.Text.Split(new Char[] { 'x' });
            if (sizeString.Length == 2)
            {
                try
                {
                    int width  = int.Parse(sizeString[0]);
                    int height = int.Parse(sizeString[1]);
                    if ((0 < width)  && (width <= VIEW_WIDTH_MAX ))
                    {
                        if ((0 < height) && (height <= VIEW_HEIGHT_MAX))
                        {
                            // For "1280x720", both parts are in range, so ViewSize becomes
                            // 1280×720 and the early return keeps the typed text.
                            this.ViewSize = new Size(width, height);

                            System.Console.WriteLine("ViewSize: " + sizeString[0] + "x" + sizeString[1]);

                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.StackTrace);
                }
            }
            // Reached after any parse failure, bad part count or out-of-range value, so the box
            // shows the last valid size again.
            this.ViewSizeEditBox.Text = ViewSize.Width + "x" + ViewSize.Height;

            System.Console.WriteLine("Failed: UpdateViewSize");
        }


        /// <summary>
        /// グリッドセルサイズ.
        /// </summary>
        private void GridCellSizeTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if( e.KeyCode == Keys.Enter)
            {
                this.UpdateGridCellSize();
            }
        }

        private void GridCellSizeTextBox_Leave(object sender, EventArgs e)
        {
            this.UpdateGridCellSize();
        }

        private void UpdateGridCellSize()
        {
            try
            {
                // Parsing uses the current culture's decimal separator. Zero or negative values
                // are ignored, so "0" reverts to the previous size.
                decimal gridCellSize = decimal.Parse(this.GridCellSizeTextBox.Text);
                if (0 < gridCellSize)
                {
                    GridCellSize = gridCellSize;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
            // Runs on success and failure alike, replacing the text with the stored value, either
            // new or old.
            this.GridCellSizeTextBox.Text = "" + GridCellSize;
        }

        /// <summary>
        /// サブディヴィジョン.
        /// </summary>
        private void SubdivisionTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if( e.KeyCode == Keys.Enter)
            {
                this.UpdateSubdivision();
            }
        }

        private void SubdivisionTextBox_Leave(object sender, EventArgs e)
        {
            this.UpdateSubdivision();
        }

        private void UpdateSubdivision()
        {
            try
            {
                // This local shadows the property, and this.Subdivision refers to the property.
                // uint.Parse rejects "-1" and non-numeric text, so those revert, while "0" is
                // accepted.
                uint Subdivision = uint.Parse(this.SubdivisionTextBox.Text);
                this.Subdivision = Subdivision;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
            // The local is out of scope here, so this reads the property, which holds either the
            // new or the previous value.
            this.SubdivisionTextBox.Text = "" + Subdivision;
        }


        /// <summary>
        /// データベース切り換え時のキャッシュ消去
        /// </summary>
        private void CheckBoxCacheClearOnSwitchDatabase_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
