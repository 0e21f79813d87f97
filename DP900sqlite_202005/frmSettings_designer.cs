/*
 * Builds the settings window as one TabControl with six pages (Track, Tree, Staging, Random Tree
 * Start Delay, LED Display and Display/Print) plus an OK button. The texts and check states set
 * here are the initial values, which the load code and stored settings may then replace. Event
 * hookups link controls to handlers in frmSettings.cs. Layout is suspended while controls are
 * added and resumed at the end. Many controls are public fields, so code outside the form can read
 * their values directly.
 */
namespace DP900sqlite_202005 {
    partial class frmSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components owns the tooltip created with it, so disposing it releases the tooltip.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base Form disposes the child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.tabRandomTreeStartDelay = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.btnAutoSetComPort = new System.Windows.Forms.Button();
            this.gbUnits = new System.Windows.Forms.GroupBox();
            this.optKPH = new System.Windows.Forms.RadioButton();
            this.optMPH = new System.Windows.Forms.RadioButton();
            this.grpSensors = new System.Windows.Forms.GroupBox();
            this.chkAuxSpeedTrap = new System.Windows.Forms.CheckBox();
            this.txtMid1Label = new System.Windows.Forms.TextBox();
            this.txtMid2Label = new System.Windows.Forms.TextBox();
            this.txtAuxLabel = new System.Windows.Forms.TextBox();
            this.chkPrestage = new System.Windows.Forms.CheckBox();
            this.chkStage = new System.Windows.Forms.CheckBox();
            this.chkGuardBeam = new System.Windows.Forms.CheckBox();
            this.chkMid1 = new System.Windows.Forms.CheckBox();
            this.chkMid2 = new System.Windows.Forms.CheckBox();
            this.chkAux = new System.Windows.Forms.CheckBox();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            this.chkFinish = new System.Windows.Forms.CheckBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cmbPorts = new System.Windows.Forms.ComboBox();
            this.cmbSystemType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipSettings = new System.Windows.Forms.ToolTip(this.components);
            this.tabTree = new System.Windows.Forms.TabPage();
            this.chkTrueStart = new System.Windows.Forms.CheckBox();
            this.lblFullTree = new System.Windows.Forms.Label();
            this.lblProtree = new System.Windows.Forms.Label();
            this.chkInvertWinLights = new System.Windows.Forms.CheckBox();
            this.chkInvertTreeSignal = new System.Windows.Forms.CheckBox();
            this.chkFlashWinnerOnTree = new System.Windows.Forms.CheckBox();
            this.txtFullTreeOnTimeSeconds = new System.Windows.Forms.TextBox();
            this.txtProTreeOnTime = new System.Windows.Forms.TextBox();
            this.tabStaging = new System.Windows.Forms.TabPage();
            this.grpStaging = new System.Windows.Forms.GroupBox();
            this.optPlaceCarBeforeStage = new System.Windows.Forms.RadioButton();
            this.optPlaceCarInStageBeam = new System.Windows.Forms.RadioButton();
            this.tabRandom = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkEnableRandomTreeStartDelay = new System.Windows.Forms.CheckBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblBetween = new System.Windows.Forms.Label();
            this.cmbStartDelayMax = new System.Windows.Forms.ComboBox();
            this.cmbStartDelayMin = new System.Windows.Forms.ComboBox();
            this.lblAutostartDelay = new System.Windows.Forms.Label();
            this.cmbAutoStartDelay = new System.Windows.Forms.ComboBox();
            this.tabLEDdisplay = new System.Windows.Forms.TabPage();
            this.grpLEDdisplay = new System.Windows.Forms.GroupBox();
            this.cmbLEDbrightness = new System.Windows.Forms.ComboBox();
            this.cmbLEDcomPort = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbLEDdisplay = new System.Windows.Forms.ComboBox();
            this.tabPrint = new System.Windows.Forms.TabPage();
            this.grpPrinting = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbDecimalPlaces = new System.Windows.Forms.ComboBox();
            this.lblSpreadSheetPrinter = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbRegularPrinter = new System.Windows.Forms.ComboBox();
            this.cmbTimeSlipPrinter = new System.Windows.Forms.ComboBox();
            this.cmbNumberOfLineFeeds = new System.Windows.Forms.ComboBox();
            this.cmbNumberOfCopies = new System.Windows.Forms.ComboBox();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cmbSensorFilter = new System.Windows.Forms.ComboBox();
            this.txtTrackName = new System.Windows.Forms.TextBox();
            this.chkOneLane = new System.Windows.Forms.CheckBox();
            this.chkInvertSensorSignal = new System.Windows.Forms.CheckBox();
            this.cmbTimeOut = new System.Windows.Forms.ComboBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.lblSpeedTrap = new System.Windows.Forms.Label();
            this.txtSpeedTrap = new System.Windows.Forms.TextBox();
            this.tabRandomTreeStartDelay.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.gbUnits.SuspendLayout();
            this.grpSensors.SuspendLayout();
            this.tabTree.SuspendLayout();
            this.tabStaging.SuspendLayout();
            this.grpStaging.SuspendLayout();
            this.tabRandom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabLEDdisplay.SuspendLayout();
            this.grpLEDdisplay.SuspendLayout();
            this.tabPrint.SuspendLayout();
            this.grpPrinting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabRandomTreeStartDelay
            // 
            this.tabRandomTreeStartDelay.Controls.Add(this.tabMain);
            this.tabRandomTreeStartDelay.Controls.Add(this.tabTree);
            this.tabRandomTreeStartDelay.Controls.Add(this.tabStaging);
            this.tabRandomTreeStartDelay.Controls.Add(this.tabRandom);
            this.tabRandomTreeStartDelay.Controls.Add(this.tabLEDdisplay);
            this.tabRandomTreeStartDelay.Controls.Add(this.tabPrint);
            this.tabRandomTreeStartDelay.Location = new System.Drawing.Point(12, 11);
            this.tabRandomTreeStartDelay.Name = "tabRandomTreeStartDelay";
            this.tabRandomTreeStartDelay.SelectedIndex = 0;
            this.tabRandomTreeStartDelay.Size = new System.Drawing.Size(897, 592);
            this.tabRandomTreeStartDelay.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.txtSpeedTrap);
            this.tabMain.Controls.Add(this.lblSpeedTrap);
            this.tabMain.Controls.Add(this.chkDemo);
            this.tabMain.Controls.Add(this.cmbTimeOut);
            this.tabMain.Controls.Add(this.lblTimeout);
            this.tabMain.Controls.Add(this.lblFilter);
            this.tabMain.Controls.Add(this.cmbSensorFilter);
            this.tabMain.Controls.Add(this.txtTrackName);
            this.tabMain.Controls.Add(this.chkOneLane);
            this.tabMain.Controls.Add(this.chkInvertSensorSignal);
            this.tabMain.Controls.Add(this.grpSensors);
            this.tabMain.Controls.Add(this.lblComPort);
            this.tabMain.Controls.Add(this.cmbPorts);
            this.tabMain.Controls.Add(this.btnAutoSetComPort);
            this.tabMain.Controls.Add(this.cmbSystemType);
            this.tabMain.Controls.Add(this.label1);
            this.tabMain.Controls.Add(this.gbUnits);
            this.tabMain.Location = new System.Drawing.Point(4, 39);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabMain.Size = new System.Drawing.Size(889, 549);
            this.tabMain.TabIndex = 0;
            this.tabMain.Text = "Track";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // btnAutoSetComPort
            // 
            this.btnAutoSetComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAutoSetComPort.Location = new System.Drawing.Point(356, 71);
            this.btnAutoSetComPort.Name = "btnAutoSetComPort";
            this.btnAutoSetComPort.Size = new System.Drawing.Size(197, 40);
            this.btnAutoSetComPort.TabIndex = 12;
            this.btnAutoSetComPort.Text = "Auto Set Com Port";
            this.btnAutoSetComPort.UseVisualStyleBackColor = false;
            this.btnAutoSetComPort.Visible = false;
            this.btnAutoSetComPort.Click += new System.EventHandler(this.btnAutoSetComPort_Click_1);
            // 
            // gbUnits
            // 
            this.gbUnits.Controls.Add(this.optKPH);
            this.gbUnits.Controls.Add(this.optMPH);
            this.gbUnits.Location = new System.Drawing.Point(524, 140);
            this.gbUnits.Name = "gbUnits";
            this.gbUnits.Size = new System.Drawing.Size(318, 136);
            this.gbUnits.TabIndex = 17;
            this.gbUnits.TabStop = false;
            this.gbUnits.Text = "Select Units of Measure";
            // 
            // optKPH
            // 
            this.optKPH.AutoSize = true;
            this.optKPH.Location = new System.Drawing.Point(25, 85);
            this.optKPH.Name = "optKPH";
            this.optKPH.Size = new System.Drawing.Size(70, 34);
            this.optKPH.TabIndex = 1;
            this.optKPH.Text = "KPH";
            this.optKPH.UseVisualStyleBackColor = true;
            // 
            // optMPH
            // 
            this.optMPH.AutoSize = true;
            this.optMPH.Checked = true;
            this.optMPH.Location = new System.Drawing.Point(25, 45);
            this.optMPH.Name = "optMPH";
            this.optMPH.Size = new System.Drawing.Size(77, 34);
            this.optMPH.TabIndex = 0;
            this.optMPH.TabStop = true;
            this.optMPH.Text = "MPH";
            this.optMPH.UseVisualStyleBackColor = true;
            // 
            // grpSensors
            // 
            this.grpSensors.Controls.Add(this.chkAuxSpeedTrap);
            this.grpSensors.Controls.Add(this.txtMid1Label);
            this.grpSensors.Controls.Add(this.txtMid2Label);
            this.grpSensors.Controls.Add(this.txtAuxLabel);
            this.grpSensors.Controls.Add(this.chkPrestage);
            this.grpSensors.Controls.Add(this.chkStage);
            this.grpSensors.Controls.Add(this.chkGuardBeam);
            this.grpSensors.Controls.Add(this.chkMid1);
            this.grpSensors.Controls.Add(this.chkMid2);
            this.grpSensors.Controls.Add(this.chkAux);
            this.grpSensors.Controls.Add(this.chkSpeed);
            this.grpSensors.Controls.Add(this.chkFinish);
            this.grpSensors.Location = new System.Drawing.Point(22, 117);
            this.grpSensors.Name = "grpSensors";
            this.grpSensors.Size = new System.Drawing.Size(449, 385);
            this.grpSensors.TabIndex = 18;
            this.grpSensors.TabStop = false;
            this.grpSensors.Text = "Sensors";
            // 
            // chkAuxSpeedTrap
            // 
            this.chkAuxSpeedTrap.AutoSize = true;
            this.chkAuxSpeedTrap.Location = new System.Drawing.Point(215, 140);
            this.chkAuxSpeedTrap.Name = "chkAuxSpeedTrap";
            this.chkAuxSpeedTrap.Size = new System.Drawing.Size(223, 34);
            this.chkAuxSpeedTrap.TabIndex = 11;
            this.chkAuxSpeedTrap.Text = "1/2 Track Speed Trap";
            this.toolTipSettings.SetToolTip(this.chkAuxSpeedTrap, "Not supported...Coming soon");
            this.chkAuxSpeedTrap.UseVisualStyleBackColor = true;
            // 
            // txtMid1Label
            // 
            this.txtMid1Label.Location = new System.Drawing.Point(96, 216);
            this.txtMid1Label.Name = "txtMid1Label";
            this.txtMid1Label.Size = new System.Drawing.Size(113, 35);
            this.txtMid1Label.TabIndex = 10;
            this.txtMid1Label.Text = "60";
            this.toolTipSettings.SetToolTip(this.txtMid1Label, "This is the first sensor, which normally is your scale 60 foot sensor.\r\nYou may " +
        "write scale or real measurement here. \r\nIt will appear in the printouts and on " +
        "the result screens.\r\n\r\n");
            // 
            // txtMid2Label
            // 
            this.txtMid2Label.Location = new System.Drawing.Point(96, 177);
            this.txtMid2Label.Name = "txtMid2Label";
            this.txtMid2Label.Size = new System.Drawing.Size(113, 35);
            this.txtMid2Label.TabIndex = 9;
            this.txtMid2Label.Text = "660";
            this.toolTipSettings.SetToolTip(this.txtMid2Label, "Normally your half track sensor.\r\n");
            // 
            // txtAuxLabel
            // 
            this.txtAuxLabel.Location = new System.Drawing.Point(96, 138);
            this.txtAuxLabel.Name = "txtAuxLabel";
            this.txtAuxLabel.Size = new System.Drawing.Size(113, 35);
            this.txtAuxLabel.TabIndex = 8;
            this.txtAuxLabel.Text = "1000";
            // 
            // chkPrestage
            // 
            this.chkPrestage.AutoSize = true;
            this.chkPrestage.Checked = true;
            this.chkPrestage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrestage.Location = new System.Drawing.Point(22, 338);
            this.chkPrestage.Name = "chkPrestage";
            this.chkPrestage.Size = new System.Drawing.Size(112, 34);
            this.chkPrestage.TabIndex = 7;
            this.chkPrestage.Text = "Prestage";
            this.chkPrestage.UseVisualStyleBackColor = true;
            // 
            // chkStage
            // 
            this.chkStage.AutoSize = true;
            this.chkStage.Checked = true;
            this.chkStage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStage.Location = new System.Drawing.Point(22, 298);
            this.chkStage.Name = "chkStage";
            this.chkStage.Size = new System.Drawing.Size(83, 34);
            this.chkStage.TabIndex = 6;
            this.chkStage.Text = "Stage";
            this.chkStage.UseVisualStyleBackColor = true;
            // 
            // chkGuardBeam
            // 
            this.chkGuardBeam.AutoSize = true;
            this.chkGuardBeam.Location = new System.Drawing.Point(22, 258);
            this.chkGuardBeam.Name = "chkGuardBeam";
            this.chkGuardBeam.Size = new System.Drawing.Size(140, 34);
            this.chkGuardBeam.TabIndex = 5;
            this.chkGuardBeam.Text = "GuardBeam";
            this.chkGuardBeam.UseVisualStyleBackColor = true;
            this.chkGuardBeam.Visible = false;
            // 
            // chkMid1
            // 
            this.chkMid1.AutoSize = true;
            this.chkMid1.Checked = true;
            this.chkMid1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMid1.Location = new System.Drawing.Point(22, 218);
            this.chkMid1.Name = "chkMid1";
            this.chkMid1.Size = new System.Drawing.Size(85, 34);
            this.chkMid1.TabIndex = 4;
            this.chkMid1.Text = "Mid1 ";
            this.chkMid1.UseVisualStyleBackColor = true;
            // 
            // chkMid2
            // 
            this.chkMid2.AutoSize = true;
            this.chkMid2.Checked = true;
            this.chkMid2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMid2.Location = new System.Drawing.Point(22, 178);
            this.chkMid2.Name = "chkMid2";
            this.chkMid2.Size = new System.Drawing.Size(79, 34);
            this.chkMid2.TabIndex = 3;
            this.chkMid2.Text = "Mid2";
            this.chkMid2.UseVisualStyleBackColor = true;
            // 
            // chkAux
            // 
            this.chkAux.AutoSize = true;
            this.chkAux.Location = new System.Drawing.Point(22, 138);
            this.chkAux.Name = "chkAux";
            this.chkAux.Size = new System.Drawing.Size(68, 34);
            this.chkAux.TabIndex = 2;
            this.chkAux.Text = "Aux";
            this.chkAux.UseVisualStyleBackColor = true;
            // 
            // chkSpeed
            // 
            this.chkSpeed.AutoSize = true;
            this.chkSpeed.Checked = true;
            this.chkSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpeed.Location = new System.Drawing.Point(22, 98);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(89, 34);
            this.chkSpeed.TabIndex = 1;
            this.chkSpeed.Text = "Speed";
            this.chkSpeed.UseVisualStyleBackColor = true;
            // 
            // chkFinish
            // 
            this.chkFinish.AutoSize = true;
            this.chkFinish.Checked = true;
            this.chkFinish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFinish.Location = new System.Drawing.Point(22, 60);
            this.chkFinish.Name = "chkFinish";
            this.chkFinish.Size = new System.Drawing.Size(85, 34);
            this.chkFinish.TabIndex = 0;
            this.chkFinish.Text = "Finish";
            this.chkFinish.UseVisualStyleBackColor = true;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(576, 78);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(104, 30);
            this.lblComPort.TabIndex = 14;
            this.lblComPort.Text = "Com Port:";
            // 
            // cmbPorts
            // 
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new System.Drawing.Point(681, 73);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new System.Drawing.Size(139, 38);
            this.cmbPorts.TabIndex = 13;
            this.cmbPorts.Text = "COM3";
            this.cmbPorts.SelectedIndexChanged += new System.EventHandler(this.cmbPorts_SelectedIndexChanged);
            // 
            // cmbSystemType
            // 
            this.cmbSystemType.FormattingEnabled = true;
            this.cmbSystemType.Location = new System.Drawing.Point(84, 73);
            this.cmbSystemType.Name = "cmbSystemType";
            this.cmbSystemType.Size = new System.Drawing.Size(259, 38);
            this.cmbSystemType.TabIndex = 15;
            this.cmbSystemType.Text = "DP3000";
            this.cmbSystemType.SelectedIndexChanged += new System.EventHandler(this.cmbSystemType_SelectedIndexChanged);
            this.cmbSystemType.SelectionChangeCommitted += new System.EventHandler(this.cmbSystemType_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 30);
            this.label1.TabIndex = 16;
            this.label1.Text = "Type:";
            // 
            // toolTipSettings
            // 
            this.toolTipSettings.AutomaticDelay = 20;
            this.toolTipSettings.AutoPopDelay = 10000;
            this.toolTipSettings.InitialDelay = 20;
            this.toolTipSettings.IsBalloon = true;
            this.toolTipSettings.ReshowDelay = 4;
            // 
            // tabTree
            // 
            this.tabTree.Controls.Add(this.chkTrueStart);
            this.tabTree.Controls.Add(this.lblFullTree);
            this.tabTree.Controls.Add(this.lblProtree);
            this.tabTree.Controls.Add(this.chkInvertWinLights);
            this.tabTree.Controls.Add(this.chkInvertTreeSignal);
            this.tabTree.Controls.Add(this.chkFlashWinnerOnTree);
            this.tabTree.Controls.Add(this.txtFullTreeOnTimeSeconds);
            this.tabTree.Controls.Add(this.txtProTreeOnTime);
            this.tabTree.Location = new System.Drawing.Point(4, 39);
            this.tabTree.Name = "tabTree";
            this.tabTree.Padding = new System.Windows.Forms.Padding(3);
            this.tabTree.Size = new System.Drawing.Size(889, 549);
            this.tabTree.TabIndex = 1;
            this.tabTree.Text = "Tree";
            this.tabTree.UseVisualStyleBackColor = true;
            // 
            // chkTrueStart
            // 
            this.chkTrueStart.AutoSize = true;
            this.chkTrueStart.Location = new System.Drawing.Point(43, 192);
            this.chkTrueStart.Name = "chkTrueStart";
            this.chkTrueStart.Size = new System.Drawing.Size(494, 34);
            this.chkTrueStart.TabIndex = 7;
            this.chkTrueStart.Text = "True Start.  The racer that red lights the least wins.";
            this.chkTrueStart.UseVisualStyleBackColor = true;
            this.chkTrueStart.CheckedChanged += new System.EventHandler(this.chkTrueStart_CheckedChanged);
            // 
            // lblFullTree
            // 
            this.lblFullTree.AutoSize = true;
            this.lblFullTree.Location = new System.Drawing.Point(148, 127);
            this.lblFullTree.Name = "lblFullTree";
            this.lblFullTree.Size = new System.Drawing.Size(235, 30);
            this.lblFullTree.TabIndex = 6;
            this.lblFullTree.Text = "Full Tree, Yellow on time";
            this.toolTipSettings.SetToolTip(this.lblFullTree, "Normally .5 seconds");
            // 
            // lblProtree
            // 
            this.lblProtree.AutoSize = true;
            this.lblProtree.Location = new System.Drawing.Point(146, 68);
            this.lblProtree.Name = "lblProtree";
            this.lblProtree.Size = new System.Drawing.Size(234, 30);
            this.lblProtree.TabIndex = 5;
            this.lblProtree.Text = "Pro Tree, Yellow on time";
            this.toolTipSettings.SetToolTip(this.lblProtree, "Normally .4 seconds");
            // 
            // chkInvertWinLights
            // 
            this.chkInvertWinLights.AutoSize = true;
            this.chkInvertWinLights.Location = new System.Drawing.Point(45, 329);
            this.chkInvertWinLights.Name = "chkInvertWinLights";
            this.chkInvertWinLights.Size = new System.Drawing.Size(189, 34);
            this.chkInvertWinLights.TabIndex = 4;
            this.chkInvertWinLights.Text = "Invert Win Lights";
            this.chkInvertWinLights.UseVisualStyleBackColor = true;
            // 
            // chkInvertTreeSignal
            // 
            this.chkInvertTreeSignal.AutoSize = true;
            this.chkInvertTreeSignal.Location = new System.Drawing.Point(45, 289);
            this.chkInvertTreeSignal.Name = "chkInvertTreeSignal";
            this.chkInvertTreeSignal.Size = new System.Drawing.Size(191, 34);
            this.chkInvertTreeSignal.TabIndex = 3;
            this.chkInvertTreeSignal.Text = "Invert Tree Signal";
            this.toolTipSettings.SetToolTip(this.chkInvertTreeSignal, "If this is wrong all ligths will be ON instead of OFF.\r\n\r\n");
            this.chkInvertTreeSignal.UseVisualStyleBackColor = true;
            this.chkInvertTreeSignal.CheckedChanged += new System.EventHandler(this.chkInvertTreeSignal_CheckedChanged);
            // 
            // chkFlashWinnerOnTree
            // 
            this.chkFlashWinnerOnTree.AutoSize = true;
            this.chkFlashWinnerOnTree.Checked = true;
            this.chkFlashWinnerOnTree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFlashWinnerOnTree.Location = new System.Drawing.Point(45, 249);
            this.chkFlashWinnerOnTree.Name = "chkFlashWinnerOnTree";
            this.chkFlashWinnerOnTree.Size = new System.Drawing.Size(226, 34);
            this.chkFlashWinnerOnTree.TabIndex = 2;
            this.chkFlashWinnerOnTree.Text = "Flash Winner on Tree";
            this.chkFlashWinnerOnTree.UseVisualStyleBackColor = true;
            // 
            // txtFullTreeOnTimeSeconds
            // 
            this.txtFullTreeOnTimeSeconds.Location = new System.Drawing.Point(45, 122);
            this.txtFullTreeOnTimeSeconds.Name = "txtFullTreeOnTimeSeconds";
            this.txtFullTreeOnTimeSeconds.Size = new System.Drawing.Size(60, 35);
            this.txtFullTreeOnTimeSeconds.TabIndex = 1;
            this.txtFullTreeOnTimeSeconds.Text = ".5";
            // 
            // txtProTreeOnTime
            // 
            this.txtProTreeOnTime.Location = new System.Drawing.Point(45, 65);
            this.txtProTreeOnTime.Name = "txtProTreeOnTime";
            this.txtProTreeOnTime.Size = new System.Drawing.Size(60, 35);
            this.txtProTreeOnTime.TabIndex = 0;
            this.txtProTreeOnTime.Text = ".4";
            this.toolTipSettings.SetToolTip(this.txtProTreeOnTime, "Normally .4 seconds");
            // 
            // tabStaging
            // 
            this.tabStaging.Controls.Add(this.grpStaging);
            this.tabStaging.Location = new System.Drawing.Point(4, 39);
            this.tabStaging.Name = "tabStaging";
            this.tabStaging.Padding = new System.Windows.Forms.Padding(3);
            this.tabStaging.Size = new System.Drawing.Size(889, 549);
            this.tabStaging.TabIndex = 2;
            this.tabStaging.Text = "Staging";
            this.tabStaging.UseVisualStyleBackColor = true;
            // 
            // grpStaging
            // 
            this.grpStaging.Controls.Add(this.optPlaceCarBeforeStage);
            this.grpStaging.Controls.Add(this.optPlaceCarInStageBeam);
            this.grpStaging.Location = new System.Drawing.Point(58, 75);
            this.grpStaging.Name = "grpStaging";
            this.grpStaging.Size = new System.Drawing.Size(388, 169);
            this.grpStaging.TabIndex = 0;
            this.grpStaging.TabStop = false;
            this.grpStaging.Text = "Staging";
            // 
            // optPlaceCarBeforeStage
            // 
            this.optPlaceCarBeforeStage.AutoSize = true;
            this.optPlaceCarBeforeStage.Location = new System.Drawing.Point(38, 94);
            this.optPlaceCarBeforeStage.Name = "optPlaceCarBeforeStage";
            this.optPlaceCarBeforeStage.Size = new System.Drawing.Size(298, 34);
            this.optPlaceCarBeforeStage.TabIndex = 3;
            this.optPlaceCarBeforeStage.Text = "Place Car Before Stage Beam";
            this.optPlaceCarBeforeStage.UseVisualStyleBackColor = true;
            // 
            // optPlaceCarInStageBeam
            // 
            this.optPlaceCarInStageBeam.AutoSize = true;
            this.optPlaceCarInStageBeam.Checked = true;
            this.optPlaceCarInStageBeam.Location = new System.Drawing.Point(38, 45);
            this.optPlaceCarInStageBeam.Name = "optPlaceCarInStageBeam";
            this.optPlaceCarInStageBeam.Size = new System.Drawing.Size(256, 34);
            this.optPlaceCarInStageBeam.TabIndex = 2;
            this.optPlaceCarInStageBeam.TabStop = true;
            this.optPlaceCarInStageBeam.Text = "Place Car In Stage Beam";
            this.optPlaceCarInStageBeam.UseVisualStyleBackColor = true;
            this.optPlaceCarInStageBeam.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // tabRandom
            // 
            this.tabRandom.Controls.Add(this.groupBox2);
            this.tabRandom.Controls.Add(this.lblAutostartDelay);
            this.tabRandom.Controls.Add(this.cmbAutoStartDelay);
            this.tabRandom.Location = new System.Drawing.Point(4, 39);
            this.tabRandom.Name = "tabRandom";
            this.tabRandom.Padding = new System.Windows.Forms.Padding(3);
            this.tabRandom.Size = new System.Drawing.Size(889, 549);
            this.tabRandom.TabIndex = 3;
            this.tabRandom.Text = "Random Tree Start Delay";
            this.tabRandom.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkEnableRandomTreeStartDelay);
            this.groupBox2.Controls.Add(this.lblSeconds);
            this.groupBox2.Controls.Add(this.lblBetween);
            this.groupBox2.Controls.Add(this.cmbStartDelayMax);
            this.groupBox2.Controls.Add(this.cmbStartDelayMin);
            this.groupBox2.Location = new System.Drawing.Point(88, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(467, 183);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Start Delay";
            // 
            // chkEnableRandomTreeStartDelay
            // 
            this.chkEnableRandomTreeStartDelay.AutoSize = true;
            this.chkEnableRandomTreeStartDelay.Location = new System.Drawing.Point(23, 47);
            this.chkEnableRandomTreeStartDelay.Name = "chkEnableRandomTreeStartDelay";
            this.chkEnableRandomTreeStartDelay.Size = new System.Drawing.Size(316, 34);
            this.chkEnableRandomTreeStartDelay.TabIndex = 7;
            this.chkEnableRandomTreeStartDelay.Text = "Enable random tree start delay";
            this.chkEnableRandomTreeStartDelay.UseVisualStyleBackColor = true;
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(347, 101);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(90, 30);
            this.lblSeconds.TabIndex = 4;
            this.lblSeconds.Text = "Seconds";
            // 
            // lblBetween
            // 
            this.lblBetween.AutoSize = true;
            this.lblBetween.Location = new System.Drawing.Point(18, 101);
            this.lblBetween.Name = "lblBetween";
            this.lblBetween.Size = new System.Drawing.Size(92, 30);
            this.lblBetween.TabIndex = 3;
            this.lblBetween.Text = "Between";
            // 
            // cmbStartDelayMax
            // 
            this.cmbStartDelayMax.FormattingEnabled = true;
            this.cmbStartDelayMax.Location = new System.Drawing.Point(244, 98);
            this.cmbStartDelayMax.Name = "cmbStartDelayMax";
            this.cmbStartDelayMax.Size = new System.Drawing.Size(63, 38);
            this.cmbStartDelayMax.TabIndex = 2;
            this.cmbStartDelayMax.Text = "2";
            // 
            // cmbStartDelayMin
            // 
            this.cmbStartDelayMin.FormattingEnabled = true;
            this.cmbStartDelayMin.Location = new System.Drawing.Point(140, 98);
            this.cmbStartDelayMin.Name = "cmbStartDelayMin";
            this.cmbStartDelayMin.Size = new System.Drawing.Size(63, 38);
            this.cmbStartDelayMin.TabIndex = 1;
            this.cmbStartDelayMin.Text = "1";
            // 
            // lblAutostartDelay
            // 
            this.lblAutostartDelay.AutoSize = true;
            this.lblAutostartDelay.Location = new System.Drawing.Point(223, 305);
            this.lblAutostartDelay.Name = "lblAutostartDelay";
            this.lblAutostartDelay.Size = new System.Drawing.Size(164, 30);
            this.lblAutostartDelay.TabIndex = 6;
            this.lblAutostartDelay.Text = "Auto Start Delay\r\n";
            // 
            // cmbAutoStartDelay
            // 
            this.cmbAutoStartDelay.FormattingEnabled = true;
            this.cmbAutoStartDelay.Location = new System.Drawing.Point(117, 302);
            this.cmbAutoStartDelay.Name = "cmbAutoStartDelay";
            this.cmbAutoStartDelay.Size = new System.Drawing.Size(80, 38);
            this.cmbAutoStartDelay.TabIndex = 5;
            this.cmbAutoStartDelay.Text = "5";
            this.cmbAutoStartDelay.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // tabLEDdisplay
            // 
            this.tabLEDdisplay.Controls.Add(this.grpLEDdisplay);
            this.tabLEDdisplay.Location = new System.Drawing.Point(4, 39);
            this.tabLEDdisplay.Name = "tabLEDdisplay";
            this.tabLEDdisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabLEDdisplay.Size = new System.Drawing.Size(889, 549);
            this.tabLEDdisplay.TabIndex = 4;
            this.tabLEDdisplay.Text = "LED Display";
            this.tabLEDdisplay.UseVisualStyleBackColor = true;
            // 
            // grpLEDdisplay
            // 
            this.grpLEDdisplay.Controls.Add(this.cmbLEDbrightness);
            this.grpLEDdisplay.Controls.Add(this.cmbLEDcomPort);
            this.grpLEDdisplay.Controls.Add(this.label4);
            this.grpLEDdisplay.Controls.Add(this.label3);
            this.grpLEDdisplay.Controls.Add(this.label2);
            this.grpLEDdisplay.Controls.Add(this.cmbLEDdisplay);
            this.grpLEDdisplay.Location = new System.Drawing.Point(81, 72);
            this.grpLEDdisplay.Name = "grpLEDdisplay";
            this.grpLEDdisplay.Size = new System.Drawing.Size(566, 274);
            this.grpLEDdisplay.TabIndex = 0;
            this.grpLEDdisplay.TabStop = false;
            this.grpLEDdisplay.Text = "LED Display";
            this.grpLEDdisplay.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // cmbLEDbrightness
            // 
            this.cmbLEDbrightness.FormattingEnabled = true;
            this.cmbLEDbrightness.Location = new System.Drawing.Point(207, 167);
            this.cmbLEDbrightness.Name = "cmbLEDbrightness";
            this.cmbLEDbrightness.Size = new System.Drawing.Size(129, 38);
            this.cmbLEDbrightness.TabIndex = 5;
            this.cmbLEDbrightness.Text = "80";
            // 
            // cmbLEDcomPort
            // 
            this.cmbLEDcomPort.FormattingEnabled = true;
            this.cmbLEDcomPort.Location = new System.Drawing.Point(207, 116);
            this.cmbLEDcomPort.Name = "cmbLEDcomPort";
            this.cmbLEDcomPort.Size = new System.Drawing.Size(129, 38);
            this.cmbLEDcomPort.TabIndex = 4;
            this.cmbLEDcomPort.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 30);
            this.label4.TabIndex = 3;
            this.label4.Text = "Brightness:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(64, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "COM Port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "LED Display:";
            // 
            // cmbLEDdisplay
            // 
            this.cmbLEDdisplay.FormattingEnabled = true;
            this.cmbLEDdisplay.Location = new System.Drawing.Point(207, 60);
            this.cmbLEDdisplay.Name = "cmbLEDdisplay";
            this.cmbLEDdisplay.Size = new System.Drawing.Size(284, 38);
            this.cmbLEDdisplay.TabIndex = 0;
            this.cmbLEDdisplay.Text = "None";
            // 
            // tabPrint
            // 
            this.tabPrint.Controls.Add(this.grpPrinting);
            this.tabPrint.Location = new System.Drawing.Point(4, 39);
            this.tabPrint.Name = "tabPrint";
            this.tabPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrint.Size = new System.Drawing.Size(889, 549);
            this.tabPrint.TabIndex = 5;
            this.tabPrint.Text = "Display/Print";
            this.tabPrint.UseVisualStyleBackColor = true;
            this.tabPrint.Click += new System.EventHandler(this.tabPage5_Click);
            // 
            // grpPrinting
            // 
            this.grpPrinting.Controls.Add(this.label10);
            this.grpPrinting.Controls.Add(this.cmbDecimalPlaces);
            this.grpPrinting.Controls.Add(this.lblSpreadSheetPrinter);
            this.grpPrinting.Controls.Add(this.label8);
            this.grpPrinting.Controls.Add(this.label7);
            this.grpPrinting.Controls.Add(this.label6);
            this.grpPrinting.Controls.Add(this.label5);
            this.grpPrinting.Controls.Add(this.cmbRegularPrinter);
            this.grpPrinting.Controls.Add(this.cmbTimeSlipPrinter);
            this.grpPrinting.Controls.Add(this.cmbNumberOfLineFeeds);
            this.grpPrinting.Controls.Add(this.cmbNumberOfCopies);
            this.grpPrinting.Controls.Add(this.cmbFontSize);
            this.grpPrinting.Location = new System.Drawing.Point(72, 40);
            this.grpPrinting.Name = "grpPrinting";
            this.grpPrinting.Size = new System.Drawing.Size(710, 506);
            this.grpPrinting.TabIndex = 0;
            this.grpPrinting.TabStop = false;
            this.grpPrinting.Text = "Printing";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(193, 399);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(259, 30);
            this.label10.TabIndex = 11;
            this.label10.Text = "Number of Decimal places";
            // 
            // cmbDecimalPlaces
            // 
            this.cmbDecimalPlaces.FormattingEnabled = true;
            this.cmbDecimalPlaces.Location = new System.Drawing.Point(55, 396);
            this.cmbDecimalPlaces.Name = "cmbDecimalPlaces";
            this.cmbDecimalPlaces.Size = new System.Drawing.Size(103, 38);
            this.cmbDecimalPlaces.TabIndex = 10;
            this.cmbDecimalPlaces.Text = "4";
            // 
            // lblSpreadSheetPrinter
            // 
            this.lblSpreadSheetPrinter.AutoSize = true;
            this.lblSpreadSheetPrinter.Location = new System.Drawing.Point(410, 305);
            this.lblSpreadSheetPrinter.Name = "lblSpreadSheetPrinter";
            this.lblSpreadSheetPrinter.Size = new System.Drawing.Size(150, 30);
            this.lblSpreadSheetPrinter.TabIndex = 9;
            this.lblSpreadSheetPrinter.Text = "Regular Printer";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(430, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 30);
            this.label8.TabIndex = 8;
            this.label8.Text = "Time Slip Printer";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(161, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(217, 30);
            this.label7.TabIndex = 7;
            this.label7.Text = "Number of Line Feeds";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(161, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(186, 30);
            this.label6.TabIndex = 6;
            this.label6.Text = "Number Of Copies";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(161, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 30);
            this.label5.TabIndex = 5;
            this.label5.Text = "Font Size";
            // 
            // cmbRegularPrinter
            // 
            this.cmbRegularPrinter.FormattingEnabled = true;
            this.cmbRegularPrinter.Location = new System.Drawing.Point(51, 302);
            this.cmbRegularPrinter.Name = "cmbRegularPrinter";
            this.cmbRegularPrinter.Size = new System.Drawing.Size(314, 38);
            this.cmbRegularPrinter.TabIndex = 4;
            this.cmbRegularPrinter.Text = "Select Printer";
            // 
            // cmbTimeSlipPrinter
            // 
            this.cmbTimeSlipPrinter.FormattingEnabled = true;
            this.cmbTimeSlipPrinter.Location = new System.Drawing.Point(64, 52);
            this.cmbTimeSlipPrinter.Name = "cmbTimeSlipPrinter";
            this.cmbTimeSlipPrinter.Size = new System.Drawing.Size(314, 38);
            this.cmbTimeSlipPrinter.TabIndex = 3;
            this.cmbTimeSlipPrinter.Text = "Select Time Slip Printer";
            // 
            // cmbNumberOfLineFeeds
            // 
            this.cmbNumberOfLineFeeds.FormattingEnabled = true;
            this.cmbNumberOfLineFeeds.Location = new System.Drawing.Point(59, 169);
            this.cmbNumberOfLineFeeds.Name = "cmbNumberOfLineFeeds";
            this.cmbNumberOfLineFeeds.Size = new System.Drawing.Size(63, 38);
            this.cmbNumberOfLineFeeds.TabIndex = 2;
            this.cmbNumberOfLineFeeds.Text = "8";
            // 
            // cmbNumberOfCopies
            // 
            this.cmbNumberOfCopies.FormattingEnabled = true;
            this.cmbNumberOfCopies.Location = new System.Drawing.Point(59, 110);
            this.cmbNumberOfCopies.Name = "cmbNumberOfCopies";
            this.cmbNumberOfCopies.Size = new System.Drawing.Size(63, 38);
            this.cmbNumberOfCopies.TabIndex = 1;
            this.cmbNumberOfCopies.Text = "1";
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Location = new System.Drawing.Point(59, 223);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(63, 38);
            this.cmbFontSize.TabIndex = 0;
            this.cmbFontSize.Text = "10";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(739, 625);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(166, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(553, 411);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(131, 30);
            this.lblFilter.TabIndex = 23;
            this.lblFilter.Text = "Sensor Filter:";
            this.lblFilter.Click += new System.EventHandler(this.lblFilter_Click_1);
            // 
            // cmbSensorFilter
            // 
            this.cmbSensorFilter.FormattingEnabled = true;
            this.cmbSensorFilter.Location = new System.Drawing.Point(697, 408);
            this.cmbSensorFilter.Name = "cmbSensorFilter";
            this.cmbSensorFilter.Size = new System.Drawing.Size(154, 38);
            this.cmbSensorFilter.TabIndex = 22;
            this.cmbSensorFilter.Text = "5";
            // 
            // txtTrackName
            // 
            this.txtTrackName.Location = new System.Drawing.Point(67, 23);
            this.txtTrackName.Name = "txtTrackName";
            this.txtTrackName.Size = new System.Drawing.Size(486, 35);
            this.txtTrackName.TabIndex = 21;
            this.txtTrackName.Text = "Enter Track Name Here";
            // 
            // chkOneLane
            // 
            this.chkOneLane.AutoSize = true;
            this.chkOneLane.Enabled = false;
            this.chkOneLane.Location = new System.Drawing.Point(553, 345);
            this.chkOneLane.Name = "chkOneLane";
            this.chkOneLane.Size = new System.Drawing.Size(192, 34);
            this.chkOneLane.TabIndex = 20;
            this.chkOneLane.Text = "One Lane System";
            this.chkOneLane.UseVisualStyleBackColor = true;
            this.chkOneLane.Visible = false;
            // 
            // chkInvertSensorSignal
            // 
            this.chkInvertSensorSignal.AutoSize = true;
            this.chkInvertSensorSignal.Location = new System.Drawing.Point(553, 304);
            this.chkInvertSensorSignal.Name = "chkInvertSensorSignal";
            this.chkInvertSensorSignal.Size = new System.Drawing.Size(215, 34);
            this.chkInvertSensorSignal.TabIndex = 19;
            this.chkInvertSensorSignal.Text = "Invert Sensor Signal";
            this.chkInvertSensorSignal.UseVisualStyleBackColor = true;
            // 
            // cmbTimeOut
            // 
            this.cmbTimeOut.FormattingEnabled = true;
            this.cmbTimeOut.Location = new System.Drawing.Point(697, 478);
            this.cmbTimeOut.Name = "cmbTimeOut";
            this.cmbTimeOut.Size = new System.Drawing.Size(154, 38);
            this.cmbTimeOut.TabIndex = 25;
            this.cmbTimeOut.Text = "3";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(580, 486);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(104, 30);
            this.lblTimeout.TabIndex = 24;
            this.lblTimeout.Text = "Time Out:";
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.Checked = true;
            this.chkDemo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDemo.Location = new System.Drawing.Point(581, 23);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Size = new System.Drawing.Size(148, 34);
            this.chkDemo.TabIndex = 26;
            this.chkDemo.Text = "Demo Mode";
            this.chkDemo.UseVisualStyleBackColor = true;
            this.chkDemo.CheckedChanged += new System.EventHandler(this.chkDemo_CheckedChanged);
            // 
            // lblSpeedTrap
            // 
            this.lblSpeedTrap.AutoSize = true;
            this.lblSpeedTrap.Location = new System.Drawing.Point(17, 505);
            this.lblSpeedTrap.Name = "lblSpeedTrap";
            this.lblSpeedTrap.Size = new System.Drawing.Size(203, 30);
            this.lblSpeedTrap.TabIndex = 27;
            this.lblSpeedTrap.Text = "Speed Trap in inches";
            // 
            // txtSpeedTrap
            // 
            this.txtSpeedTrap.Location = new System.Drawing.Point(253, 502);
            this.txtSpeedTrap.Name = "txtSpeedTrap";
            this.txtSpeedTrap.Size = new System.Drawing.Size(90, 35);
            this.txtSpeedTrap.TabIndex = 28;
            this.txtSpeedTrap.Text = "30";
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(928, 678);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabRandomTreeStartDelay);
            this.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSettings_FormClosed);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.tabRandomTreeStartDelay.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.gbUnits.ResumeLayout(false);
            this.gbUnits.PerformLayout();
            this.grpSensors.ResumeLayout(false);
            this.grpSensors.PerformLayout();
            this.tabTree.ResumeLayout(false);
            this.tabTree.PerformLayout();
            this.tabStaging.ResumeLayout(false);
            this.grpStaging.ResumeLayout(false);
            this.grpStaging.PerformLayout();
            this.tabRandom.ResumeLayout(false);
            this.tabRandom.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabLEDdisplay.ResumeLayout(false);
            this.grpLEDdisplay.ResumeLayout(false);
            this.grpLEDdisplay.PerformLayout();
            this.tabPrint.ResumeLayout(false);
            this.grpPrinting.ResumeLayout(false);
            this.grpPrinting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Despite its name, this TabControl holds all six pages, not only the random delay page.
        /// </summary>
        private System.Windows.Forms.TabControl tabRandomTreeStartDelay;
        private System.Windows.Forms.TabPage tabMain;
        /// <summary>
        /// Made visible together with cmbSensorFilter only when the system type is DP900_Wireless.
        /// </summary>
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.GroupBox grpSensors;
        private System.Windows.Forms.Label lblComPort;
        /// <summary>
        /// Hidden by default. Its click is wired to btnAutoSetComPort_Click_1.
        /// </summary>
        private System.Windows.Forms.Button btnAutoSetComPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbUnits;
        private System.Windows.Forms.TabPage tabTree;
        /// <summary>
        /// Shows balloon tips after 20 ms and keeps them up for 10 seconds.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipSettings;
        private System.Windows.Forms.TabPage tabStaging;
        private System.Windows.Forms.Button btnOK;

        public System.Windows.Forms.TextBox txtTrackName;
        /// <summary>
        /// Starts as "COM3" and is refilled from SerialPort.GetPortNames. Changing the selection
        /// requires a restart.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbPorts;
        public System.Windows.Forms.CheckBox chkInvertSensorSignal;
        public System.Windows.Forms.TextBox txtMid1Label;
        public System.Windows.Forms.TextBox txtMid2Label;
        public System.Windows.Forms.TextBox txtAuxLabel;
        public System.Windows.Forms.CheckBox chkPrestage;
        public System.Windows.Forms.CheckBox chkStage;
        public System.Windows.Forms.CheckBox chkGuardBeam;
        public System.Windows.Forms.CheckBox chkMid1;
        public System.Windows.Forms.CheckBox chkMid2;
        public System.Windows.Forms.CheckBox chkAux;
        public System.Windows.Forms.CheckBox chkSpeed;
        public System.Windows.Forms.CheckBox chkFinish;
        public System.Windows.Forms.ComboBox cmbSystemType;
        public System.Windows.Forms.RadioButton optKPH;
        /// <summary>
        /// Checked by default. closeForm maps its state to the MPH setting.
        /// </summary>
        public System.Windows.Forms.RadioButton optMPH;
        public System.Windows.Forms.ComboBox cmbSensorFilter;
        public System.Windows.Forms.Label lblFullTree;
        public System.Windows.Forms.Label lblProtree;
        public System.Windows.Forms.CheckBox chkInvertWinLights;
        public System.Windows.Forms.CheckBox chkInvertTreeSignal;
        public System.Windows.Forms.CheckBox chkFlashWinnerOnTree;
        /// <summary>
        /// Defaults to ".5". setValidValues puts ".5" back when the value parses to zero.
        /// </summary>
        public System.Windows.Forms.TextBox txtFullTreeOnTimeSeconds;
        public System.Windows.Forms.TextBox txtProTreeOnTime;
        public System.Windows.Forms.GroupBox grpStaging;
        public System.Windows.Forms.RadioButton optPlaceCarInStageBeam;
        public System.Windows.Forms.RadioButton optPlaceCarBeforeStage;
        public System.Windows.Forms.CheckBox chkOneLane;
        /// <summary>
        /// Starts at "3" and offers 2 to 29. setValidValues replaces values below 2 with "5".
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTimeOut;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.TabPage tabRandom;
        private System.Windows.Forms.Label lblAutostartDelay;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblBetween;
        private System.Windows.Forms.TabPage tabLEDdisplay;
        private System.Windows.Forms.GroupBox grpLEDdisplay;
        private System.Windows.Forms.TabPage tabPrint;
        private System.Windows.Forms.GroupBox grpPrinting;
        private System.Windows.Forms.Label lblSpreadSheetPrinter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Checked by default. Toggling it flags a restart.
        /// </summary>
        public System.Windows.Forms.CheckBox chkDemo;

        public System.Windows.Forms.ComboBox cmbAutoStartDelay;
        public System.Windows.Forms.ComboBox cmbStartDelayMax;
        /// <summary>
        /// Offers 0 to 10 seconds, as does cmbStartDelayMax.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbStartDelayMin;
        public System.Windows.Forms.ComboBox cmbRegularPrinter;
        public System.Windows.Forms.ComboBox cmbTimeSlipPrinter;
        public System.Windows.Forms.ComboBox cmbNumberOfLineFeeds;
        public System.Windows.Forms.ComboBox cmbNumberOfCopies;
        public System.Windows.Forms.ComboBox cmbFontSize;
        /// <summary>
        /// Offers only 3 or 4. setValidValues forces any other text to "4".
        /// </summary>
        public System.Windows.Forms.ComboBox cmbDecimalPlaces;
        public System.Windows.Forms.ComboBox cmbLEDcomPort;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbLEDdisplay;
        public System.Windows.Forms.ComboBox cmbLEDbrightness;
        private System.Windows.Forms.Label lblSpeedTrap;
        /// <summary>
        /// Defaults to "30". closeForm parses it into SpeedTrapInInches, and setValidValues
        /// replaces values under 6 with "12".
        /// </summary>
        public System.Windows.Forms.TextBox txtSpeedTrap;
        /// <summary>
        /// Read in closeForm and copied to the TrueStart setting.
        /// </summary>
        public System.Windows.Forms.CheckBox chkTrueStart;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.CheckBox chkEnableRandomTreeStartDelay;
        public System.Windows.Forms.CheckBox chkAuxSpeedTrap;
    }
}
