namespace SrdUI
{
    partial class pwHintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pwHintForm));
            this.labPw = new System.Windows.Forms.Label();
            this.edtPw = new System.Windows.Forms.TextBox();
            this.btnHint = new System.Windows.Forms.Button();
            this.labHint = new System.Windows.Forms.Label();
            this.edtPwHint = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labPw
            // 
            this.labPw.AutoSize = true;
            this.labPw.Location = new System.Drawing.Point(38, 18);
            this.labPw.Name = "labPw";
            this.labPw.Size = new System.Drawing.Size(51, 12);
            this.labPw.TabIndex = 0;
            this.labPw.Text = "Password:";
            // 
            // edtPw
            // 
            this.edtPw.AcceptsReturn = true;
            this.edtPw.Location = new System.Drawing.Point(95, 14);
            this.edtPw.MaxLength = 6;
            this.edtPw.Name = "edtPw";
            this.edtPw.PasswordChar = '*';
            this.edtPw.Size = new System.Drawing.Size(183, 22);
            this.edtPw.TabIndex = 1;
            this.edtPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // btnHint
            // 
            this.btnHint.Enabled = false;
            this.btnHint.Location = new System.Drawing.Point(284, 13);
            this.btnHint.Name = "btnHint";
            this.btnHint.Size = new System.Drawing.Size(47, 23);
            this.btnHint.TabIndex = 2;
            this.btnHint.Text = "Hint";
            this.btnHint.UseVisualStyleBackColor = true;
            // 
            // labHint
            // 
            this.labHint.AutoSize = true;
            this.labHint.Location = new System.Drawing.Point(15, 45);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(74, 12);
            this.labHint.TabIndex = 3;
            this.labHint.Text = "Password Hint:";
            // 
            // edtPwHint
            // 
            this.edtPwHint.Enabled = false;
            this.edtPwHint.Location = new System.Drawing.Point(95, 42);
            this.edtPwHint.MaxLength = 32;
            this.edtPwHint.Multiline = true;
            this.edtPwHint.Name = "edtPwHint";
            this.edtPwHint.Size = new System.Drawing.Size(236, 84);
            this.edtPwHint.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(258, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(177, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(96, 132);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 7;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // pwHintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 165);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.edtPwHint);
            this.Controls.Add(this.labHint);
            this.Controls.Add(this.btnHint);
            this.Controls.Add(this.edtPw);
            this.Controls.Add(this.labPw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pwHintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Recorder - Enter Password";
            this.Load += new System.EventHandler(this.pwHintForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labPw;
        private System.Windows.Forms.TextBox edtPw;
        private System.Windows.Forms.Button btnHint;
        private System.Windows.Forms.Label labHint;
        private System.Windows.Forms.TextBox edtPwHint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChange;
    }
}
