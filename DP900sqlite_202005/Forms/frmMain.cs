/*
 * Runs one bracket race at a time on the timing box. Next Race takes the current round's lowest
 * unraced race from Bracket, shows each lane's car and dial-in, and sends both dial-ins to
 * g.Hardware. Start builds one RunModel per lane from the same entries and dial-ins and hands them
 * to g.Hardware.Start. The box's RaceCompletedEvent then shows the times, logs the race, marks
 * both entries won or lost, and clears the loaded race, so Start needs a fresh Next Race before
 * each race. Hardware events are marshalled onto the UI thread before they touch any control.
 */
using DP900Library;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DP900sqlite_202005.Forms
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Kept for the whole run: a user close only hides it.
        /// </summary>
        frmBracket FrmBracket;
        Resize2 resize2 = new Resize2();

        /// <summary>
        /// The race Next Race loaded, one bracket entry a lane, until its result is in.
        /// </summary>
        BracketModel bracketL;
        BracketModel bracketR;
        /// <summary>
        /// The dial-ins sent with the loaded race are kept so that StartButton's runs carry the
        /// same values the box already got.
        /// </summary>
        decimal dialinL;
        decimal dialinR;

        public frmMain()
        {
            InitializeComponent();
            // The DropDownList style takes no typed text, so index 0 gives the list a starting
            // value.
            cmbTreeType.SelectedIndex = 0;
            // Subscribed once for the form's life; each handler moves itself onto the UI thread
            // when the driver raises it from another thread.
            g.Hardware.RaceCompletedEvent += OnRaceCompleted;
            g.Hardware.StageStatusEvent += OnStageStatus;
            g.Hardware.FirmwareVersionEvent += OnFirmwareVersion;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Text = $"DP900 {Application.ProductVersion}";
            // At the layout size, before any resize.
            resize2.FindAllControls(this);
            lblVersion.Text = g.Hardware.GetVersion();
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            resize2.ResizeAllControls(this);
        }

        /// <summary>
        /// Loads the next race of the bracket's current round into the two lanes and sends their
        /// dial-ins to the box.
        /// </summary>
        public void doNextRaceButton()
        {
            Bracket.LoadBrackets();
            // Either entry is null when the round has no race left or the race lacks that lane;
            // showLane then shows No racer and returns a dial-in of 0.
            bracketL = Bracket.NextRacer(1);
            bracketR = Bracket.NextRacer(2);
            dialinL = showLane(bracketL, lblRacerL, lblResultL);
            dialinR = showLane(bracketR, lblRacerR, lblResultR);
            // InvariantCulture keeps a period as the decimal sign on any PC culture, so 7.25 is
            // sent rather than 7,25.
            g.Hardware.SendDialin(dialinL.ToString(CultureInfo.InvariantCulture), dialinR.ToString(CultureInfo.InvariantCulture));
        }

        private decimal showLane(BracketModel entry, Label lblRacer, Label lblResult)
        {
            lblResult.Text = "";
            if (entry == null)
            {
                lblRacer.Text = "No racer";
                return 0;
            }
            // The dial-in comes from the car record, not from the bracket entry.
            CarModel car = DataAccess.GetCarById(entry.CarId);
            lblRacer.Text = $"{DataAccess.GetRacerById(entry.RacerId)?.Name}   #{entry.Num} {entry.Name}   Dial-in {car.Dialin}";
            return car.Dialin;
        }

        /// <summary>
        /// Starts the loaded race. The box's start packet calls this from the serial port's thread.
        /// </summary>
        public void StartButton()
        {
            if (InvokeRequired)
            {
                // Invoke rather than BeginInvoke, so the serial thread waits until the start has
                // been handed to the box.
                Invoke(new Action(StartButton));
                return;
            }
            // Both lanes must be loaded, and a result clears them, so each race needs its own Next
            // Race.
            if (bracketL == null || bracketR == null)
            {
                h.MessageOnTop("Press Next Race first", this);
                return;
            }
            lblResultL.Text = "";
            lblResultR.Text = "";
            // Lane 1 is the left lane and lane 2 the right, the same numbering NextRacer uses.
            g.Hardware.Start(newRun(bracketL, dialinL, 1), newRun(bracketR, dialinR, 2));
        }

        private RunModel newRun(BracketModel entry, decimal dialin, int lane)
        {
            return new RunModel { RacerId = entry.RacerId, CarId = entry.CarId, Dialin = dialin, LaneNum = lane };
        }

        private void OnRaceCompleted(object sender, RaceCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<RaceCompletedEventArgs>(OnRaceCompleted), sender, e);
                return;
            }
            // CancelRace raises this too: with null before any start, else with no winner set.
            if (e == null || e.runL.Position == 0 || bracketL == null)
            {
                // A completion that arrives with no race loaded, such as a second one after the
                // entries were cleared, is also dropped here.
                return;
            }
            lblResultL.Text = resultText(e.runL);
            lblResultR.Text = resultText(e.runR);
            g.Controller.LogRace(e.runL, e.runR);
            // Each lane is marked on its own: position 1 wins and any other position loses.
            markBracket(bracketL, e.runL);
            markBracket(bracketR, e.runR);
            // Cleared so that Start cannot rerun the same entries and a late duplicate result is
            // ignored.
            bracketL = null;
            bracketR = null;
            // The bracket grid is refreshed only while that window is showing; a hidden one is
            // left as it is.
            if (FrmBracket != null && FrmBracket.Visible)
            {
                FrmBracket.UpdateGridByRacenumAndLane();
            }
        }

        private string resultText(RunModel run)
        {
            // The Settings combo holds the number of places, so 3 gives F3 and an ET of 10.123;
            // speed always uses two places.
            string format = "F" + g.FrmSettings.cmbDecimalPlaces.Text;
            return $"RT {run.RT.ToString(format)}   ET {run.ET.ToString(format)}   {run.Speed:F2} {(g.Controller.MPH ? "MPH" : "KPH")}"
                + (run.Position == 1 ? "   WIN" : "");
        }

        private void markBracket(BracketModel entry, RunModel run)
        {
            // Position 0, which means no result, also counts as a loss (Win 2).
            entry.Win = run.Position == 1 ? 1 : 2;
            entry.IsRaced = true;
            entry.RT = run.RT;
            entry.ET = run.ET;
            DataAccess.UpdateBracket(entry);
        }

        private void OnStageStatus(object sender, StageSensorsstatusEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke, so frequent sensor updates do not hold up the thread that raised
                // them.
                BeginInvoke(new EventHandler<StageSensorsstatusEventArgs>(OnStageStatus), sender, e);
                return;
            }
            showSensor(lblPrestageL, e.LeftPrestage);
            showSensor(lblStageL, e.LeftStage);
            showSensor(lblPrestageR, e.RightPrestage);
            showSensor(lblStageR, e.RightStage);
        }

        private static void showSensor(Label lbl, bool isOn)
        {
            // Yellow while the beam is on; otherwise the default control color.
            lbl.BackColor = isOn ? Color.Yellow : SystemColors.Control;
        }

        private void OnFirmwareVersion(object sender, FirmwareVersionEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<FirmwareVersionEventArgs>(OnFirmwareVersion), sender, e);
                return;
            }
            lblVersion.Text = e.FirmwareVersion;
        }

        private void btnNextRace_Click(object sender, EventArgs e)
        {
            doNextRaceButton();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartButton();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            g.Hardware.CancelRace();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            g.FrmSettings.Show();
        }

        private void bracketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Made on first use and reused after that, so the grid's state survives while the
            // window is hidden.
            if (FrmBracket == null)
            {
                FrmBracket = new frmBracket();
            }
            FrmBracket.Show();
        }

        private void bracketSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            g.FrmBracketSettings.Show();
        }

        private void carClassesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal and disposed on close, unlike the Settings and bracket windows, which live for
            // the whole run.
            using (frmClasses2 frmClasses = new frmClasses2())
            {
                frmClasses.ShowDialog(this);
            }
        }
    }
}
