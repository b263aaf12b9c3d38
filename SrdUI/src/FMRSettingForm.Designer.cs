namespace SrdUI
{
    partial class FMRSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMRSettingForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpbxEnDisFMR = new System.Windows.Forms.GroupBox();
            this.radbtn_Disable = new System.Windows.Forms.RadioButton();
            this.radbtn_Enable = new System.Windows.Forms.RadioButton();
            this.edtFSize = new System.Windows.Forms.TextBox();
            this.labFSize = new System.Windows.Forms.Label();
            this.labDrive = new System.Windows.Forms.Label();
            this.chklstbxDrive = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.grpbxEnDisFMR.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpbxEnDisFMR);
            this.groupBox1.Controls.Add(this.edtFSize);
            this.groupBox1.Controls.Add(this.labFSize);
            this.groupBox1.Controls.Add(this.labDrive);
            this.groupBox1.Controls.Add(this.chklstbxDrive);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Monitor Setting";
            // 
            // grpbxEnDisFMR
            // 
            this.grpbxEnDisFMR.Controls.Add(this.radbtn_Disable);
            this.grpbxEnDisFMR.Controls.Add(this.radbtn_Enable);
            this.grpbxEnDisFMR.Location = new System.Drawing.Point(85, 66);
            this.grpbxEnDisFMR.Name = "grpbxEnDisFMR";
            this.grpbxEnDisFMR.Size = new System.Drawing.Size(110, 63);
            this.grpbxEnDisFMR.TabIndex = 4;
            this.grpbxEnDisFMR.TabStop = false;
            this.grpbxEnDisFMR.Text = "File Monitor Status";
            // 
            // radbtn_Disable
            // 
            this.radbtn_Disable.AutoSize = true;
            this.radbtn_Disable.Location = new System.Drawing.Point(6, 39);
            this.radbtn_Disable.Name = "radbtn_Disable";
            this.radbtn_Disable.Size = new System.Drawing.Size(57, 16);
            this.radbtn_Disable.TabIndex = 1;
            this.radbtn_Disable.TabStop = true;
            this.radbtn_Disable.Text = "Disable";
            this.radbtn_Disable.UseVisualStyleBackColor = true;
            // 
            // radbtn_Enable
            // 
            this.radbtn_Enable.AutoSize = true;
            this.radbtn_Enable.Location = new System.Drawing.Point(6, 18);
            this.radbtn_Enable.Name = "radbtn_Enable";
            this.radbtn_Enable.Size = new System.Drawing.Size(55, 16);
            this.radbtn_Enable.TabIndex = 0;
            this.radbtn_Enable.TabStop = true;
            this.radbtn_Enable.Text = "Enable";
            this.radbtn_Enable.UseVisualStyleBackColor = true;
            // 
            // edtFSize
            // 
            this.edtFSize.Location = new System.Drawing.Point(85, 42);
            this.edtFSize.Name = "edtFSize";
            this.edtFSize.Size = new System.Drawing.Size(110, 22);
            this.edtFSize.TabIndex = 3;
            // 
            // labFSize
            // 
            this.labFSize.AutoSize = true;
            this.labFSize.Location = new System.Drawing.Point(82, 28);
            this.labFSize.Name = "labFSize";
            this.labFSize.Size = new System.Drawing.Size(104, 12);
            this.labFSize.TabIndex = 2;
            this.labFSize.Text = "File size limit: (bytes)";
            // 
            // labDrive
            // 
            this.labDrive.AutoSize = true;
            this.labDrive.Location = new System.Drawing.Point(6, 28);
            this.labDrive.Name = "labDrive";
            this.labDrive.Size = new System.Drawing.Size(34, 12);
            this.labDrive.TabIndex = 1;
            this.labDrive.Text = "Drive:";
            // 
            // chklstbxDrive
            // 
            this.chklstbxDrive.FormattingEnabled = true;
            this.chklstbxDrive.Location = new System.Drawing.Point(9, 42);
            this.chklstbxDrive.Name = "chklstbxDrive";
            this.chklstbxDrive.Size = new System.Drawing.Size(69, 89);
            this.chklstbxDrive.Sorted = true;
            this.chklstbxDrive.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(148, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FMRSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 193);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FMRSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpbxEnDisFMR.ResumeLayout(false);
            this.grpbxEnDisFMR.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labDrive;
        private System.Windows.Forms.CheckedListBox chklstbxDrive;
        private System.Windows.Forms.GroupBox grpbxEnDisFMR;
        private System.Windows.Forms.RadioButton radbtn_Enable;
        private System.Windows.Forms.TextBox edtFSize;
        private System.Windows.Forms.Label labFSize;
        private System.Windows.Forms.RadioButton radbtn_Disable;
        private System.Windows.Forms.Button btnOK;
    }
}
