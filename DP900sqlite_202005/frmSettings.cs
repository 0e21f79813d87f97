/*
 * Hosts the settings dialog, which fills its pick lists on load, applies stored settings, and
 * saves and publishes them when it closes. Load fills each tab's lists from fixed ranges,
 * installed printers and serial port names, and only then calls SettingsManager.LoadAllSettings.
 * Changing the system type, the port or demo mode sets isRestartRequired, which closeForm checks
 * after saving. If it is set, the application restarts. Otherwise closeForm raises
 * SettingsChangedEvent, pushes true start, speed trap and units onward, and hides the form instead
 * of closing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static DP900sqlite_202005.h;

namespace DP900sqlite_202005
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// The member names become the texts shown in cmbSystemType, so renaming one changes what
        /// the combo shows and what the DP900_Wireless test in cmbSystemType_SelectedIndexChanged
        /// matches.
        /// </summary>
        public enum eSystemType {
            DP2000,
            DP3000,
            DP500_Wired,
            DP500_Semiwireless,
            DP900_Wireless,
            DPspeed_finish_Wireless
        }
        /// <summary>
        /// Bound to cmbLEDdisplay through Enum.GetValues, so each member name is an entry in that
        /// list.
        /// </summary>
        public enum eLEDdisplay
        {
            None,
            LED4x,
            M2014,
            Sign5xl,
            TRv10,
            TRv11BigDecimal
        }

        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // Keeps the dialog in front of the main window while it is shown.
            TopMost = true;
            RefreshComPorts();
            demoChanged = chkDemo.Checked;
            loadTrackTab();
            loadPrinterTab();
            loadRandomTreeStartDelayTab();
            loadLEDdisplayTab();
            
            SettingsManager.LoadAllSettings(Application.ProductName, this, false);
            // Filling the lists raises change handlers; assigning cmbSystemType.DataSource fires
            // SelectedIndexChanged, which sets isRestartRequired. Clearing the flag here means
            // only changes the user makes after load can trigger a restart.
            isJustLoaded = false;
            isRestartRequired = false;
        }

        /// <summary>
        /// Replaces out-of-range entries with defaults. For example, a speed trap of "4" becomes
        /// "12", a time out of "1" becomes "5", a decimal places value of "2" becomes "4", and a
        /// full tree time that parses to 0 becomes ".5".
        /// </summary>
        void setValidValues()
        {
            if(cmbDecimalPlaces.Text != "3" && cmbDecimalPlaces.Text != "4" )
            {
                cmbDecimalPlaces.Text = "4";
            }
            if(StrToDecimal(cmbTimeOut.Text,3) < 2)
            {
                cmbTimeOut.Text = "5";
            }
            if (StrToDecimal(txtSpeedTrap.Text, 3) < 6)
            {
                txtSpeedTrap.Text = "12";
            }
            if (StrToDecimal(txtProTreeOnTime.Text, 3) < 0)
            {
                txtProTreeOnTime.Text = "0";
            }
            if (StrToDecimal(txtFullTreeOnTimeSeconds.Text, 3) == 0)
            {
                txtFullTreeOnTimeSeconds.Text = ".5";
            }

        }
        
        void loadTrackTab()
        {
            cmbSystemType.DataSource = Enum.GetValues(typeof(frmSettings.eSystemType));
            // Time out choices run from 2 to 29.
            for(int i = 2; i < 30; i++)
            {
                cmbTimeOut.Items.Add(i);
            }
            // Sensor filter choices are 1 to 4, then 5, 10 and so on up to 215, which gives 47
            // items.
            for (int i = 1; i < 5; i++)
            {
                cmbSensorFilter.Items.Add(i);
            }
            for(int i = 5; i < 220; i += 5)
            {
                cmbSensorFilter.Items.Add(i);
            }
        }

        void loadTreeTab()
        {
            if (!Regex.IsMatch(txtFullTreeOnTimeSeconds.Text, @"^\d+$"))
            {
                txtFullTreeOnTimeSeconds.Text = ".500";
            }

        }

        void loadPrinterTab()
        {
            // A new PrintDocument starts with the system default printer, so its name is used to
            // preselect that printer in both lists.
            PrintDocument prtDoc = new PrintDocument();
            String strDefaultPrinter = prtDoc.PrinterSettings.PrinterName;
            foreach (string strPrinter in PrinterSettings.InstalledPrinters)
            {
                cmbTimeSlipPrinter.Items.Add(strPrinter);
                // If no installed printer matches the default, the combo keeps its designer text.
                if (strPrinter == strDefaultPrinter) { cmbTimeSlipPrinter.SelectedIndex = cmbTimeSlipPrinter.Items.IndexOf(strPrinter); }
            }
            foreach (string strPrinter in PrinterSettings.InstalledPrinters)
            {
                cmbRegularPrinter.Items.Add(strPrinter);
                if (strPrinter == strDefaultPrinter) { cmbRegularPrinter.SelectedIndex = cmbRegularPrinter.Items.IndexOf(strPrinter); }
            }

            for (int i = 1; i <= 4; i++)
                cmbNumberOfCopies.Items.Add(i);

            for (int i = 1; i < 10; i++)
                cmbNumberOfLineFeeds.Items.Add(i);

            for (int i = 3; i <= 4; i++)
                cmbDecimalPlaces.Items.Add(i);

            // Font sizes are 8, 10, 12 and so on up to 20.
            for (int i = 8; i <= 20; i += 2)
                cmbFontSize.Items.Add(i);



        }

        void loadRandomTreeStartDelayTab()
        {
            for (int i = 0; i <= 10; i++)
                cmbStartDelayMin.Items.Add(i);
            for (int i = 0; i <= 10; i++)
                cmbStartDelayMax.Items.Add(i);
            for (int i = 0; i <= 20; i++)
                cmbAutoStartDelay.Items.Add(i);
            // An empty minimum delay falls back to 1 second.
            if(cmbStartDelayMin.Text == "")
            {
                cmbStartDelayMin.Text = "1";
            }
        }

        void loadLEDdisplayTab()
        {
            cmbLEDdisplay.DataSource = Enum.GetValues(typeof(eLEDdisplay));
            String[] strComPorts = SerialPort.GetPortNames();
            cmbLEDcomPort.Items.Clear();
            cmbLEDcomPort.Items.AddRange(strComPorts);
            // Brightness runs from 5 to 100 in steps of 5, which gives 20 choices.
            for (int i = 5; i <= 100; i += 5)
            {
                cmbLEDbrightness.Items.Add(i);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            closeForm();
        }

        private void btnAutoSetComPort_Click(object sender, EventArgs e)
        {

        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lblFilter_Click(object sender, EventArgs e)
        {

        }

        private void btnAutoSetComPort_Click_1(object sender, EventArgs e)
        {
            g.Hardware.AutoSetComPort();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void RefreshComPorts()
        {
           // Items are cleared before the port names are added, so repeated calls do not duplicate
           // entries.
           String[] strComPorts = SerialPort.GetPortNames();
            cmbPorts.Items.Clear();
            cmbPorts.Items.AddRange(strComPorts);
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage5_Click(object sender, EventArgs e)
        {

        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lblFilter_Click_1(object sender, EventArgs e)
        {

        }

        private void chkInvertTreeSignal_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set by the demo, system type and port handlers, and read by closeForm to decide between
        /// restarting and just hiding the form.
        /// </summary>
        bool isRestartRequired = false;
        /// <summary>
        /// Set just before Application.Restart. Restarting closes the forms, which raises
        /// FormClosing and re-enters closeForm, and this flag makes that second call return at
        /// once.
        /// </summary>
        bool isClosingPending = false;
        bool demoChanged = false;

        private void chkDemo_CheckedChanged(object sender, EventArgs e)
        {
            isRestartRequired = true;
        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeForm();
            // Cancelling the close and hiding the form keeps this instance and its controls alive,
            // so they can be read and shown again.
            e.Cancel = true;
        }

        
        void closeForm()
        {
            if (isClosingPending) return;
            // Settings are saved before the restart check, so a restart still keeps the changes.
            SettingsManager.SaveAllSettings(Application.ProductName, this);

            if (isRestartRequired == true)
            {
                isClosingPending = true;
                System.Windows.Forms.MessageBox.Show("program needs to restart..... Will restart now");
                Application.Restart();
                // Ends the current process right after the new instance is started.
                System.Environment.Exit(0);
            }

            // Subscribers are notified before the true start, speed trap and unit values below are
            // assigned.
            SettingsChangedEvent?.Invoke();
            g.Controller.TrueStart = g.FrmSettings.chkTrueStart.Checked;
            g.Hardware.SendAllConfigSettingsToHardware();
            g.Controller.SpeedTrapInInches = h.StrToDecimal(g.FrmSettings.txtSpeedTrap.Text, 3);
            
            // MPH is true only when optMPH is checked; choosing KPH clears it.
            if (g.FrmSettings.optMPH.Checked == true)
            {
                g.Controller.MPH = true;
            }
            else
            {
                g.Controller.MPH = false;
            }

            this.Hide();
        }


        private void chkTrueStart_CheckedChanged(object sender, EventArgs e)
        {

        }

        public event Action SettingsChangedEvent;

        bool isJustLoaded = true;
        
        private void frmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void cmbSystemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            isRestartRequired = true;
            // Compares the combo text with the enum name, so only DP900_Wireless shows the sensor
            // filter. Choosing DP3000, for example, hides it.
            if (cmbSystemType.Text == eSystemType.DP900_Wireless.ToString())
            {
                lblFilter.Visible = true;
                cmbSensorFilter.Visible = true;
            }
            else
            {
                lblFilter.Visible = false;
                cmbSensorFilter.Visible = false;
            }
        }

        private void cmbPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            isRestartRequired = true;
        }

        private void cmbSystemType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
        }
    }
}
