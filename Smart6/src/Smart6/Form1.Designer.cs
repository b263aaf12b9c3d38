namespace Smart6
{
    partial class Form1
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnHelp = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.NTF = new System.Windows.Forms.NotifyIcon(this.components);
            this.CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQBoot = new System.Windows.Forms.PictureBox();
            this.btnQBoost = new System.Windows.Forms.PictureBox();
            this.btnRecovery = new System.Windows.Forms.PictureBox();
            this.btnDBios = new System.Windows.Forms.PictureBox();
            this.btnRecorder = new System.Windows.Forms.PictureBox();
            this.btnTLock = new System.Windows.Forms.PictureBox();
            this.PScan = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.CMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnQBoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQBoost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecovery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDBios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTLock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.Location = new System.Drawing.Point(580, 155);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 25);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.TabStop = false;
            this.btnHelp.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnHelp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnHelp.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.Location = new System.Drawing.Point(606, 155);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(23, 25);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.TabStop = false;
            this.btnUpdate.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnUpdate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnUpdate.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(632, 155);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(23, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // NTF
            // 
            this.NTF.ContextMenuStrip = this.CMS;
            this.NTF.Icon = ((System.Drawing.Icon)(resources.GetObject("NTF.Icon")));
            this.NTF.Text = "NORRANO Smart 6";
            this.NTF.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NTF_MouseDoubleClick);
            // 
            // CMS
            // 
            this.CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAbout,
            this.MenuShow,
            this.toolStripSeparator1,
            this.MenuExit});
            this.CMS.Name = "CMS";
            this.CMS.Size = new System.Drawing.Size(100, 76);
            // 
            // MenuAbout
            // 
            this.MenuAbout.Name = "MenuAbout";
            this.MenuAbout.Size = new System.Drawing.Size(99, 22);
            this.MenuAbout.Text = "About";
            this.MenuAbout.Click += new System.EventHandler(this.MenuAbout_Click);
            // 
            // MenuShow
            // 
            this.MenuShow.Name = "MenuShow";
            this.MenuShow.Size = new System.Drawing.Size(99, 22);
            this.MenuShow.Text = "Show";
            this.MenuShow.Click += new System.EventHandler(this.MenuShow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(96, 6);
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Size = new System.Drawing.Size(99, 22);
            this.MenuExit.Text = "Exit";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // btnQBoot
            // 
            this.btnQBoot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQBoot.Location = new System.Drawing.Point(52, 15);
            this.btnQBoot.Name = "btnQBoot";
            this.btnQBoot.Size = new System.Drawing.Size(175, 81);
            this.btnQBoot.TabIndex = 3;
            this.btnQBoot.TabStop = false;
            this.btnQBoot.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnQBoot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnQBoot.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnQBoost
            // 
            this.btnQBoost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQBoost.Location = new System.Drawing.Point(227, 15);
            this.btnQBoost.Name = "btnQBoost";
            this.btnQBoost.Size = new System.Drawing.Size(173, 81);
            this.btnQBoost.TabIndex = 4;
            this.btnQBoost.TabStop = false;
            this.btnQBoost.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnQBoost.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnQBoost.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnRecovery
            // 
            this.btnRecovery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecovery.Location = new System.Drawing.Point(400, 15);
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Size = new System.Drawing.Size(172, 81);
            this.btnRecovery.TabIndex = 5;
            this.btnRecovery.TabStop = false;
            this.btnRecovery.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnRecovery.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnRecovery.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnDBios
            // 
            this.btnDBios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDBios.Location = new System.Drawing.Point(52, 96);
            this.btnDBios.Name = "btnDBios";
            this.btnDBios.Size = new System.Drawing.Size(175, 84);
            this.btnDBios.TabIndex = 6;
            this.btnDBios.TabStop = false;
            this.btnDBios.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnDBios.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnDBios.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnRecorder
            // 
            this.btnRecorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecorder.Location = new System.Drawing.Point(227, 96);
            this.btnRecorder.Name = "btnRecorder";
            this.btnRecorder.Size = new System.Drawing.Size(173, 84);
            this.btnRecorder.TabIndex = 7;
            this.btnRecorder.TabStop = false;
            this.btnRecorder.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnRecorder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnRecorder.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // btnTLock
            // 
            this.btnTLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTLock.Location = new System.Drawing.Point(400, 96);
            this.btnTLock.Name = "btnTLock";
            this.btnTLock.Size = new System.Drawing.Size(172, 84);
            this.btnTLock.TabIndex = 8;
            this.btnTLock.TabStop = false;
            this.btnTLock.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.btnTLock.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Button_Click);
            this.btnTLock.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // PScan
            // 
            this.PScan.Interval = 1000;
            this.PScan.Tick += new System.EventHandler(this.PScan_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1035, 230);
            this.Controls.Add(this.btnTLock);
            this.Controls.Add(this.btnRecorder);
            this.Controls.Add(this.btnDBios);
            this.Controls.Add(this.btnRecovery);
            this.Controls.Add(this.btnQBoost);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnQBoot);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.CMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnQBoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQBoost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecovery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDBios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTLock)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox btnHelp;
        private System.Windows.Forms.PictureBox btnUpdate;
        private System.Windows.Forms.PictureBox btnClose;
        internal System.Windows.Forms.NotifyIcon NTF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem MenuExit;
        internal System.Windows.Forms.ToolStripMenuItem MenuShow;
        internal System.Windows.Forms.ToolStripMenuItem MenuAbout;
        internal System.Windows.Forms.ContextMenuStrip CMS;
        private System.Windows.Forms.PictureBox btnQBoot;
        private System.Windows.Forms.PictureBox btnQBoost;
        private System.Windows.Forms.PictureBox btnRecovery;
        private System.Windows.Forms.PictureBox btnDBios;
        private System.Windows.Forms.PictureBox btnRecorder;
        private System.Windows.Forms.PictureBox btnTLock;
        private System.Windows.Forms.Timer PScan;
    }
}
