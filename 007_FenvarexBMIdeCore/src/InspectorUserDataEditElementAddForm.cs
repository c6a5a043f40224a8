/*
 * Dialog that collects a name, defaulting to "noname", and a type picked from a drop-down list,
 * then exposes both to the caller through read-only properties.
 */
using System.Windows.Forms;

using Fenvarex.BM;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IdeCore {
    public partial class InspectorUserDataEditElementAddForm : Form {

        public InspectorUserDataEditElementAddForm() {

            InitializeComponent();
            NameTextBox.Text = "noname";
            // Preselecting the first item means the type property yields index 0, not -1, if the
            // user never opens the list.
            TypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// @brief ǡ̾
        /// </summary>
        public string DataName { get { return this.NameTextBox.Text; } }


        /// <summary>
        /// @brief ǡ
        /// </summary>
        public UserDataElementType UserDataElementType {
            // The list index is cast straight to the enum, so the item order must match the enum's
            // numeric values.
            get { return (UserDataElementType)(this.TypeComboBox.SelectedIndex); }
        }
    }
}
