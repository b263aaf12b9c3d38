/*
 * Asks for the password and shows the hint text fetched from Program.pfGBTBIOSPASSW when the form
 * loads. Enter in the password box and the OK button run the same check and close with OK only on
 * a match. Change closes with OK at once after setting Program.bChgPw, and Cancel closes with
 * Cancel.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SrdUI
{
    public partial class pwHintForm : Form
    {
        public pwHintForm()
        {
            InitializeComponent();
            // Cleared for each new dialog, as in pwForm, so that an earlier Change does not make
            // a checked password look like a change request.
            Program.bChgPw = false;
            btnCancel.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Fills the disabled hint box before the dialog appears, using the text the native call
        /// writes into a 256-character buffer.
        /// </summary>
        private void pwHintForm_Load(object sender, EventArgs e)
        {
            StringBuilder PwHint = new StringBuilder(256);
            Program.pfGBTBIOSPASSW(PwHint, 5);
            edtPwHint.Text = PwHint.ToString();
        }

        private void ChkKeys(object sender, KeyPressEventArgs e)
        {
            // Only Enter is acted on here; unlike the change dialog, commas and other keys pass
            // through. On a wrong password the message is shown and the typed text stays for
            // editing.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (edtPw.Text.Length == 0)
                {
                    MessageBox.Show("Please input password!!", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Check_PWD(edtPw.Text) == 0)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    MessageBox.Show("Password incorrect !!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A return of 0 from the CHECK call counts as a match; any other value counts as a wrong
        /// password.
        /// </summary>
        private int Check_PWD(string PWD_Text)
        {
            StringBuilder PWD = new StringBuilder(256);
            PWD.Append(PWD_Text);
            return Program.pfGBTBIOSPASSW(PWD, (int)GBTBIOSPASSW.CHECK);
        }


        /// <summary>
        /// Mirrors ChkKeys: empty input is rejected before the native check, and the dialog closes
        /// with OK only when Check_PWD returns 0.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (edtPw.Text.Length == 0)
            {
                MessageBox.Show("Please input password!!", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Check_PWD(edtPw.Text) == 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                MessageBox.Show("Password incorrect !!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes with OK without checking any password; bChgPw being true is the only thing that
        /// sets this result apart from a successful check.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
           SrdUI.Program.bChgPw = true;
           DialogResult = DialogResult.OK;  
        }
    }
}
