namespace DP900sqlite_202005.Forms
{
    partial class frmBracketSettings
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
            this.btnOk = new System.Windows.Forms.Button();
            this.lblBaseCost = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBuybackcost = new System.Windows.Forms.Label();
            this.txtBaseCost = new System.Windows.Forms.TextBox();
            this.txtCostPerCar = new System.Windows.Forms.TextBox();
            this.txtBuyBackCost = new System.Windows.Forms.TextBox();
            this.optBuyBacksMerge = new System.Windows.Forms.RadioButton();
            this.optBuyBacksOnly = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtBuyBackOption = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ss = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssVersionData = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkManualMode = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.lblFontSizeBracketGrid = new System.Windows.Forms.Label();
            this.chkTightColumns = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialogDatabase = new System.Windows.Forms.FolderBrowserDialog();
            this.btnPickDatabaseFolder = new System.Windows.Forms.Button();
            this.grpBracketGrid = new System.Windows.Forms.GroupBox();
            this.chkLadder = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpBracketGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(319, 476);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(285, 53);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblBaseCost
            // 
            this.lblBaseCost.AutoSize = true;
            this.lblBaseCost.Location = new System.Drawing.Point(50, 38);
            this.lblBaseCost.Name = "lblBaseCost";
            this.lblBaseCost.Size = new System.Drawing.Size(173, 24);
            this.lblBaseCost.TabIndex = 2;
            this.lblBaseCost.Text = "Base Cost / Pit Fee:";
            this.toolTip1.SetToolTip(this.lblBaseCost, "Pit fee ");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Cost per car:";
            // 
            // lblBuybackcost
            // 
            this.lblBuybackcost.AutoSize = true;
            this.lblBuybackcost.Location = new System.Drawing.Point(97, 108);
            this.lblBuybackcost.Name = "lblBuybackcost";
            this.lblBuybackcost.Size = new System.Drawing.Size(126, 24);
            this.lblBuybackcost.TabIndex = 4;
            this.lblBuybackcost.Text = "Buyback cost:";
            // 
            // txtBaseCost
            // 
            this.txtBaseCost.Location = new System.Drawing.Point(238, 33);
            this.txtBaseCost.Name = "txtBaseCost";
            this.txtBaseCost.Size = new System.Drawing.Size(68, 29);
            this.txtBaseCost.TabIndex = 5;
            this.txtBaseCost.Text = "3";
            this.toolTip1.SetToolTip(this.txtBaseCost, "Pit fee");
            // 
            // txtCostPerCar
            // 
            this.txtCostPerCar.Location = new System.Drawing.Point(238, 69);
            this.txtCostPerCar.Name = "txtCostPerCar";
            this.txtCostPerCar.Size = new System.Drawing.Size(68, 29);
            this.txtCostPerCar.TabIndex = 6;
            this.txtCostPerCar.Text = "2";
            // 
            // txtBuyBackCost
            // 
            this.txtBuyBackCost.Location = new System.Drawing.Point(238, 105);
            this.txtBuyBackCost.Name = "txtBuyBackCost";
            this.txtBuyBackCost.Size = new System.Drawing.Size(68, 29);
            this.txtBuyBackCost.TabIndex = 7;
            this.txtBuyBackCost.Text = "2";
            // 
            // optBuyBacksMerge
            // 
            this.optBuyBacksMerge.AutoSize = true;
            this.optBuyBacksMerge.Location = new System.Drawing.Point(10, 76);
            this.optBuyBacksMerge.Name = "optBuyBacksMerge";
            this.optBuyBacksMerge.Size = new System.Drawing.Size(452, 28);
            this.optBuyBacksMerge.TabIndex = 9;
            this.optBuyBacksMerge.TabStop = true;
            this.optBuyBacksMerge.Text = "The Buy Backs merge with everyone in next round";
            this.optBuyBacksMerge.UseVisualStyleBackColor = true;
            this.optBuyBacksMerge.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // optBuyBacksOnly
            // 
            this.optBuyBacksOnly.AutoSize = true;
            this.optBuyBacksOnly.Checked = true;
            this.optBuyBacksOnly.Location = new System.Drawing.Point(11, 42);
            this.optBuyBacksOnly.Name = "optBuyBacksOnly";
            this.optBuyBacksOnly.Size = new System.Drawing.Size(419, 28);
            this.optBuyBacksOnly.TabIndex = 10;
            this.optBuyBacksOnly.TabStop = true;
            this.optBuyBacksOnly.Text = "Only the Buy Backs from round 1 go to round 2";
            this.optBuyBacksOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optBuyBacksOnly);
            this.groupBox1.Controls.Add(this.optBuyBacksMerge);
            this.groupBox1.Location = new System.Drawing.Point(43, 225);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(561, 131);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Buy Backs After First Round";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtBuyBackCost);
            this.groupBox2.Controls.Add(this.txtCostPerCar);
            this.groupBox2.Controls.Add(this.txtBaseCost);
            this.groupBox2.Controls.Add(this.lblBuybackcost);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblBaseCost);
            this.groupBox2.Location = new System.Drawing.Point(44, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(347, 152);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cost";
            // 
            // txtBuyBackOption
            // 
            this.txtBuyBackOption.Location = new System.Drawing.Point(29, 631);
            this.txtBuyBackOption.Name = "txtBuyBackOption";
            this.txtBuyBackOption.ReadOnly = true;
            this.txtBuyBackOption.Size = new System.Drawing.Size(561, 29);
            this.txtBuyBackOption.TabIndex = 13;
            this.txtBuyBackOption.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.ss,
            this.tssVersionData});
            this.statusStrip1.Location = new System.Drawing.Point(0, 545);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(640, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(45, 17);
            this.toolStripStatusLabel1.Text = "Version";
            // 
            // ss
            // 
            this.ss.Name = "ss";
            this.ss.Size = new System.Drawing.Size(0, 17);
            // 
            // tssVersionData
            // 
            this.tssVersionData.Name = "tssVersionData";
            this.tssVersionData.Size = new System.Drawing.Size(13, 17);
            this.tssVersionData.Text = "0";
            // 
            // chkManualMode
            // 
            this.chkManualMode.AutoSize = true;
            this.chkManualMode.Location = new System.Drawing.Point(44, 19);
            this.chkManualMode.Name = "chkManualMode";
            this.chkManualMode.Size = new System.Drawing.Size(276, 28);
            this.chkManualMode.TabIndex = 15;
            this.chkManualMode.Text = "Use bracket without hardware";
            this.toolTip1.SetToolTip(this.chkManualMode, "Check mark if you just want to use the tournament software without any hardware attached,\r\nManually select winner after the race.  \r\n\r\n");
            this.chkManualMode.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 20;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 20;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 4;
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(247, 35);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(68, 29);
            this.txtFontSize.TabIndex = 18;
            this.txtFontSize.Text = "18";
            this.toolTip1.SetToolTip(this.txtFontSize, "14 is a good size to start with");
            this.txtFontSize.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtFontSize.Leave += new System.EventHandler(this.txtFontSize_Leave);
            // 
            // lblFontSizeBracketGrid
            // 
            this.lblFontSizeBracketGrid.AutoSize = true;
            this.lblFontSizeBracketGrid.Location = new System.Drawing.Point(6, 38);
            this.lblFontSizeBracketGrid.Name = "lblFontSizeBracketGrid";
            this.lblFontSizeBracketGrid.Size = new System.Drawing.Size(235, 24);
            this.lblFontSizeBracketGrid.TabIndex = 17;
            this.lblFontSizeBracketGrid.Text = "Font Size For Bracket Grid:\r\n";
            this.toolTip1.SetToolTip(this.lblFontSizeBracketGrid, "Size of font in grid");
            // 
            // chkTightColumns
            // 
            this.chkTightColumns.AutoSize = true;
            this.chkTightColumns.Location = new System.Drawing.Point(363, 34);
            this.chkTightColumns.Name = "chkTightColumns";
            this.chkTightColumns.Size = new System.Drawing.Size(170, 28);
            this.chkTightColumns.TabIndex = 19;
            this.chkTightColumns.Text = "Narrow Columns";
            this.toolTip1.SetToolTip(this.chkTightColumns, "Makes Round,Race,Win columns narrow");
            this.chkTightColumns.UseVisualStyleBackColor = true;
            this.chkTightColumns.CheckedChanged += new System.EventHandler(this.chkTightColumns_CheckedChanged);
            // 
            // btnPickDatabaseFolder
            // 
            this.btnPickDatabaseFolder.Location = new System.Drawing.Point(43, 494);
            this.btnPickDatabaseFolder.Name = "btnPickDatabaseFolder";
            this.btnPickDatabaseFolder.Size = new System.Drawing.Size(181, 35);
            this.btnPickDatabaseFolder.TabIndex = 16;
            this.btnPickDatabaseFolder.Text = "Database Folder";
            this.btnPickDatabaseFolder.UseVisualStyleBackColor = true;
            this.btnPickDatabaseFolder.Visible = false;
            this.btnPickDatabaseFolder.Click += new System.EventHandler(this.btnPickDatabaseFolder_Click);
            // 
            // grpBracketGrid
            // 
            this.grpBracketGrid.Controls.Add(this.lblFontSizeBracketGrid);
            this.grpBracketGrid.Controls.Add(this.chkTightColumns);
            this.grpBracketGrid.Controls.Add(this.txtFontSize);
            this.grpBracketGrid.Location = new System.Drawing.Point(44, 362);
            this.grpBracketGrid.Name = "grpBracketGrid";
            this.grpBracketGrid.Size = new System.Drawing.Size(554, 103);
            this.grpBracketGrid.TabIndex = 20;
            this.grpBracketGrid.TabStop = false;
            this.grpBracketGrid.Text = "Bracket Grid";
            // 
            // chkLadder
            // 
            this.chkLadder.AutoSize = true;
            this.chkLadder.Location = new System.Drawing.Point(425, 72);
            this.chkLadder.Name = "chkLadder";
            this.chkLadder.Size = new System.Drawing.Size(88, 28);
            this.chkLadder.TabIndex = 21;
            this.chkLadder.Text = "Ladder";
            this.chkLadder.UseVisualStyleBackColor = true;
            this.chkLadder.Visible = false;
            // 
            // frmBracketSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 567);
            this.Controls.Add(this.chkLadder);
            this.Controls.Add(this.grpBracketGrid);
            this.Controls.Add(this.btnPickDatabaseFolder);
            this.Controls.Add(this.chkManualMode);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtBuyBackOption);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmBracketSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bracket Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBracketSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmBracketSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpBracketGrid.ResumeLayout(false);
            this.grpBracketGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblBaseCost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBuybackcost;
        public System.Windows.Forms.TextBox txtBaseCost;
        public System.Windows.Forms.TextBox txtCostPerCar;
        public System.Windows.Forms.TextBox txtBuyBackCost;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton optBuyBacksMerge;
        public System.Windows.Forms.RadioButton optBuyBacksOnly;
        public System.Windows.Forms.TextBox txtBuyBackOption;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel ss;
        private System.Windows.Forms.ToolStripStatusLabel tssVersionData;
        public System.Windows.Forms.CheckBox chkManualMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogDatabase;
        private System.Windows.Forms.Button btnPickDatabaseFolder;
        public System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.Label lblFontSizeBracketGrid;
        private System.Windows.Forms.GroupBox grpBracketGrid;
        public System.Windows.Forms.CheckBox chkTightColumns;
        private System.Windows.Forms.CheckBox chkLadder;
    }
}
