namespace SrdUI
{
    partial class pwForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pwForm));
            this.lab_inpPw = new System.Windows.Forms.Label();
            this.edtInpPw = new System.Windows.Forms.TextBox();
            this.btnChgPw = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnHint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_inpPw
            // 
            this.lab_inpPw.AutoSize = true;
            this.lab_inpPw.Location = new System.Drawing.Point(35, 16);
            this.lab_inpPw.Name = "lab_inpPw";
            this.lab_inpPw.Size = new System.Drawing.Size(51, 12);
            this.lab_inpPw.TabIndex = 0;
            this.lab_inpPw.Text = "Password:";
            // 
            // edtInpPw
            // 
            this.edtInpPw.Location = new System.Drawing.Point(92, 12);
            this.edtInpPw.MaxLength = 6;
            this.edtInpPw.Name = "edtInpPw";
            this.edtInpPw.PasswordChar = '*';
            this.edtInpPw.Size = new System.Drawing.Size(183, 22);
            this.edtInpPw.TabIndex = 1;
            this.edtInpPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChkKeys);
            // 
            // btnChgPw
            // 
            this.btnChgPw.Location = new System.Drawing.Point(92, 42);
            this.btnChgPw.Name = "btnChgPw";
            this.btnChgPw.Size = new System.Drawing.Size(75, 21);
            this.btnChgPw.TabIndex = 6;
            this.btnChgPw.Text = "Change";
            this.btnChgPw.UseVisualStyleBackColor = true;
            this.btnChgPw.Click += new System.EventHandler(this.btnChgPw_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(173, 41);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(74, 21);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnPwOk_Click);
            // 
            // btnHint
            // 
            this.btnHint.Location = new System.Drawing.Point(281, 12);
            this.btnHint.Name = "btnHint";
            this.btnHint.Size = new System.Drawing.Size(47, 23);
            this.btnHint.TabIndex = 8;
            this.btnHint.Text = "Hint";
            this.btnHint.UseVisualStyleBackColor = true;
            this.btnHint.Click += new System.EventHandler(this.btnHint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(253, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pwForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 74);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHint);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnChgPw);
            this.Controls.Add(this.edtInpPw);
            this.Controls.Add(this.lab_inpPw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pwForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Recorder - Enter Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_inpPw;
        private System.Windows.Forms.TextBox edtInpPw;
        private System.Windows.Forms.Button btnChgPw;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnHint;
        private System.Windows.Forms.Button btnCancel;
    }
}
