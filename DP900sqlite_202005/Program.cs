using DP900Library;
using DP900sqlite_202005.Forms;
using System;
using System.Windows.Forms;

namespace DP900sqlite_202005
{
    static class Program
    {
        /// <summary>
        /// Makes the shared objects with their saved settings, the database's tables and the driver
        /// of the system type chosen in Settings, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            g.Controller = new RaceContoller();
            g.mySensorModel = new SensorModel();
            g.FrmSettings = new frmSettings();
            SettingsManager.LoadAllSettings(Application.ProductName, g.FrmSettings, false);
            g.FrmBracketSettings = new frmBracketSettings();
            SettingsManager.LoadAllSettings(Application.ProductName, g.FrmBracketSettings, false);
            DataAccess.CreateTables();

            switch (g.FrmSettings.cmbSystemType.Text)
            {
                case nameof(frmSettings.eSystemType.DP900_Wireless):
                case nameof(frmSettings.eSystemType.DPspeed_finish_Wireless):
                    g.Hardware = new DP902();
                    break;
                case nameof(frmSettings.eSystemType.DP500_Wired):
                case nameof(frmSettings.eSystemType.DP500_Semiwireless):
                    g.Hardware = new DP500();
                    break;
                default:    // DP3000 and DP2000
                    g.Hardware = new DP3000();
                    break;
            }
            // Demo mode is for trying the software with no hardware, so no port is opened.
            if (!g.FrmSettings.chkDemo.Checked)
            {
                g.Hardware.OpenComPort(g.FrmSettings.cmbPorts.Text);
            }

            // As closing Settings does.
            g.Controller.TrueStart = g.FrmSettings.chkTrueStart.Checked;
            g.Controller.SpeedTrapInInches = h.StrToDecimal(g.FrmSettings.txtSpeedTrap.Text, 3);
            g.Controller.MPH = g.FrmSettings.optMPH.Checked;
            g.Hardware.SendAllConfigSettingsToHardware();

            g.FrmMain = new frmMain();
            Application.Run(g.FrmMain);
        }
    }
}
