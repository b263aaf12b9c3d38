using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeWarpControlPannel
{
    public partial class Form1 : Form
    {
        private GroupBox m_grpCapacity;
        private GroupBox m_grpControlAll;
        private Button m_btnOK;
        private Button m_btnCancel;
        private RadioButton m_rdoVolume_1;
        private RadioButton m_rdoVolume_2;
        private RadioButton m_rdoVolume_3;
        private RadioButton m_rdoVolume_4;
        private RadioButton m_rdoVolume_5;
        private RadioButton m_rdoVolume_6;
        private RadioButton m_rdoVolume_7;
        private RadioButton m_rdoVolume_8;
        private RadioButton m_rdoVolume_9;
        private RadioButton m_rdoVolume_10;
        private RadioButton m_rdoVolume_11;
        private RadioButton m_rdoVolume_12;
        private RadioButton m_rdoVolume_13;
        private RadioButton m_rdoVolume_14;
        private RadioButton m_rdoVolume_15;
        private RadioButton m_rdoVolume_16;
        private RadioButton m_rdoVolume_17;
        private RadioButton m_rdoVolume_18;
        private RadioButton m_rdoVolume_19;
        private RadioButton m_rdoVolume_20;
        private RadioButton m_rdoVolume_21;
        private RadioButton m_rdoVolume_22;
        private RadioButton m_rdoVolume_23;
        private RadioButton m_rdoVolume_24;
        private Label m_lblPercentage;
        private Label m_lblPercentageHigh;
        private Label m_lblPercentageLow;
        private Label m_lblCapacityTip1;
        private Label m_lblCapacityTip2;
        private TrackBar m_trbCapacity;
        private CheckBox m_chkEnable;
        private Label m_lblScheduleTip1;
        private Label m_lblScheduleTip2;
        private System.ComponentModel.Container components = null;

        private void DisposeComponents()
        {
            if(components!=null) {
                components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_grpCapacity = new System.Windows.Forms.GroupBox();
            this.m_lblCapacityTip2 = new System.Windows.Forms.Label();
            this.m_lblCapacityTip1 = new System.Windows.Forms.Label();
            this.m_rdoVolume_24 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_23 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_22 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_21 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_20 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_19 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_18 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_17 = new System.Windows.Forms.RadioButton();
            this.m_lblPercentageLow = new System.Windows.Forms.Label();
            this.m_lblPercentageHigh = new System.Windows.Forms.Label();
            this.m_rdoVolume_16 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_15 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_14 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_13 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_12 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_11 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_10 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_9 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_8 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_7 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_6 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_5 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_4 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_3 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_2 = new System.Windows.Forms.RadioButton();
            this.m_rdoVolume_1 = new System.Windows.Forms.RadioButton();
            this.m_lblPercentage = new System.Windows.Forms.Label();
            this.m_trbCapacity = new System.Windows.Forms.TrackBar();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_grpControlAll = new System.Windows.Forms.GroupBox();
            this.m_lblScheduleTip2 = new System.Windows.Forms.Label();
            this.m_lblScheduleTip1 = new System.Windows.Forms.Label();
            this.m_chkEnable = new System.Windows.Forms.CheckBox();
            this.m_grpCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trbCapacity)).BeginInit();
            this.m_grpControlAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpCapacity
            // 
            this.m_grpCapacity.Controls.Add(this.m_lblCapacityTip2);
            this.m_grpCapacity.Controls.Add(this.m_lblCapacityTip1);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_24);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_23);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_22);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_21);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_20);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_19);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_18);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_17);
            this.m_grpCapacity.Controls.Add(this.m_lblPercentageLow);
            this.m_grpCapacity.Controls.Add(this.m_lblPercentageHigh);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_16);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_15);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_14);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_13);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_12);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_11);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_10);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_9);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_8);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_7);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_6);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_5);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_4);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_3);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_2);
            this.m_grpCapacity.Controls.Add(this.m_rdoVolume_1);
            this.m_grpCapacity.Controls.Add(this.m_lblPercentage);
            this.m_grpCapacity.Controls.Add(this.m_trbCapacity);
            this.m_grpCapacity.Location = new System.Drawing.Point(10, 84);
            this.m_grpCapacity.Name = "m_grpCapacity";
            this.m_grpCapacity.Size = new System.Drawing.Size(406, 141);
            this.m_grpCapacity.TabIndex = 3;
            this.m_grpCapacity.TabStop = false;
            this.m_grpCapacity.Text = "Capacity";
            this.m_grpCapacity.MouseCaptureChanged += new System.EventHandler(this.AllGroup_MouseCaptureChanged);
            // 
            // m_lblCapacityTip2
            // 
            this.m_lblCapacityTip2.AutoSize = true;
            this.m_lblCapacityTip2.Location = new System.Drawing.Point(16, 35);
            this.m_lblCapacityTip2.Name = "m_lblCapacityTip2";
            this.m_lblCapacityTip2.Size = new System.Drawing.Size(290, 12);
            this.m_lblCapacityTip2.TabIndex = 37;
            this.m_lblCapacityTip2.Text = "for storing restore point. The recommend value is 25 percent.";
            // 
            // m_lblCapacityTip1
            // 
            this.m_lblCapacityTip1.AutoSize = true;
            this.m_lblCapacityTip1.Location = new System.Drawing.Point(16, 18);
            this.m_lblCapacityTip1.Name = "m_lblCapacityTip1";
            this.m_lblCapacityTip1.Size = new System.Drawing.Size(268, 12);
            this.m_lblCapacityTip1.TabIndex = 36;
            this.m_lblCapacityTip1.Text = "Set the maximum percentage of disk space on each drive";
            // 
            // m_rdoVolume_24
            // 
            this.m_rdoVolume_24.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_24.Enabled = false;
            this.m_rdoVolume_24.Location = new System.Drawing.Point(370, 73);
            this.m_rdoVolume_24.Name = "m_rdoVolume_24";
            this.m_rdoVolume_24.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_24.TabIndex = 35;
            this.m_rdoVolume_24.Text = "24";
            this.m_rdoVolume_24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_24.UseVisualStyleBackColor = true;
            this.m_rdoVolume_24.Visible = false;
            // 
            // m_rdoVolume_23
            // 
            this.m_rdoVolume_23.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_23.Enabled = false;
            this.m_rdoVolume_23.Location = new System.Drawing.Point(337, 73);
            this.m_rdoVolume_23.Name = "m_rdoVolume_23";
            this.m_rdoVolume_23.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_23.TabIndex = 34;
            this.m_rdoVolume_23.Text = "23";
            this.m_rdoVolume_23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_23.UseVisualStyleBackColor = true;
            this.m_rdoVolume_23.Visible = false;
            // 
            // m_rdoVolume_22
            // 
            this.m_rdoVolume_22.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_22.Enabled = false;
            this.m_rdoVolume_22.Location = new System.Drawing.Point(304, 73);
            this.m_rdoVolume_22.Name = "m_rdoVolume_22";
            this.m_rdoVolume_22.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_22.TabIndex = 33;
            this.m_rdoVolume_22.Text = "22";
            this.m_rdoVolume_22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_22.UseVisualStyleBackColor = true;
            this.m_rdoVolume_22.Visible = false;
            // 
            // m_rdoVolume_21
            // 
            this.m_rdoVolume_21.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_21.Enabled = false;
            this.m_rdoVolume_21.Location = new System.Drawing.Point(271, 73);
            this.m_rdoVolume_21.Name = "m_rdoVolume_21";
            this.m_rdoVolume_21.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_21.TabIndex = 32;
            this.m_rdoVolume_21.Text = "21";
            this.m_rdoVolume_21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_21.UseVisualStyleBackColor = true;
            this.m_rdoVolume_21.Visible = false;
            // 
            // m_rdoVolume_20
            // 
            this.m_rdoVolume_20.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_20.Enabled = false;
            this.m_rdoVolume_20.Location = new System.Drawing.Point(238, 73);
            this.m_rdoVolume_20.Name = "m_rdoVolume_20";
            this.m_rdoVolume_20.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_20.TabIndex = 31;
            this.m_rdoVolume_20.Text = "20";
            this.m_rdoVolume_20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_20.UseVisualStyleBackColor = true;
            this.m_rdoVolume_20.Visible = false;
            // 
            // m_rdoVolume_19
            // 
            this.m_rdoVolume_19.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_19.Enabled = false;
            this.m_rdoVolume_19.Location = new System.Drawing.Point(205, 73);
            this.m_rdoVolume_19.Name = "m_rdoVolume_19";
            this.m_rdoVolume_19.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_19.TabIndex = 30;
            this.m_rdoVolume_19.Text = "19";
            this.m_rdoVolume_19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_19.UseVisualStyleBackColor = true;
            this.m_rdoVolume_19.Visible = false;
            // 
            // m_rdoVolume_18
            // 
            this.m_rdoVolume_18.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_18.Enabled = false;
            this.m_rdoVolume_18.Location = new System.Drawing.Point(172, 73);
            this.m_rdoVolume_18.Name = "m_rdoVolume_18";
            this.m_rdoVolume_18.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_18.TabIndex = 29;
            this.m_rdoVolume_18.Text = "18";
            this.m_rdoVolume_18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_18.UseVisualStyleBackColor = true;
            this.m_rdoVolume_18.Visible = false;
            // 
            // m_rdoVolume_17
            // 
            this.m_rdoVolume_17.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_17.Enabled = false;
            this.m_rdoVolume_17.Location = new System.Drawing.Point(139, 73);
            this.m_rdoVolume_17.Name = "m_rdoVolume_17";
            this.m_rdoVolume_17.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_17.TabIndex = 28;
            this.m_rdoVolume_17.Text = "17";
            this.m_rdoVolume_17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_17.UseVisualStyleBackColor = true;
            this.m_rdoVolume_17.Visible = false;
            // 
            // m_lblPercentageLow
            // 
            this.m_lblPercentageLow.AutoSize = true;
            this.m_lblPercentageLow.Location = new System.Drawing.Point(17, 119);
            this.m_lblPercentageLow.Name = "m_lblPercentageLow";
            this.m_lblPercentageLow.Size = new System.Drawing.Size(26, 12);
            this.m_lblPercentageLow.TabIndex = 27;
            this.m_lblPercentageLow.Text = "15%";
            // 
            // m_lblPercentageHigh
            // 
            this.m_lblPercentageHigh.AutoSize = true;
            this.m_lblPercentageHigh.Location = new System.Drawing.Point(335, 119);
            this.m_lblPercentageHigh.Name = "m_lblPercentageHigh";
            this.m_lblPercentageHigh.Size = new System.Drawing.Size(26, 12);
            this.m_lblPercentageHigh.TabIndex = 26;
            this.m_lblPercentageHigh.Text = "50%";
            // 
            // m_rdoVolume_16
            // 
            this.m_rdoVolume_16.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_16.Enabled = false;
            this.m_rdoVolume_16.Location = new System.Drawing.Point(106, 73);
            this.m_rdoVolume_16.Name = "m_rdoVolume_16";
            this.m_rdoVolume_16.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_16.TabIndex = 17;
            this.m_rdoVolume_16.Text = "16";
            this.m_rdoVolume_16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_16.UseVisualStyleBackColor = true;
            this.m_rdoVolume_16.Visible = false;
            this.m_rdoVolume_16.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_15
            // 
            this.m_rdoVolume_15.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_15.Enabled = false;
            this.m_rdoVolume_15.Location = new System.Drawing.Point(73, 73);
            this.m_rdoVolume_15.Name = "m_rdoVolume_15";
            this.m_rdoVolume_15.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_15.TabIndex = 16;
            this.m_rdoVolume_15.Text = "15";
            this.m_rdoVolume_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_15.UseVisualStyleBackColor = true;
            this.m_rdoVolume_15.Visible = false;
            this.m_rdoVolume_15.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_14
            // 
            this.m_rdoVolume_14.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_14.Enabled = false;
            this.m_rdoVolume_14.Location = new System.Drawing.Point(40, 73);
            this.m_rdoVolume_14.Name = "m_rdoVolume_14";
            this.m_rdoVolume_14.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_14.TabIndex = 15;
            this.m_rdoVolume_14.Text = "14";
            this.m_rdoVolume_14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_14.UseVisualStyleBackColor = true;
            this.m_rdoVolume_14.Visible = false;
            this.m_rdoVolume_14.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_13
            // 
            this.m_rdoVolume_13.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_rdoVolume_13.Enabled = false;
            this.m_rdoVolume_13.Location = new System.Drawing.Point(7, 73);
            this.m_rdoVolume_13.Name = "m_rdoVolume_13";
            this.m_rdoVolume_13.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_13.TabIndex = 14;
            this.m_rdoVolume_13.Text = "13";
            this.m_rdoVolume_13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_13.UseVisualStyleBackColor = true;
            this.m_rdoVolume_13.Visible = false;
            this.m_rdoVolume_13.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_12
            // 
            this.m_rdoVolume_12.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_12.Enabled = false;
            this.m_rdoVolume_12.Location = new System.Drawing.Point(370, 53);
            this.m_rdoVolume_12.Name = "m_rdoVolume_12";
            this.m_rdoVolume_12.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_12.TabIndex = 13;
            this.m_rdoVolume_12.Text = "12";
            this.m_rdoVolume_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_12.UseVisualStyleBackColor = true;
            this.m_rdoVolume_12.Visible = false;
            this.m_rdoVolume_12.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_11
            // 
            this.m_rdoVolume_11.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_11.Enabled = false;
            this.m_rdoVolume_11.Location = new System.Drawing.Point(337, 53);
            this.m_rdoVolume_11.Name = "m_rdoVolume_11";
            this.m_rdoVolume_11.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_11.TabIndex = 12;
            this.m_rdoVolume_11.Text = "11";
            this.m_rdoVolume_11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_11.UseVisualStyleBackColor = true;
            this.m_rdoVolume_11.Visible = false;
            this.m_rdoVolume_11.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_10
            // 
            this.m_rdoVolume_10.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_10.Enabled = false;
            this.m_rdoVolume_10.Location = new System.Drawing.Point(304, 53);
            this.m_rdoVolume_10.Name = "m_rdoVolume_10";
            this.m_rdoVolume_10.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_10.TabIndex = 11;
            this.m_rdoVolume_10.Text = "10";
            this.m_rdoVolume_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_10.UseVisualStyleBackColor = true;
            this.m_rdoVolume_10.Visible = false;
            this.m_rdoVolume_10.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_9
            // 
            this.m_rdoVolume_9.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_9.Enabled = false;
            this.m_rdoVolume_9.Location = new System.Drawing.Point(271, 53);
            this.m_rdoVolume_9.Name = "m_rdoVolume_9";
            this.m_rdoVolume_9.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_9.TabIndex = 10;
            this.m_rdoVolume_9.Text = "09";
            this.m_rdoVolume_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_9.UseVisualStyleBackColor = true;
            this.m_rdoVolume_9.Visible = false;
            this.m_rdoVolume_9.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_8
            // 
            this.m_rdoVolume_8.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_8.Enabled = false;
            this.m_rdoVolume_8.Location = new System.Drawing.Point(238, 53);
            this.m_rdoVolume_8.Name = "m_rdoVolume_8";
            this.m_rdoVolume_8.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_8.TabIndex = 9;
            this.m_rdoVolume_8.Text = "08";
            this.m_rdoVolume_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_8.UseVisualStyleBackColor = true;
            this.m_rdoVolume_8.Visible = false;
            this.m_rdoVolume_8.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_7
            // 
            this.m_rdoVolume_7.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_7.Enabled = false;
            this.m_rdoVolume_7.Location = new System.Drawing.Point(205, 53);
            this.m_rdoVolume_7.Name = "m_rdoVolume_7";
            this.m_rdoVolume_7.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_7.TabIndex = 8;
            this.m_rdoVolume_7.Text = "07";
            this.m_rdoVolume_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_7.UseVisualStyleBackColor = true;
            this.m_rdoVolume_7.Visible = false;
            this.m_rdoVolume_7.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_6
            // 
            this.m_rdoVolume_6.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_6.Enabled = false;
            this.m_rdoVolume_6.Location = new System.Drawing.Point(172, 53);
            this.m_rdoVolume_6.Name = "m_rdoVolume_6";
            this.m_rdoVolume_6.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_6.TabIndex = 7;
            this.m_rdoVolume_6.Text = "06";
            this.m_rdoVolume_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_6.UseVisualStyleBackColor = true;
            this.m_rdoVolume_6.Visible = false;
            this.m_rdoVolume_6.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_5
            // 
            this.m_rdoVolume_5.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_5.Enabled = false;
            this.m_rdoVolume_5.Location = new System.Drawing.Point(139, 53);
            this.m_rdoVolume_5.Name = "m_rdoVolume_5";
            this.m_rdoVolume_5.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_5.TabIndex = 6;
            this.m_rdoVolume_5.Text = "05";
            this.m_rdoVolume_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_5.UseVisualStyleBackColor = true;
            this.m_rdoVolume_5.Visible = false;
            this.m_rdoVolume_5.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_4
            // 
            this.m_rdoVolume_4.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_4.Enabled = false;
            this.m_rdoVolume_4.Location = new System.Drawing.Point(106, 53);
            this.m_rdoVolume_4.Name = "m_rdoVolume_4";
            this.m_rdoVolume_4.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_4.TabIndex = 5;
            this.m_rdoVolume_4.Text = "04";
            this.m_rdoVolume_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_4.UseVisualStyleBackColor = true;
            this.m_rdoVolume_4.Visible = false;
            this.m_rdoVolume_4.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_3
            // 
            this.m_rdoVolume_3.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_rdoVolume_3.Enabled = false;
            this.m_rdoVolume_3.Location = new System.Drawing.Point(73, 53);
            this.m_rdoVolume_3.Name = "m_rdoVolume_3";
            this.m_rdoVolume_3.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_3.TabIndex = 4;
            this.m_rdoVolume_3.Text = "03";
            this.m_rdoVolume_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_3.UseVisualStyleBackColor = true;
            this.m_rdoVolume_3.Visible = false;
            this.m_rdoVolume_3.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_2
            // 
            this.m_rdoVolume_2.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_rdoVolume_2.Enabled = false;
            this.m_rdoVolume_2.Location = new System.Drawing.Point(40, 53);
            this.m_rdoVolume_2.Name = "m_rdoVolume_2";
            this.m_rdoVolume_2.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_2.TabIndex = 3;
            this.m_rdoVolume_2.Text = "02";
            this.m_rdoVolume_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_2.UseVisualStyleBackColor = true;
            this.m_rdoVolume_2.Visible = false;
            this.m_rdoVolume_2.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_rdoVolume_1
            // 
            this.m_rdoVolume_1.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_rdoVolume_1.Enabled = false;
            this.m_rdoVolume_1.Location = new System.Drawing.Point(7, 53);
            this.m_rdoVolume_1.Name = "m_rdoVolume_1";
            this.m_rdoVolume_1.Size = new System.Drawing.Size(27, 22);
            this.m_rdoVolume_1.TabIndex = 2;
            this.m_rdoVolume_1.Text = "01";
            this.m_rdoVolume_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_rdoVolume_1.UseVisualStyleBackColor = true;
            this.m_rdoVolume_1.Visible = false;
            this.m_rdoVolume_1.Click += new System.EventHandler(this.AllDriveCapacityClick);
            // 
            // m_lblPercentage
            // 
            this.m_lblPercentage.AutoSize = true;
            this.m_lblPercentage.Location = new System.Drawing.Point(368, 107);
            this.m_lblPercentage.Name = "m_lblPercentage";
            this.m_lblPercentage.Size = new System.Drawing.Size(21, 12);
            this.m_lblPercentage.TabIndex = 1;
            this.m_lblPercentage.Text = "AA";
            // 
            // m_trbCapacity
            // 
            this.m_trbCapacity.AutoSize = false;
            this.m_trbCapacity.LargeChange = 1;
            this.m_trbCapacity.Location = new System.Drawing.Point(17, 98);
            this.m_trbCapacity.Maximum = 50;
            this.m_trbCapacity.Minimum = 15;
            this.m_trbCapacity.Name = "m_trbCapacity";
            this.m_trbCapacity.Size = new System.Drawing.Size(339, 31);
            this.m_trbCapacity.TabIndex = 0;
            this.m_trbCapacity.Value = 15;
            this.m_trbCapacity.Scroll += new System.EventHandler(this.m_trbCapacity_Scroll);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(256, 231);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(69, 32);
            this.m_btnOK.TabIndex = 4;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(347, 231);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(69, 32);
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_grpControlAll
            // 
            this.m_grpControlAll.Controls.Add(this.m_lblScheduleTip2);
            this.m_grpControlAll.Controls.Add(this.m_lblScheduleTip1);
            this.m_grpControlAll.Controls.Add(this.m_chkEnable);
            this.m_grpControlAll.Controls.Add(this.m_btnOK);
            this.m_grpControlAll.Controls.Add(this.m_btnCancel);
            this.m_grpControlAll.Controls.Add(this.m_grpCapacity);
            this.m_grpControlAll.Location = new System.Drawing.Point(7, 12);
            this.m_grpControlAll.Name = "m_grpControlAll";
            this.m_grpControlAll.Size = new System.Drawing.Size(425, 275);
            this.m_grpControlAll.TabIndex = 10;
            this.m_grpControlAll.TabStop = false;
            this.m_grpControlAll.Text = "                     ";
            this.m_grpControlAll.MouseCaptureChanged += new System.EventHandler(this.AllGroup_MouseCaptureChanged);
            // 
            // m_lblScheduleTip2
            // 
            this.m_lblScheduleTip2.AutoSize = true;
            this.m_lblScheduleTip2.Location = new System.Drawing.Point(14, 50);
            this.m_lblScheduleTip2.Name = "m_lblScheduleTip2";
            this.m_lblScheduleTip2.Size = new System.Drawing.Size(53, 12);
            this.m_lblScheduleTip2.TabIndex = 7;
            this.m_lblScheduleTip2.Text = "turned on.";
            // 
            // m_lblScheduleTip1
            // 
            this.m_lblScheduleTip1.AutoSize = true;
            this.m_lblScheduleTip1.Location = new System.Drawing.Point(14, 35);
            this.m_lblScheduleTip1.Name = "m_lblScheduleTip1";
            this.m_lblScheduleTip1.Size = new System.Drawing.Size(390, 12);
            this.m_lblScheduleTip1.TabIndex = 6;
            this.m_lblScheduleTip1.Text = "The system will perform an automatic backup once everyday when the computer is";
            // 
            // m_chkEnable
            // 
            this.m_chkEnable.Location = new System.Drawing.Point(15, 0);
            this.m_chkEnable.Name = "m_chkEnable";
            this.m_chkEnable.Size = new System.Drawing.Size(62, 16);
            this.m_chkEnable.TabIndex = 0;
            this.m_chkEnable.Text = "Enable";
            this.m_chkEnable.UseVisualStyleBackColor = true;
            this.m_chkEnable.CheckedChanged += new System.EventHandler(this.m_chkEnable_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(440, 293);
            this.Controls.Add(this.m_grpControlAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Smart Recovery Preference";
            this.m_grpCapacity.ResumeLayout(false);
            this.m_grpCapacity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trbCapacity)).EndInit();
            this.m_grpControlAll.ResumeLayout(false);
            this.m_grpControlAll.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
