/*
 * Tool window holding a read-only rich text box; the close button's Click handler shuts the form
 * through Close.
 */
using System;
using System.Windows.Forms;

namespace Fenvarex.Ocean {
    public partial class FormMaguro : Form {
        /**
         * @brief   コンストラクタ
         */
        public FormMaguro() {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
