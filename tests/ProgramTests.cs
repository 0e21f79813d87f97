/*
 * Drives the program as a user would. It starts the executable and checks the database it makes.
 * It also opens the settings, car class, bracket and main windows, sets their controls and calls
 * their handlers. Then it checks what reaches the database, the timing box and the screen through
 * the shared objects in g.
 */
using DP900Library;
using DP900sqlite_202005;
using DP900sqlite_202005.Forms;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DP900.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_MakesTheDatabaseTablesAndKeepsRunning()
        {
            string programFolder = AppDomain.CurrentDomain.BaseDirectory;
            string database = Path.Combine(programFolder, "DP900.db");
            // The database is deleted first, so the tables counted below must come from this
            // start.
            File.Delete(database);
            // The Mono.Runtime type exists only under Mono, where the exe runs through the mono
            // host; on .NET it starts directly.
            ProcessStartInfo start = Type.GetType("Mono.Runtime") == null
                ? new ProcessStartInfo(Path.Combine(programFolder, "DP900sqlite_202005.exe"))
                : new ProcessStartInfo("mono", "DP900sqlite_202005.exe");
            start.WorkingDirectory = programFolder;
            start.UseShellExecute = false;

            using (Process program = Process.Start(start))
            {
                // The program gets eight seconds to start and make its database. If it has exited
                // by then, it failed at start.
                Thread.Sleep(8000);
                bool running = !program.HasExited;
                // The program is killed before the assert, so a failing check does not leave it
                // running.
                if (running)
                    program.Kill();

                Assert.True(running);
            }
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
            {
                connection.Open();
                // sqlite_master lists each table in the file, and a fresh start must make exactly
                // 6.
                Assert.Equal(6L, new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'", connection).ExecuteScalar());
            }
        }
    }

    public class SettingsTests : ProgramTest
    {
        [Theory]
        [InlineData("24", 24)]
        [InlineData("twelve", 0)]
        public void ClosingSettings_AppliesThemAndSendsThemToTheBox(string speedTrap, int speedTrapInInches)
        {
            g.FrmSettings.Show();
            g.FrmSettings.txtSpeedTrap.Text = speedTrap;
            g.FrmSettings.optKPH.Checked = true;
            g.FrmSettings.chkTrueStart.Checked = true;
            g.FrmSettings.txtProTreeOnTime.Text = ".45";

            // closeForm applies the values to the controller, sends them to the box and hides the
            // form.
            Call(g.FrmSettings, "closeForm");

            Assert.Equal(speedTrapInInches, g.Controller.SpeedTrapInInches);
            Assert.False(g.Controller.MPH);
            Assert.True(g.Controller.TrueStart);
            // The pro tree time of .45 is expected to reach the box as B4500.
            Assert.Contains("B4500", Sent());
            Assert.False(g.FrmSettings.Visible);
        }

        [Fact]
        public void Settings_AreBackAfterTheProgramStartsAgain()
        {
            g.FrmSettings.Show();
            g.FrmSettings.txtTrackName.Text = "Test Track";
            g.FrmSettings.optKPH.Checked = true;
            g.FrmSettings.chkInvertTreeSignal.Checked = true;
            g.FrmSettings.cmbTimeOut.Text = "7";
            Call(g.FrmSettings, "closeForm");
            g.FrmBracketSettings.Show();
            g.FrmBracketSettings.txtCostPerCar.Text = "25";
            g.FrmBracketSettings.chkManualMode.Checked = true;
            Call(g.FrmBracketSettings, "btnOk_Click", null, EventArgs.Empty);

            // New form instances read the saved values again, as they would after a restart.
            frmSettings settings = new frmSettings();
            settings.Show();
            frmBracketSettings bracketSettings = new frmBracketSettings();
            bracketSettings.Show();

            Assert.Equal("Test Track", settings.txtTrackName.Text);
            Assert.True(settings.optKPH.Checked);
            Assert.False(settings.optMPH.Checked);
            Assert.True(settings.chkInvertTreeSignal.Checked);
            Assert.Equal("7", settings.cmbTimeOut.Text);
            Assert.Equal("25", bracketSettings.txtCostPerCar.Text);
            Assert.True(bracketSettings.chkManualMode.Checked);
            settings.Hide();
            bracketSettings.Hide();
        }

        [Fact]
        public void SensorFilter_ShownOnlyForDP900Wireless()
        {
            g.FrmSettings.Show();

            g.FrmSettings.cmbSystemType.SelectedItem = frmSettings.eSystemType.DP900_Wireless;
            Assert.True(g.FrmSettings.cmbSensorFilter.Visible);
            g.FrmSettings.cmbSystemType.SelectedItem = frmSettings.eSystemType.DP500_Wired;
            Assert.False(g.FrmSettings.cmbSensorFilter.Visible);
            // A changed system type restarts the program on close, so this form is only hidden.
            g.FrmSettings.Hide();
        }
    }

    public class CarClassesTests : TestDatabase
    {
        [Fact]
        public void CarClasses_ListAddRenameAndDelete()
        {
            DataAccess.SaveClass(new ClassModel { Name = "Stock" });
            // The class saved first is listed with its id in column 0 and its name in column 1.
            frmClasses2 form = new frmClasses2();
            form.Show();
            DataGridView grid = (DataGridView)Field(form, "grid");
            Assert.Equal("Stock", grid.Rows[0].Cells[1].Value);

            // Editing this empty row below inserts Super Pro as a new class.
            grid.Rows.Add(null, "");     // as typing in the new row makes it
            edit(grid, 1, "Super Pro");
            edit(grid, 0, "Stock Eliminator");
            Assert.Equal(new[] { "Stock Eliminator", "Super Pro" }, DataAccess.LoadClassesList().Select(c => c.Name));
            // The id cell holds a long, and the renamed row keeps its id.
            Assert.Equal(new object[] { 1L, "Stock Eliminator" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });

            // The delete button removes the class of the current row, here Stock Eliminator.
            grid.CurrentCell = grid.Rows[0].Cells[1];
            ((Button)Field(form, "btnDeleteClass")).PerformClick();
            Assert.Equal("Super Pro", DataAccess.LoadClassesList().Single().Name);
            Assert.Equal("Super Pro", grid.Rows[0].Cells[1].Value);
            form.Close();
        }

        /// <summary>
        /// Types the name into the cell and presses Enter.
        /// </summary>
        private static void edit(DataGridView grid, int row, string name)
        {
            // The cell must be current before BeginEdit, and EditingControl exists only while a
            // cell is being edited.
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.BeginEdit(true);
            grid.EditingControl.Text = name;
            // ProcessDialogKey is protected, so Enter is passed to it through Call to end the edit
            // and commit the cell. DoEvents then lets the handlers queued by the commit run.
            Call(grid, "ProcessDialogKey", Keys.Enter);
            Application.DoEvents();
        }
    }

    public class BracketScreenTests : ProgramTest
    {
        BracketModel ann, bob, cal, dee;
        frmBracket form = new frmBracket();
        DataGridView grid;

        public BracketScreenTests()
        {
            // Old is in round 0, so the grid shows the current round as Ann, Bob, Cal and Dee in
            // two races.
            AddEntry("Old", 0, 1, 1);
            ann = AddEntry("Ann", 1, 1, 1);
            bob = AddEntry("Bob", 1, 1, 2);
            cal = AddEntry("Cal", 1, 2, 1);
            dee = AddEntry("Dee", 1, 2, 2);
            grid = (DataGridView)Field(form, "grid");
            form.Show();
        }

        private void click(BracketModel entry, int column)
        {
            // Column 0 holds the entry Id, so the row is found by Id rather than by its position.
            int row = rows().Single(r => r.Cells[0].Value.Equals(entry.Id)).Index;
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Setting CurrentCell does not raise CellClick, so the handler is called with the same
            // column and row.
            Call(form, "grid_CellClick", grid, new DataGridViewCellEventArgs(column, row));
        }

        private System.Collections.Generic.IEnumerable<DataGridViewRow> rows()
        {
            // The grid's empty new row at the end is left out.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
        }

        private string text(string name)
        {
            return ((Control)Field(form, name)).Text;
        }

        [Fact]
        public void BracketScreen_ListsTheCurrentRoundByRaceOrByRacer()
        {
            Assert.Equal(new object[] { "Ann", "Bob", "Cal", "Dee" }, rows().Select(r => r.Cells[3].Value));
            Assert.Equal("2", text("txtRacesLeft"));

            // Racer 99 has no saved racer. After a click, and with all rounds shown, the 5 rows
            // are Old and the four entries, without racer 99's entry.
            DataAccess.SaveBrackets(new System.Collections.Generic.List<BracketModel> { new BracketModel { Round = 1, RaceNum = 3, Lane = 1, RacerId = 99 } });
            click(dee, 3);
            Assert.Equal(new object[] { "Ann", "Bob", "Cal", "Dee" }, rows().Select(r => r.Cells[3].Value));     // racer 99 is not there
            ((CheckBox)Field(form, "chkViewAllRounds")).Checked = true;
            Assert.Equal(5, rows().Count());
        }

        [Fact]
        public void BracketScreen_ManualModePicksTheWinner_BuyBacksAreCounted()
        {
            // In manual mode, a click in column 11 makes that entry the winner and its race
            // partner the loser, and marks both as raced.
            g.FrmBracketSettings.chkManualMode.Checked = true;

            click(bob, 11);
            Assert.Equal(new[] { 2, 1 }, new[] { Saved(ann).Win, Saved(bob).Win });
            Assert.True(Saved(ann).IsRaced && Saved(bob).IsRaced);

            // Column 10 marks the loser Ann as a buy-back. The ratio goes from 1 of 1 to 0 of 1
            // once all buy-backs are removed.
            click(ann, 10);
            Assert.True(Saved(ann).IsBuyBack);
            Assert.Equal("1 of 1", text("txtBuyBackRatio"));
            ((Button)Field(form, "btnRemoveAllBuyBacks")).PerformClick();
            Assert.False(Saved(ann).IsBuyBack);
            Assert.Equal("0 of 1", text("txtBuyBackRatio"));
        }

        [Fact]
        public void BracketScreen_WinClickTogglesOneEntryOutsideManualMode()
        {
            // Outside manual mode, each win click on Cal moves Win from 0 to 1 to 2 and leaves Dee
            // unchanged.
            click(cal, 11);
            Assert.Equal(1, Saved(cal).Win);
            click(cal, 11);
            Assert.Equal(2, Saved(cal).Win);
            Assert.Equal(0, Saved(dee).Win);
        }

        [Fact]
        public void BracketScreen_ByeSwap_TheRacerBecomesTheByeAndNextRaceIsLoaded()
        {
            // Eve is a raced, winning bye in race 3, and the grid is reloaded by race and lane
            // after her entry changes.
            BracketModel bye = AddEntry("Eve", 1, 3, 1);
            bye.Bye = true;
            bye.IsRaced = true;
            bye.Win = 1;
            DataAccess.UpdateBracket(bye);
            Call(form, "UpdateGridByRacenumAndLane");

            // Column 9 swaps Ann with the bye. Ann becomes the bye in race 3 lane 1, Eve takes
            // race 1 lane 1 as a normal entry, and the main window loads Eve as the next left
            // racer.
            click(ann, 9);

            BracketModel newBye = Saved(ann);
            Assert.True(newBye.Bye && newBye.IsRaced);
            Assert.Equal(new[] { 3, 1 }, new[] { newBye.RaceNum, newBye.Lane });
            Assert.Equal(new[] { 1, 1 }, new[] { Saved(bye).RaceNum, Saved(bye).Lane });
            Assert.False(Saved(bye).Bye);
            Assert.StartsWith("Eve", ((Label)Field(g.FrmMain, "lblRacerL")).Text);
        }

        [Fact]
        public void BracketSettings_FontSizeKeptWithin10To60_AppliedToTheOpenBracket()
        {
            // Leaving the box keeps the size within 10 to 60 and sets it on the open bracket's
            // grid: 75 becomes 60 and 8 becomes 10.
            g.FrmBracketSettings.txtFontSize.Text = "75";
            Call(g.FrmBracketSettings, "txtFontSize_Leave", null, EventArgs.Empty);
            Assert.Equal("60", g.FrmBracketSettings.txtFontSize.Text);
            Assert.Equal(60, grid.Font.Size);

            g.FrmBracketSettings.txtFontSize.Text = "8";
            Call(g.FrmBracketSettings, "txtFontSize_Leave", null, EventArgs.Empty);
            Assert.Equal(10, grid.Font.Size);

            ((Button)Field(form, "btnFontBigger")).PerformClick();
            Assert.Equal("11", g.FrmBracketSettings.txtFontSize.Text);
        }
    }

    public class RaceTests : ProgramTest
    {
        BracketModel ann, bob;

        public RaceTests()
        {
            // Dial-ins of 10.0 and 10.5 in one race. In the first test both have RT 0.5; Ann runs
            // ET 10.5, which is 0.5 over, and Bob runs 10.7, 0.2 over, so Bob wins.
            ann = AddEntry("Ann", 1, 1, 1, 10.0m);
            bob = AddEntry("Bob", 1, 1, 2, 10.5m);
        }

        [Fact]
        public void Race_NextRaceStartAndTimingPackets_ShowSaveAndMarkTheBracket()
        {
            g.FrmMain.doNextRaceButton();
            // The next-race button sends the box a command containing A5000,0 for this pair.
            Assert.Contains("A5000,0", Sent());

            g.FrmMain.StartButton();
            foreach (string packet in new[] { "x0,0", "S3=5000", "S4=5000", "S11=105000", "S12=107000", "S13=110000", "S14=112000" })
            {
                // Each packet goes to decodePacket behind the same prefix as in the DP500 driver
                // test.
                Call(hardware, "decodePacket", "@0102123" + packet);
            }

            Assert.Equal(2, DataAccess.LoadRuns().Count);
            Assert.Equal(new[] { 2, 1 }, new[] { Saved(ann).Win, Saved(bob).Win });
            Assert.True(Saved(ann).IsRaced && Saved(bob).IsRaced);
            Assert.Equal(new[] { 0.5m, 10.5m }, new[] { Saved(ann).RT, Saved(ann).ET });
            Assert.EndsWith("WIN", ((Label)Field(g.FrmMain, "lblResultR")).Text);
            Assert.StartsWith("RT 0.5000   ET 10.7000", ((Label)Field(g.FrmMain, "lblResultR")).Text);
        }

        [Fact]
        public void Race_Cancelled_IsNotLogged()
        {
            // A cancel with no race on comes first. The second cancel stops the started race
            // before any timing packet arrives.
            hardware.CancelRace();
            g.FrmMain.doNextRaceButton();
            g.FrmMain.StartButton();
            hardware.CancelRace();

            Assert.Empty(DataAccess.LoadRuns());
            Assert.False(Saved(ann).IsRaced);
        }

        [Fact]
        public void MainWindow_ShowsTheStageSensors()
        {
            // The stage packet turns three of the four sensor labels yellow; the right prestage
            // keeps the default control color.
            Call(hardware, "decodePacket", "@0102123Mps.s");

            Label[] sensors = new[] { "lblPrestageL", "lblStageL", "lblPrestageR", "lblStageR" }.Select(name => (Label)Field(g.FrmMain, name)).ToArray();
            Assert.Equal(new[] { Color.Yellow, Color.Yellow, SystemColors.Control, Color.Yellow }, sensors.Select(s => s.BackColor));
        }

        [Fact]
        public void MainWindow_ShowsTheFirmwareVersion()
        {
            DP500 dp500 = new DP500();
            g.Hardware = dp500;
            // A new DP500 and a new main window replace the shared ones, so this window's label is
            // the one checked.
            g.FrmMain = new frmMain();

            // The trailing carriage return is dropped from the version text.
            Call(dp500, "decodePacket", "@0102123v5.2\r");

            Assert.Equal("5.2", ((Label)Field(g.FrmMain, "lblVersion")).Text);
        }
    }
}
