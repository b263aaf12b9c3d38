namespace SrdUI
{
    partial class ChgPwForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChgPwForm));
            this.labCurPw = new System.Windows.Forms.Label();
            this.edtCurPw = new System.Windows.Forms.TextBox();
            this.labNewPw = new System.Windows.Forms.Label();
            this.edtNewPw = new System.Windows.Forms.TextBox();
            this.labCfrmPw = new System.Windows.Forms.Label();
            this.edtCfrmNewPw = new System.Windows.Forms.TextBox();
            this.labPwHint = new System.Windows.Forms.Label();
            this.edtPwHint = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labCurPw
            // 
            this.labCurPw.AutoSize = true;
            this.labCurPw.Location = new System.Drawing.Point(37, 15);
            this.labCurPw.Name = "labCurPw";
            this.labCurPw.Size = new System.Drawing.Size(90, 12);
            this.labCurPw.TabIndex = 0;
            this.labCurPw.Text = "Current Password:";
            // 
            // edtCurPw
            // 
            this.edtCurPw.Location = new System.Drawing.Point(133, 12);
            this.edtCurPw.MaxLength = 6;
            this.edtCurPw.Name = "edtCurPw";
            this.edtCurPw.PasswordChar = '*';
            this.edtCurPw.Size = new System.Drawing.Size(198, 22);
            this.edtCurPw.TabIndex = 1;
            this.edtCurPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // labNewPw
            // 
            this.labNewPw.AutoSize = true;
            this.labNewPw.Location = new System.Drawing.Point(52, 43);
            this.labNewPw.Name = "labNewPw";
            this.labNewPw.Size = new System.Drawing.Size(75, 12);
            this.labNewPw.TabIndex = 2;
            this.labNewPw.Text = "New Password:";
            // 
            // edtNewPw
            // 
            this.edtNewPw.Location = new System.Drawing.Point(133, 40);
            this.edtNewPw.MaxLength = 6;
            this.edtNewPw.Name = "edtNewPw";
            this.edtNewPw.PasswordChar = '*';
            this.edtNewPw.Size = new System.Drawing.Size(198, 22);
            this.edtNewPw.TabIndex = 3;
            this.edtNewPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // labCfrmPw
            // 
            this.labCfrmPw.AutoSize = true;
            this.labCfrmPw.Location = new System.Drawing.Point(6, 71);
            this.labCfrmPw.Name = "labCfrmPw";
            this.labCfrmPw.Size = new System.Drawing.Size(121, 12);
            this.labCfrmPw.TabIndex = 4;
            this.labCfrmPw.Text = "Confirm  New Password:";
            // 
            // edtCfrmNewPw
            // 
            this.edtCfrmNewPw.Location = new System.Drawing.Point(133, 68);
            this.edtCfrmNewPw.MaxLength = 6;
            this.edtCfrmNewPw.Name = "edtCfrmNewPw";
            this.edtCfrmNewPw.PasswordChar = '*';
            this.edtCfrmNewPw.Size = new System.Drawing.Size(198, 22);
            this.edtCfrmNewPw.TabIndex = 5;
            this.edtCfrmNewPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // labPwHint
            // 
            this.labPwHint.AutoSize = true;
            this.labPwHint.Location = new System.Drawing.Point(52, 99);
            this.labPwHint.Name = "labPwHint";
            this.labPwHint.Size = new System.Drawing.Size(74, 12);
            this.labPwHint.TabIndex = 6;
            this.labPwHint.Text = "Password Hint:";
            // 
            // edtPwHint
            // 
            this.edtPwHint.Location = new System.Drawing.Point(133, 96);
            this.edtPwHint.MaxLength = 32;
            this.edtPwHint.Name = "edtPwHint";
            this.edtPwHint.Size = new System.Drawing.Size(198, 22);
            this.edtPwHint.TabIndex = 7;
            this.edtPwHint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(256, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(175, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.IsBalloon = true;
            // 
            // ChgPwForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 167);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.edtPwHint);
            this.Controls.Add(this.labPwHint);
            this.Controls.Add(this.edtCfrmNewPw);
            this.Controls.Add(this.labCfrmPw);
            this.Controls.Add(this.edtNewPw);
            this.Controls.Add(this.labNewPw);
            this.Controls.Add(this.edtCurPw);
            this.Controls.Add(this.labCurPw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChgPwForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Recorder - Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labCurPw;
        private System.Windows.Forms.TextBox edtCurPw;
        private System.Windows.Forms.Label labNewPw;
        private System.Windows.Forms.TextBox edtNewPw;
        private System.Windows.Forms.Label labCfrmPw;
        private System.Windows.Forms.TextBox edtCfrmNewPw;
        private System.Windows.Forms.Label labPwHint;
        private System.Windows.Forms.TextBox edtPwHint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
