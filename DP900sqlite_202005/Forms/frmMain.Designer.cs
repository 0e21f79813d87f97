namespace DP900sqlite_202005.Forms
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bracketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bracketSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carClassesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblTreeType = new System.Windows.Forms.Label();
            this.cmbTreeType = new System.Windows.Forms.ComboBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.gbLaneL = new System.Windows.Forms.GroupBox();
            this.lblRacerL = new System.Windows.Forms.Label();
            this.lblPrestageL = new System.Windows.Forms.Label();
            this.lblStageL = new System.Windows.Forms.Label();
            this.lblResultL = new System.Windows.Forms.Label();
            this.gbLaneR = new System.Windows.Forms.GroupBox();
            this.lblRacerR = new System.Windows.Forms.Label();
            this.lblPrestageR = new System.Windows.Forms.Label();
            this.lblStageR = new System.Windows.Forms.Label();
            this.lblResultR = new System.Windows.Forms.Label();
            this.btnNextRace = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.gbLaneL.SuspendLayout();
            this.gbLaneR.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.bracketToolStripMenuItem,
            this.bracketSettingsToolStripMenuItem,
            this.carClassesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // bracketToolStripMenuItem
            // 
            this.bracketToolStripMenuItem.Name = "bracketToolStripMenuItem";
            this.bracketToolStripMenuItem.Text = "Bracket";
            this.bracketToolStripMenuItem.Click += new System.EventHandler(this.bracketToolStripMenuItem_Click);
            // 
            // bracketSettingsToolStripMenuItem
            // 
            this.bracketSettingsToolStripMenuItem.Name = "bracketSettingsToolStripMenuItem";
            this.bracketSettingsToolStripMenuItem.Text = "Bracket Settings";
            this.bracketSettingsToolStripMenuItem.Click += new System.EventHandler(this.bracketSettingsToolStripMenuItem_Click);
            // 
            // carClassesToolStripMenuItem
            // 
            this.carClassesToolStripMenuItem.Name = "carClassesToolStripMenuItem";
            this.carClassesToolStripMenuItem.Text = "Car Classes";
            this.carClassesToolStripMenuItem.Click += new System.EventHandler(this.carClassesToolStripMenuItem_Click);
            // 
            // lblTreeType
            // 
            this.lblTreeType.AutoSize = true;
            this.lblTreeType.Location = new System.Drawing.Point(20, 45);
            this.lblTreeType.Name = "lblTreeType";
            this.lblTreeType.Text = "Tree:";
            // 
            // cmbTreeType
            // 
            this.cmbTreeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTreeType.Items.AddRange(new object[] {
            "Full Tree",
            "Full Tree Bracket",
            "Full Tree Handicap",
            "Sportsman Pro Tree",
            "Full Pro Tree",
            "Rev Limiter"});
            this.cmbTreeType.Location = new System.Drawing.Point(90, 42);
            this.cmbTreeType.Name = "cmbTreeType";
            this.cmbTreeType.Size = new System.Drawing.Size(250, 32);
            this.cmbTreeType.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(560, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "-";
            // 
            // gbLaneL
            // 
            this.gbLaneL.Controls.Add(this.lblRacerL);
            this.gbLaneL.Controls.Add(this.lblPrestageL);
            this.gbLaneL.Controls.Add(this.lblStageL);
            this.gbLaneL.Controls.Add(this.lblResultL);
            this.gbLaneL.Location = new System.Drawing.Point(20, 90);
            this.gbLaneL.Name = "gbLaneL";
            this.gbLaneL.Size = new System.Drawing.Size(414, 250);
            this.gbLaneL.Text = "Left Lane";
            // 
            // lblRacerL
            // 
            this.lblRacerL.Location = new System.Drawing.Point(15, 35);
            this.lblRacerL.Name = "lblRacerL";
            this.lblRacerL.Size = new System.Drawing.Size(385, 60);
            // 
            // lblPrestageL
            // 
            this.lblPrestageL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrestageL.Location = new System.Drawing.Point(15, 105);
            this.lblPrestageL.Name = "lblPrestageL";
            this.lblPrestageL.Size = new System.Drawing.Size(120, 30);
            this.lblPrestageL.Text = "Prestage";
            this.lblPrestageL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStageL
            // 
            this.lblStageL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStageL.Location = new System.Drawing.Point(145, 105);
            this.lblStageL.Name = "lblStageL";
            this.lblStageL.Size = new System.Drawing.Size(120, 30);
            this.lblStageL.Text = "Stage";
            this.lblStageL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResultL
            // 
            this.lblResultL.Location = new System.Drawing.Point(15, 150);
            this.lblResultL.Name = "lblResultL";
            this.lblResultL.Size = new System.Drawing.Size(385, 85);
            // 
            // gbLaneR
            // 
            this.gbLaneR.Controls.Add(this.lblRacerR);
            this.gbLaneR.Controls.Add(this.lblPrestageR);
            this.gbLaneR.Controls.Add(this.lblStageR);
            this.gbLaneR.Controls.Add(this.lblResultR);
            this.gbLaneR.Location = new System.Drawing.Point(450, 90);
            this.gbLaneR.Name = "gbLaneR";
            this.gbLaneR.Size = new System.Drawing.Size(414, 250);
            this.gbLaneR.Text = "Right Lane";
            // 
            // lblRacerR
            // 
            this.lblRacerR.Location = new System.Drawing.Point(15, 35);
            this.lblRacerR.Name = "lblRacerR";
            this.lblRacerR.Size = new System.Drawing.Size(385, 60);
            // 
            // lblPrestageR
            // 
            this.lblPrestageR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrestageR.Location = new System.Drawing.Point(15, 105);
            this.lblPrestageR.Name = "lblPrestageR";
            this.lblPrestageR.Size = new System.Drawing.Size(120, 30);
            this.lblPrestageR.Text = "Prestage";
            this.lblPrestageR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStageR
            // 
            this.lblStageR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStageR.Location = new System.Drawing.Point(145, 105);
            this.lblStageR.Name = "lblStageR";
            this.lblStageR.Size = new System.Drawing.Size(120, 30);
            this.lblStageR.Text = "Stage";
            this.lblStageR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResultR
            // 
            this.lblResultR.Location = new System.Drawing.Point(15, 150);
            this.lblResultR.Name = "lblResultR";
            this.lblResultR.Size = new System.Drawing.Size(385, 85);
            // 
            // btnNextRace
            // 
            this.btnNextRace.Location = new System.Drawing.Point(120, 360);
            this.btnNextRace.Name = "btnNextRace";
            this.btnNextRace.Size = new System.Drawing.Size(180, 50);
            this.btnNextRace.TabIndex = 2;
            this.btnNextRace.Text = "Next Race";
            this.btnNextRace.UseVisualStyleBackColor = true;
            this.btnNextRace.Click += new System.EventHandler(this.btnNextRace_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(350, 360);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(180, 50);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(580, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(180, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 431);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnNextRace);
            this.Controls.Add(this.gbLaneR);
            this.Controls.Add(this.gbLaneL);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.cmbTreeType);
            this.Controls.Add(this.lblTreeType);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmMain";
            this.Text = "DP900";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbLaneL.ResumeLayout(false);
            this.gbLaneR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bracketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bracketSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem carClassesToolStripMenuItem;
        private System.Windows.Forms.Label lblTreeType;
        public System.Windows.Forms.ComboBox cmbTreeType;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox gbLaneL;
        private System.Windows.Forms.Label lblRacerL;
        private System.Windows.Forms.Label lblPrestageL;
        private System.Windows.Forms.Label lblStageL;
        private System.Windows.Forms.Label lblResultL;
        private System.Windows.Forms.GroupBox gbLaneR;
        private System.Windows.Forms.Label lblRacerR;
        private System.Windows.Forms.Label lblPrestageR;
        private System.Windows.Forms.Label lblStageR;
        private System.Windows.Forms.Label lblResultR;
        private System.Windows.Forms.Button btnNextRace;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
    }
}
