/*
 * Password prompt whose outcome is read from DialogResult together with two Program flags. OK or
 * Enter passes the typed text to Program.pfGBTBIOSPASSW in CHECK mode and closes with OK only when
 * it returns 0. Change and Hint also close with OK but first set Program.bChgPw or
 * Program.bShowHint, so the caller tells the three OK outcomes apart by those flags.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SrdUI
{
    public partial class pwForm : Form
    {
        public pwForm()
        {
            InitializeComponent();
            // Both flags are cleared on every construction so a value left by an earlier dialog is
            // not read as this one's choice.
            Program.bChgPw = false;
            Program.bShowHint = false;
            btnCancel.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Copies the text into a StringBuilder of capacity 256 for the call; this form treats a
        /// return of 0 as a match.
        /// </summary>
        private int Check_PWD(string PWD_Text)
        {
            StringBuilder buf = new StringBuilder(256);

            buf.Append(PWD_Text);

            return Program.pfGBTBIOSPASSW(buf, (int)GBTBIOSPASSW.CHECK);
        }
        /// <summary>
        /// Same call in CHGPW mode.
        /// </summary>
        private int Set_New_PWD(string C_PWD_Text)
        {
            StringBuilder buf = new StringBuilder(256);

            buf.Append(C_PWD_Text);

            return Program.pfGBTBIOSPASSW(buf, (int)GBTBIOSPASSW.CHGPW);
        }
        /// <summary>
        /// Enter runs the same check as the OK button. A comma keystroke is swallowed by setting
        /// Handled, so commas cannot be typed into the box.
        /// </summary>
        private void ChkKeys(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (edtInpPw.Text.Length == 0)
                {
                    MessageBox.Show("Please input password!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Check_PWD(edtInpPw.Text) == 0)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    MessageBox.Show("Password incorrect !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
        }

        private void btnPwOk_Click(object sender, EventArgs e)
        {
            if (edtInpPw.Text.Length == 0)
            {
                MessageBox.Show("Please input password!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Check_PWD(edtInpPw.Text) == 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                MessageBox.Show("Password incorrect !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void btnChgPw_Click(object sender, EventArgs e)
        {
            Program.bChgPw = true;
            DialogResult = DialogResult.OK;
        }

        private void btnHint_Click(object sender, EventArgs e)
        {
            Program.bShowHint = true;
            DialogResult = DialogResult.OK;
        }
    }
}
