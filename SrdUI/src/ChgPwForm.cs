/*
 * Lets the user change the password through Program.pfGBTBIOSPASSW. A CHECK call verifies the
 * current password, and if the new password and its confirmation match, a CHGPW call receives the
 * new password and the hint joined by a comma. Pressing Enter in any of the four text boxes runs
 * the same checks as the OK button, because ChkKeys is wired to all of them. Commas are refused
 * while typing in those boxes, so the comma in the CHGPW buffer stays the only one. The dialog
 * closes with OK only after the CHGPW call.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SrdUI
{
    public partial class ChgPwForm : Form
    {

        /// <summary>
        /// Warning balloon shown whenever a comma is typed; it is set up once in the constructor
        /// and reused for each comma press.
        /// </summary>
        private EditBalloon m_eb = new EditBalloon();

        public ChgPwForm()
        {
            InitializeComponent();
            // Gives Cancel its result without a click handler, so pressing it closes a modal
            // dialog with DialogResult.Cancel.
            btnCancel.DialogResult = DialogResult.Cancel;

            m_eb.Title = "Invalid";
            m_eb.TitleIcon = ToolTipIcon.Error;
            m_eb.Text = "The password must not contain a comma(i.e.\",\").";
            // The balloon's Parent is edtNewPw, even though commas are also blocked in the
            // current, confirm and hint boxes.
            m_eb.Parent = edtNewPw;

        }

        /// <summary>
        /// Copies the text into a 256-character buffer for the native call and returns its result;
        /// callers treat 0 as a correct current password.
        /// </summary>
        private int Check_PWD(string PWD_Text)
        {
            StringBuilder PWD = new StringBuilder(256);
            PWD.Append(PWD_Text);
            return Program.pfGBTBIOSPASSW(PWD, (int)GBTBIOSPASSW.CHECK);
        }

        private void ChkKeys(object sender, KeyPressEventArgs e)
        {
            string temp = null;
            StringBuilder cmbuf = new StringBuilder(256);

            // Enter repeats the OK button's steps so the dialog can be finished from the keyboard,
            // in the same order: three non-empty fields, then the current password, then matching
            // new passwords.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (edtCurPw.Text.Length == 0)
                {
                    MessageBox.Show("Please input current password!!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (edtNewPw.Text.Length == 0)
                {
                    MessageBox.Show("Please input new password!!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (edtCfrmNewPw.Text.Length == 0)
                {
                    MessageBox.Show("Please input confirm password!!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The native check runs only after all three fields are filled, so an empty field
                // never reaches it.
                if (Check_PWD(edtCurPw.Text) == 0)
                {
                    if (edtNewPw.Text == edtCfrmNewPw.Text)
                    {

                        // The buffer is the new password, a comma, then the hint. For new password
                        // "abc123" and hint "pet" it is "abc123,pet"; with no hint it is "abc123,"
                        // and the comma is still there.
                        temp = edtNewPw.Text + ",";
                        if (edtPwHint.Text.Length > 0)
                        {
                            temp += edtPwHint.Text;
                        }

                        cmbuf.Append(temp);
                        Program.pfGBTBIOSPASSW(cmbuf, (int)GBTBIOSPASSW.CHGPW);
                        // Setting DialogResult closes the dialog when it was shown modally.
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Confirm new password error!!", "Error",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Current password incorrect!!", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Swallows the comma so it never reaches the box, which keeps the separator in the
            // CHGPW buffer unambiguous.
            if (e.KeyChar == ',')
            {
                e.Handled = true;
                m_eb.Show();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string temp = null;
            StringBuilder cmbuf = new StringBuilder(256);

            // Same validation order as the Enter branch of ChkKeys; each failure shows a message
            // and leaves the dialog open for correction.
            if (edtCurPw.Text.Length == 0)
            {
                MessageBox.Show("Please input current password!!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (edtNewPw.Text.Length == 0)
            {
                MessageBox.Show("Please input new password!!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (edtCfrmNewPw.Text.Length == 0)
            {
                MessageBox.Show("Please input confirm password!!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Check_PWD(edtCurPw.Text) == 0)
            {
                if (edtNewPw.Text == edtCfrmNewPw.Text)
                {

                    temp = edtNewPw.Text + ",";
                    if (edtPwHint.Text.Length > 0)
                    {
                        temp += edtPwHint.Text;
                    }

                    cmbuf.Append(temp);
                    Program.pfGBTBIOSPASSW(cmbuf, (int)GBTBIOSPASSW.CHGPW);
                    DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    MessageBox.Show("Confirm new password error!!", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Current password incorrect!!", "Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
