/*
 * Small input dialog: the caller sets the title through Text, shows it with ShowDialog and, on OK,
 * reads the entered text from InputValue. While RFID_14443B asks for its card password
 * (RFID_14443B.IsOrNoPWD), the box starts with the card's default password.
 */
using System;
using System.Windows.Forms;

namespace WincePda.EN.finger_camera
{
    public partial class InputText : Form
    {
        /// <summary>
        /// Text entered in the last dialog confirmed with OK.
        /// </summary>
        public static string InputValue = string.Empty;

        public InputText()
        {
            InitializeComponent();
            if (WincePda.EN.RFID_14443B.RFID_14443B.IsOrNoPWD)
            {
                this.textBoxInput.Text = "70BA2E";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            InputValue = this.textBoxInput.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
