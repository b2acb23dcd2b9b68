namespace AutoPPTGraph
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.SourceText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkExsFile = new System.Windows.Forms.CheckBox();
            this.txtExistFile = new System.Windows.Forms.TextBox();
            this.txtSlideNum = new System.Windows.Forms.TextBox();
            this.lbSlideNum = new System.Windows.Forms.Label();
            this.FileParamPanel = new System.Windows.Forms.Panel();
            this.lbBrowseTarget = new System.Windows.Forms.Label();
            this.RegPanel = new System.Windows.Forms.Panel();
            this.homePanel = new System.Windows.Forms.Panel();
            this.lbVertical = new System.Windows.Forms.Label();
            this.lbHorizontal = new System.Windows.Forms.Label();
            this.lbBrowse = new System.Windows.Forms.Label();
            this.lbContinue = new System.Windows.Forms.Label();
            this.lnRegs = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.lbLic = new System.Windows.Forms.Label();
            this.lbReg = new System.Windows.Forms.Label();
            this.txtLic = new System.Windows.Forms.TextBox();
            this.txtReg = new System.Windows.Forms.TextBox();
            this.lbEnterLic = new System.Windows.Forms.Label();
            this.FileParamPanel.SuspendLayout();
            this.RegPanel.SuspendLayout();
            this.homePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SourceText
            // 
            this.SourceText.Location = new System.Drawing.Point(6, 31);
            this.SourceText.Name = "SourceText";
            this.SourceText.Size = new System.Drawing.Size(325, 20);
            this.SourceText.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Nina", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select file to convert";
            // 
            // chkExsFile
            // 
            this.chkExsFile.AutoSize = true;
            this.chkExsFile.BackColor = System.Drawing.Color.Transparent;
            this.chkExsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkExsFile.ForeColor = System.Drawing.Color.Black;
            this.chkExsFile.Location = new System.Drawing.Point(167, 72);
            this.chkExsFile.Name = "chkExsFile";
            this.chkExsFile.Size = new System.Drawing.Size(131, 17);
            this.chkExsFile.TabIndex = 7;
            this.chkExsFile.Text = "Add to existing file";
            this.chkExsFile.UseVisualStyleBackColor = false;
            this.chkExsFile.CheckedChanged += new System.EventHandler(this.chkExsFile_CheckedChanged);
            // 
            // txtExistFile
            // 
            this.txtExistFile.Location = new System.Drawing.Point(3, 14);
            this.txtExistFile.Name = "txtExistFile";
            this.txtExistFile.Size = new System.Drawing.Size(212, 20);
            this.txtExistFile.TabIndex = 8;
            // 
            // txtSlideNum
            // 
            this.txtSlideNum.BackColor = System.Drawing.SystemColors.Menu;
            this.txtSlideNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSlideNum.Location = new System.Drawing.Point(161, 37);
            this.txtSlideNum.Name = "txtSlideNum";
            this.txtSlideNum.Size = new System.Drawing.Size(35, 20);
            this.txtSlideNum.TabIndex = 10;
            this.txtSlideNum.Text = "1";
            this.txtSlideNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbSlideNum
            // 
            this.lbSlideNum.AutoSize = true;
            this.lbSlideNum.BackColor = System.Drawing.Color.Transparent;
            this.lbSlideNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSlideNum.ForeColor = System.Drawing.Color.Black;
            this.lbSlideNum.Location = new System.Drawing.Point(3, 40);
            this.lbSlideNum.Name = "lbSlideNum";
            this.lbSlideNum.Size = new System.Drawing.Size(150, 13);
            this.lbSlideNum.TabIndex = 11;
            this.lbSlideNum.Text = "Place charts after slide #";
            // 
            // FileParamPanel
            // 
            this.FileParamPanel.BackColor = System.Drawing.Color.Transparent;
            this.FileParamPanel.Controls.Add(this.lbBrowseTarget);
            this.FileParamPanel.Controls.Add(this.txtExistFile);
            this.FileParamPanel.Controls.Add(this.txtSlideNum);
            this.FileParamPanel.Controls.Add(this.lbSlideNum);
            this.FileParamPanel.Location = new System.Drawing.Point(6, 95);
            this.FileParamPanel.Name = "FileParamPanel";
            this.FileParamPanel.Size = new System.Drawing.Size(471, 64);
            this.FileParamPanel.TabIndex = 12;
            this.FileParamPanel.Visible = false;
            // 
            // lbBrowseTarget
            // 
            this.lbBrowseTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbBrowseTarget.Image = global::AutoPPTCharts.Properties.Resources.ChoosePPT;
            this.lbBrowseTarget.Location = new System.Drawing.Point(241, 6);
            this.lbBrowseTarget.Name = "lbBrowseTarget";
            this.lbBrowseTarget.Size = new System.Drawing.Size(193, 47);
            this.lbBrowseTarget.TabIndex = 12;
            this.lbBrowseTarget.Click += new System.EventHandler(this.lbBrowseTarget_Click);
            // 
            // RegPanel
            // 
            this.RegPanel.BackColor = System.Drawing.Color.Transparent;
            this.RegPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RegPanel.Controls.Add(this.lbContinue);
            this.RegPanel.Controls.Add(this.lnRegs);
            this.RegPanel.Controls.Add(this.lbMessage);
            this.RegPanel.Controls.Add(this.lbLic);
            this.RegPanel.Controls.Add(this.lbReg);
            this.RegPanel.Controls.Add(this.txtLic);
            this.RegPanel.Controls.Add(this.txtReg);
            this.RegPanel.Location = new System.Drawing.Point(12, 12);
            this.RegPanel.Name = "RegPanel";
            this.RegPanel.Size = new System.Drawing.Size(485, 241);
            this.RegPanel.TabIndex = 13;
            this.RegPanel.Visible = false;
            // 
            // homePanel
            // 
            this.homePanel.Controls.Add(this.lbEnterLic);
            this.homePanel.Controls.Add(this.label1);
            this.homePanel.Controls.Add(this.lbVertical);
            this.homePanel.Controls.Add(this.SourceText);
            this.homePanel.Controls.Add(this.lbHorizontal);
            this.homePanel.Controls.Add(this.chkExsFile);
            this.homePanel.Controls.Add(this.lbBrowse);
            this.homePanel.Controls.Add(this.FileParamPanel);
            this.homePanel.Location = new System.Drawing.Point(14, 15);
            this.homePanel.Name = "homePanel";
            this.homePanel.Size = new System.Drawing.Size(481, 230);
            this.homePanel.TabIndex = 17;
            this.homePanel.Visible = false;
            // 
            // lbVertical
            // 
            this.lbVertical.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbVertical.Image = global::AutoPPTCharts.Properties.Resources.vertical;
            this.lbVertical.Location = new System.Drawing.Point(236, 187);
            this.lbVertical.Name = "lbVertical";
            this.lbVertical.Size = new System.Drawing.Size(204, 37);
            this.lbVertical.TabIndex = 16;
            this.lbVertical.Click += new System.EventHandler(this.lbVertical_Click);
            // 
            // lbHorizontal
            // 
            this.lbHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbHorizontal.Image = global::AutoPPTCharts.Properties.Resources.horizontal;
            this.lbHorizontal.Location = new System.Drawing.Point(37, 186);
            this.lbHorizontal.Name = "lbHorizontal";
            this.lbHorizontal.Size = new System.Drawing.Size(204, 37);
            this.lbHorizontal.TabIndex = 15;
            this.lbHorizontal.Click += new System.EventHandler(this.lbHorizontal_Click);
            // 
            // lbBrowse
            // 
            this.lbBrowse.BackColor = System.Drawing.Color.Transparent;
            this.lbBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbBrowse.Image = global::AutoPPTCharts.Properties.Resources.Browse;
            this.lbBrowse.Location = new System.Drawing.Point(337, 19);
            this.lbBrowse.Name = "lbBrowse";
            this.lbBrowse.Size = new System.Drawing.Size(100, 47);
            this.lbBrowse.TabIndex = 14;
            this.lbBrowse.Click += new System.EventHandler(this.lbBrowse_Click);
            // 
            // lbContinue
            // 
            this.lbContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbContinue.Image = global::AutoPPTCharts.Properties.Resources._continue;
            this.lbContinue.Location = new System.Drawing.Point(251, 196);
            this.lbContinue.Name = "lbContinue";
            this.lbContinue.Size = new System.Drawing.Size(131, 40);
            this.lbContinue.TabIndex = 8;
            this.lbContinue.Click += new System.EventHandler(this.lbContinue_Click);
            // 
            // lnRegs
            // 
            this.lnRegs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnRegs.Image = global::AutoPPTCharts.Properties.Resources.register;
            this.lnRegs.Location = new System.Drawing.Point(130, 193);
            this.lnRegs.Name = "lnRegs";
            this.lnRegs.Size = new System.Drawing.Size(126, 44);
            this.lnRegs.TabIndex = 7;
            this.lnRegs.Click += new System.EventHandler(this.lnRegs_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMessage.Font = new System.Drawing.Font("LilyUPC", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMessage.Location = new System.Drawing.Point(130, 20);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(242, 73);
            this.lbMessage.TabIndex = 5;
            this.lbMessage.Text = "Please enter your license code or buy this program:\r\nwww.chartvendor.example";
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMessage.Click += new System.EventHandler(this.lbMessage_Click);
            // 
            // lbLic
            // 
            this.lbLic.AutoSize = true;
            this.lbLic.BackColor = System.Drawing.Color.Transparent;
            this.lbLic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLic.ForeColor = System.Drawing.Color.Black;
            this.lbLic.Location = new System.Drawing.Point(131, 139);
            this.lbLic.Name = "lbLic";
            this.lbLic.Size = new System.Drawing.Size(84, 13);
            this.lbLic.TabIndex = 4;
            this.lbLic.Text = "License Code";
            // 
            // lbReg
            // 
            this.lbReg.AutoSize = true;
            this.lbReg.BackColor = System.Drawing.Color.Transparent;
            this.lbReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReg.ForeColor = System.Drawing.Color.Black;
            this.lbReg.Location = new System.Drawing.Point(130, 100);
            this.lbReg.Name = "lbReg";
            this.lbReg.Size = new System.Drawing.Size(100, 13);
            this.lbReg.TabIndex = 3;
            this.lbReg.Text = "Registration Key";
            // 
            // txtLic
            // 
            this.txtLic.Location = new System.Drawing.Point(133, 157);
            this.txtLic.Name = "txtLic";
            this.txtLic.Size = new System.Drawing.Size(240, 20);
            this.txtLic.TabIndex = 1;
            // 
            // txtReg
            // 
            this.txtReg.Location = new System.Drawing.Point(133, 118);
            this.txtReg.Name = "txtReg";
            this.txtReg.ReadOnly = true;
            this.txtReg.Size = new System.Drawing.Size(240, 20);
            this.txtReg.TabIndex = 0;
            this.txtReg.TabStop = false;
            // 
            // lbEnterLic
            // 
            this.lbEnterLic.AutoSize = true;
            this.lbEnterLic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEnterLic.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbEnterLic.Location = new System.Drawing.Point(185, 167);
            this.lbEnterLic.Name = "lbEnterLic";
            this.lbEnterLic.Size = new System.Drawing.Size(110, 13);
            this.lbEnterLic.TabIndex = 17;
            this.lbEnterLic.Text = "Enter License Key";
            this.lbEnterLic.Click += new System.EventHandler(this.lbEnterLic_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(508, 259);
            this.Controls.Add(this.homePanel);
            this.Controls.Add(this.RegPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AutoPPT Charts";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FileParamPanel.ResumeLayout(false);
            this.FileParamPanel.PerformLayout();
            this.RegPanel.ResumeLayout(false);
            this.RegPanel.PerformLayout();
            this.homePanel.ResumeLayout(false);
            this.homePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox SourceText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkExsFile;
        private System.Windows.Forms.TextBox txtExistFile;
        private System.Windows.Forms.TextBox txtSlideNum;
        private System.Windows.Forms.Label lbSlideNum;
        private System.Windows.Forms.Panel FileParamPanel;
        private System.Windows.Forms.Panel RegPanel;
        private System.Windows.Forms.TextBox txtLic;
        private System.Windows.Forms.TextBox txtReg;
        private System.Windows.Forms.Label lbLic;
        private System.Windows.Forms.Label lbReg;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Label lbBrowse;
        private System.Windows.Forms.Label lbBrowseTarget;
        private System.Windows.Forms.Label lbHorizontal;
        private System.Windows.Forms.Label lbVertical;
        private System.Windows.Forms.Label lnRegs;
        private System.Windows.Forms.Label lbContinue;
        private System.Windows.Forms.Panel homePanel;
        private System.Windows.Forms.Label lbEnterLic;
    }
}
