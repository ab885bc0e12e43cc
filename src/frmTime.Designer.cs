namespace SMS_Utility
{
    partial class frmTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTime));
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnSMSTmRead = new System.Windows.Forms.Button();
            this.btnSMSTmNow = new System.Windows.Forms.Button();
            this.btnSMSTmSet = new System.Windows.Forms.Button();
            this.txtSMSTime = new System.Windows.Forms.MaskedTextBox();
            this.txtLastRptTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtNextRptTimeSt = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackColor = System.Drawing.Color.White;
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.btnSMSTmRead);
            this.groupBox9.Controls.Add(this.btnSMSTmNow);
            this.groupBox9.Controls.Add(this.btnSMSTmSet);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // btnSMSTmRead
            // 
            this.btnSMSTmRead.AccessibleDescription = null;
            this.btnSMSTmRead.AccessibleName = null;
            resources.ApplyResources(this.btnSMSTmRead, "btnSMSTmRead");
            this.btnSMSTmRead.BackColor = System.Drawing.Color.White;
            this.btnSMSTmRead.BackgroundImage = null;
            this.btnSMSTmRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSMSTmRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnSMSTmRead.Name = "btnSMSTmRead";
            this.btnSMSTmRead.UseVisualStyleBackColor = false;
            this.btnSMSTmRead.Click += new System.EventHandler(this.btnSMSTmRead_Click);
            // 
            // btnSMSTmNow
            // 
            this.btnSMSTmNow.AccessibleDescription = null;
            this.btnSMSTmNow.AccessibleName = null;
            resources.ApplyResources(this.btnSMSTmNow, "btnSMSTmNow");
            this.btnSMSTmNow.BackColor = System.Drawing.Color.White;
            this.btnSMSTmNow.BackgroundImage = null;
            this.btnSMSTmNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSMSTmNow.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSMSTmNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnSMSTmNow.Name = "btnSMSTmNow";
            this.btnSMSTmNow.UseVisualStyleBackColor = false;
            this.btnSMSTmNow.Click += new System.EventHandler(this.btnSMSTmNow_Click);
            // 
            // btnSMSTmSet
            // 
            this.btnSMSTmSet.AccessibleDescription = null;
            this.btnSMSTmSet.AccessibleName = null;
            resources.ApplyResources(this.btnSMSTmSet, "btnSMSTmSet");
            this.btnSMSTmSet.BackColor = System.Drawing.Color.White;
            this.btnSMSTmSet.BackgroundImage = null;
            this.btnSMSTmSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSMSTmSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnSMSTmSet.Name = "btnSMSTmSet";
            this.btnSMSTmSet.UseVisualStyleBackColor = false;
            this.btnSMSTmSet.Click += new System.EventHandler(this.btnSMSTmSet_Click);
            // 
            // txtSMSTime
            // 
            this.txtSMSTime.AccessibleDescription = null;
            this.txtSMSTime.AccessibleName = null;
            resources.ApplyResources(this.txtSMSTime, "txtSMSTime");
            this.txtSMSTime.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.txtSMSTime.BackgroundImage = null;
            this.txtSMSTime.Name = "txtSMSTime";
            this.txtSMSTime.ValidatingType = typeof(System.DateTime);
            // 
            // txtLastRptTime
            // 
            this.txtLastRptTime.AccessibleDescription = null;
            this.txtLastRptTime.AccessibleName = null;
            resources.ApplyResources(this.txtLastRptTime, "txtLastRptTime");
            this.txtLastRptTime.BackColor = System.Drawing.SystemColors.Control;
            this.txtLastRptTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastRptTime.Name = "txtLastRptTime";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label36
            // 
            this.label36.AccessibleDescription = null;
            this.label36.AccessibleName = null;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtNextRptTimeSt
            // 
            this.txtNextRptTimeSt.AccessibleDescription = null;
            this.txtNextRptTimeSt.AccessibleName = null;
            this.txtNextRptTimeSt.AllowDrop = true;
            resources.ApplyResources(this.txtNextRptTimeSt, "txtNextRptTimeSt");
            this.txtNextRptTimeSt.AutoEllipsis = true;
            this.txtNextRptTimeSt.BackColor = System.Drawing.SystemColors.Control;
            this.txtNextRptTimeSt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNextRptTimeSt.Name = "txtNextRptTimeSt";
            // 
            // groupBox10
            // 
            this.groupBox10.AccessibleDescription = null;
            this.groupBox10.AccessibleName = null;
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackColor = System.Drawing.Color.White;
            this.groupBox10.BackgroundImage = null;
            this.groupBox10.Controls.Add(this.txtSMSTime);
            this.groupBox10.Controls.Add(this.label1);
            this.groupBox10.Controls.Add(this.txtLastRptTime);
            this.groupBox10.Controls.Add(this.txtNextRptTimeSt);
            this.groupBox10.Controls.Add(this.label5);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmTime
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTime";
            this.Shown += new System.EventHandler(this.frmTime_Shown);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.MaskedTextBox txtSMSTime;
        private System.Windows.Forms.Button btnSMSTmNow;
        private System.Windows.Forms.Button btnSMSTmSet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSMSTmRead;
        private System.Windows.Forms.Label txtLastRptTime;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label txtNextRptTimeSt;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label1;
    }
}
