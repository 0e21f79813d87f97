/*
 * Shows the bracket entries held in Bracket.bracketList in a grid, either ordered by race number
 * and lane or grouped by racer, and colour-codes each row by its race outcome. Clicks on the bye,
 * buy-back and win columns change entries through Bracket or DataAccess and then redraw the
 * affected rows. Every full redraw calls Bracket.LoadBrackets and a sort before rebuilding the
 * rows, so the grid follows the reloaded list rather than its own cells. The form subscribes to
 * the settings form's change event for font and column sizing. A user close only hides the form,
 * so one instance and its subscription stay alive.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using DP900Library;

namespace DP900sqlite_202005.Forms
{
    public partial class frmBracket : Form
    {
        /// <summary>
        /// True while the racer-grouped view is shown; the print menu handlers pass it on so the
        /// printout matches the screen.
        /// </summary>
        bool ListByRacer;
        /// <summary>
        /// Set only by formResize, from the grid width.
        /// </summary>
        float fontSize;
        /// <summary>
        /// Starts as Minimized so the first Resize in the Normal or Maximized state counts as a
        /// change and runs formResize.
        /// </summary>
        FormWindowState LastWindowState = FormWindowState.Minimized;

        /// <summary>
        /// Grid column positions; every cell lookup and every SetValues or Rows.Add argument list
        /// depends on this order, and totalColumns gives the count of 13.
        /// </summary>
        private enum eCol
        {
            id,
            round,
            raceNum,
            racersName,
            carNum,
            carName,
            lane,
            paired,
            raced,
            bye,
            buyBack,
            win,
            rt,
            totalColumns
        }

        public frmBracket()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
        }

        private void frmBracket_Load(object sender, EventArgs e)
        {
            string ver = Application.ProductVersion;
            // The status strip label mirrors the settings form's buy-back option text; clicking it
            // opens that settings form.
            statusBuyBackMerge.Text = g.FrmBracketSettings.txtBuyBackOption.Text;
            grid.RowHeadersVisible = false;
            Text = $"Bracket View {ver}";
            // Load and sort the list before any rows are built.
            Bracket.LoadBrackets();
            Bracket.SortListByRaceNumAndLane();

            // ColumnCount of raced (8) creates text columns 0 to 7, id through paired.
            grid.ColumnCount = (int)eCol.raced;
            var buyBackCheckbox = new DataGridViewCheckBoxColumn();
            var byeCheckBox = new DataGridViewCheckBoxColumn();

            var winCheckbox = new DataGridViewCheckBoxColumn();
            // The three check box columns are appended at positions 8, 9 and 10, which are the
            // raced, bye and buyBack positions of eCol, whatever the local variable names say.
            grid.Columns.Add(buyBackCheckbox);
            grid.Columns.Add(byeCheckBox);
            grid.Columns.Add(winCheckbox);

            // Raising ColumnCount to 13 adds two more text columns, win and rt, so win can show
            // the letters W and L.
            grid.ColumnCount = (int)eCol.totalColumns;

            int fSize = h.StrToInt(g.FrmBracketSettings.txtFontSize.Text);
            grid.Font = new Font("Arial", fSize, GraphicsUnit.Point);
            // Headers need all 13 columns in place, so this must follow the ColumnCount calls.
            writeGridHeader();
            // Removed again in FormClosed; hiding the form keeps the subscription.
            g.FrmBracketSettings.BracketSettingsChangedEvent += OnBracketSettingsChange;
            AdjustColumns();
        }

        /// <summary>
        /// Applies the settings form's column options. With tight columns the round, race, win and
        /// lane columns size to their cells alone, so a short value is not widened by its header
        /// text.
        /// </summary>
        private void AdjustColumns()
        {

            if (g.FrmBracketSettings.chkTightColumns.Checked)
            {
                grid.Columns[(int)eCol.round].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
                grid.Columns[(int)eCol.raceNum].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
                grid.Columns[(int)eCol.win].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
                grid.Columns[(int)eCol.lane].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            }
            else
            {
                grid.Columns[(int)eCol.round].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns[(int)eCol.raceNum].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns[(int)eCol.win].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns[(int)eCol.lane].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            grid.Columns[(int)eCol.racersName].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            grid.Columns[(int)eCol.carName].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Hidden columns still hold values; the click handlers read the id cell to find the
            // bracket entry behind a row.
            grid.Columns[(int)eCol.id].Visible = false;
            grid.Columns[(int)eCol.paired].Visible = false;
            grid.Columns[(int)eCol.carNum].Visible = false;
            grid.Columns[(int)eCol.rt].Visible = false;

        }

        private void OnBracketSettingsChange()
        {
            statusBuyBackMerge.Text = g.FrmBracketSettings.txtBuyBackOption.Text;
            // The text is parsed as a decimal and written back as a float, so the settings box
            // ends up holding the size that was actually applied.
            float fSize = (float)h.StrToDecimal(g.FrmBracketSettings.txtFontSize.Text, 3);
            grid.Font = new Font("Arial", fSize, GraphicsUnit.Point);
            g.FrmBracketSettings.txtFontSize.Text = fSize.ToString();
            AdjustColumns();
        }

        private void frmBracket_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is only hidden, so the same instance can be
            // shown again with its grid state and event subscription intact.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void frmBracket_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both show and hide, so the list is reloaded and the grid rebuilt each time
            // visibility changes.
            Bracket.LoadBrackets();
            UpdateGridByRacenumAndLane();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateGridByRacenumAndLane();
        }

        /// <summary>
        /// Rewrites one existing grid row from a bracket entry and recolours it with the rules used
        /// by SortGridOnRaceNum; entries outside the current round are skipped unless all rounds
        /// are viewed.
        /// </summary>
        public void updateGridRowByBracket(int row, BracketModel item)
        {
            string win = "";
            int round = Bracket.GetCurrentRound();
            if (item.Round == round || chkViewAllRounds.Checked)
            {
                var racer = DataAccess.GetRacerById(item.RacerId);
                // Win is coded 1 for a win, 2 for a loss and 0 for no result.
                if (item.Win == 1)
                {
                    win = "W";
                }

                if (item.Win == 2)
                {
                    win = "L";
                }

                if (item.Win == 0)
                {
                    win = "";
                }

                grid.Rows[row].SetValues(
                    item.Id, //id
                    item.Round, //r#
                    item.RaceNum, //race#
                    racer.Name, //racers name
                    item.Num, //car#
                    item.Name, //car name
                    item.Lane, //lane
                    item.IsPaired, //Paired
                    item.IsRaced, //raced
                    item.Bye, // bye
                    item.IsBuyBack, //buyback
                    win, // win
                    item.RT

                );
                // A raced winner is green, any other raced entry yellow, and a raced bye cyan,
                // which overrides both.
                if (item.IsRaced)
                {
                    if (item.Win == 1)
                    {
                        grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        grid.Rows[row].DefaultCellStyle.BackColor = Color.LightYellow;
                    }

                    if (item.Bye)
                    {
                        grid.Rows[row].DefaultCellStyle.BackColor = Color.LightCyan;
                    }
                }
                else
                {
                    // An unraced entry gets gray only for an even race number; for an odd one no
                    // row colour is set, so the row keeps whatever colour it had.
                    if (item.RaceNum % 2 == 0)
                    {
                        grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }

                // Only losers get a buy-back cell colour: blue when bought back, yellow when not.
                if (item.Win == 2)
                {
                    if (item.IsBuyBack)
                    {
                        grid.Rows[row].Cells[(int)eCol.buyBack].Style.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        grid.Rows[row].Cells[(int)eCol.buyBack].Style.BackColor = Color.LightYellow;
                    }
                }

                // Example: race 4 gives a gray race number cell, race 3 a white one, so adjacent
                // races alternate.
                if (item.RaceNum % 2 == 0)
                {
                    grid.Rows[row].Cells[(int)eCol.raceNum].Style.BackColor = Color.LightGray;
                }
                else
                {
                    grid.Rows[row].Cells[(int)eCol.raceNum].Style.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Switches to the racer-grouped view; a click on the racers name column also leads here.
        /// </summary>
        public void UpdateGridByRaceridAndRacenum()
        {
            ListByRacer = true;
            Bracket.LoadBrackets();
            Bracket.SortListByRacerAndRacenum();
            SortGridOnRacerId();
        }

        /// <summary>
        /// Switches to the race-ordered view and refreshes the buy-back count as well.
        /// </summary>
        public void UpdateGridByRacenumAndLane()
        {
            ListByRacer = false;
            Bracket.LoadBrackets();
            Bracket.SortListByRaceNumAndLane();
            SortGridOnRaceNum();
            updateTxtBuyBackRatio();
        }

        /// <summary>
        /// Scrolls so the first row of the next race is on top, taking two rows per race: for race
        /// number 3 the first row shown is index 4. Any failure leaves the scroll position
        /// unchanged.
        /// </summary>
        private void scrollToRaceNum()
        {
            try
            {
                int rNum = Bracket.NextRacer(1).RaceNum * 2;
                grid.FirstDisplayedScrollingRowIndex = rNum - 2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds every row from Bracket.bracketList in list order, filtered to the current round
        /// unless all rounds are viewed; entries whose racer can't be found are left out.
        /// </summary>
        private void SortGridOnRaceNum()
        {
            string win = "0";
            // The grid is hidden while rows are cleared and re-added, and the scroll index is
            // saved so it can be restored afterwards.
            grid.Hide();
            int scroll = grid.FirstDisplayedScrollingRowIndex;
            grid.Rows.Clear();
            int round = Bracket.GetCurrentRound();
            int rn = 1;
            foreach (BracketModel item in Bracket.bracketList)
            {
                // The result letter is worked out for every entry, including those filtered out
                // below.
                if (item.Win == 1)
                {
                    win = "W";
                }

                if (item.Win == 2)
                {
                    win = "L";
                }

                if (item.Win == 0)
                {
                    win = "";
                }

                if (item.Round == round || chkViewAllRounds.Checked)
                {
                    RacerModel racer = DataAccess.GetRacerById(item.RacerId);
                    if (racer != null)
                    {
                        int row = grid.Rows.Add(
                            item.Id, //id
                            item.Round, //round
                            item.RaceNum, //race#
                            racer.Name, //racers name
                            item.Num, //car#
                            item.Name, //car name
                            item.Lane, //lane
                            item.IsPaired,
                            item.IsRaced, //raced
                            item.Bye, // bye
                            item.IsBuyBack, //buyback
                            win, // win
                            item.RT);

                        // byes that havent raced
                        if (item.Bye == true && item.IsRaced == false)
                        {
                            // An unraced bye is steel blue, but if its race number is even the
                            // gray rule below replaces it: an unraced bye in race 2 ends up gray.
                            grid.Rows[row].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                        }
                        if (item.IsRaced)
                        {
                            if (item.Win == 1)
                            {
                                grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                grid.Rows[row].DefaultCellStyle.BackColor = Color.LightYellow;
                            }

                            if (item.Bye)
                            {
                                grid.Rows[row].DefaultCellStyle.BackColor = Color.LightCyan;
                            }
                        }
                        else
                        {
                            if (item.RaceNum % 2 == 0)
                            {
                                grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGray;
                            }
                        }

                        if (item.Win == 2)
                        {
                            if (item.IsBuyBack)
                            {
                                grid.Rows[row].Cells[(int)eCol.buyBack].Style.BackColor = Color.LightBlue;
                            }
                            else
                            {
                                grid.Rows[row].Cells[(int)eCol.buyBack].Style.BackColor = Color.LightYellow;
                            }
                        }

                        // Race number and name cells alternate gray and white by race number even
                        // on raced rows, so the race column stays striped over the green and
                        // yellow rows.
                        if (item.RaceNum % 2 == 0)
                        {
                            grid.Rows[row].Cells[(int)eCol.raceNum].Style.BackColor = Color.LightGray;
                            grid.Rows[row].Cells[(int)eCol.racersName].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            grid.Rows[row].Cells[(int)eCol.raceNum].Style.BackColor = Color.White;
                            grid.Rows[row].Cells[(int)eCol.racersName].Style.BackColor = Color.White;
                        }

                        // A new race number puts a thicker divider under the previous row.
                        // Example: race 2 starting at row 2 gives index 1, which fails the
                        // greater-than-1 test and gets no divider; race 3 starting at row 4 puts
                        // it under row 3.
                        if (item.RaceNum != rn)
                        {
                            int isEven = row - 1;
                            if (isEven > 1 && isEven < grid.Rows.Count - 1)
                            {
                                grid.Rows[isEven].DividerHeight = 2;
                            }
                            rn = item.RaceNum;
                        }
                    }

                }
            }
            
            int RacesLeft = Bracket.GetRacesLeftInCurrentRound();
            txtRacesLeft.Text = RacesLeft.ToString();
            // The old scroll index is restored only if it still exists in the rebuilt grid.
            if (scroll >= 0 && scroll < grid.Rows.Count)
            {
                grid.FirstDisplayedScrollingRowIndex = scroll;
            }
            grid.Show();
        }

        /// <summary>
        /// Same rebuild as SortGridOnRaceNum but for the racer-sorted list; it draws a divider
        /// between racers and does not stripe by race number.
        /// </summary>
        private void SortGridOnRacerId()
        {
            string win = "";
            grid.Hide();
            int scroll = grid.FirstDisplayedScrollingRowIndex;
            grid.Rows.Clear();
            int round = Bracket.GetCurrentRound();
            long racerID = 1;
            foreach (BracketModel item in Bracket.bracketList)
            {
                if (item.Win == 1)
                {
                    win = "W";
                }

                if (item.Win == 2)
                {
                    win = "L";
                }

                if (item.Win == 0)
                {
                    win = "";
                }

                if (item.Round == round || chkViewAllRounds.Checked)
                {
                    RacerModel racer = DataAccess.GetRacerById(item.RacerId);
                    // Entries with no racer record are skipped before a row is added.
                    if (racer == null)
                        continue;
                    int row = grid.Rows.Add(
                        item.Id, //id
                        item.Round, //round
                        item.RaceNum, //race#
                        racer.Name, //racers 
                        item.Num, //car#
                        item.Name, //car name
                        item.Lane, //lane
                        item.IsPaired, //paired
                        item.IsRaced, //raced
                        item.Bye, // bye
                        item.IsBuyBack, //buyback
                        win, // win
                        item.RT
                        );
                    if (item.IsRaced)
                    {
                        if (item.Win == 1)
                        {
                            grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            grid.Rows[row].DefaultCellStyle.BackColor = Color.LightYellow;
                        }

                        if (item.Bye)
                        {
                            grid.Rows[row].DefaultCellStyle.BackColor = Color.LightCyan;
                        }
                    }
                    // racerID starts at 1, so a first entry for racer 1 draws nothing; each later
                    // change of racer puts a divider under the previous racer's last row.
                    if (item.RacerId != racerID)
                    {
                        if (row > 0)
                        {
                            grid.Rows[row - 1].DividerHeight = 2;
                        }
                        racerID = item.RacerId;
                    }
                }
            }
            int RacesLeft = Bracket.GetRacesLeftInCurrentRound();
            txtRacesLeft.Text = RacesLeft.ToString();
            if (scroll >= 0 && scroll < grid.Rows.Count)
            {
                grid.FirstDisplayedScrollingRowIndex = scroll;
            }
            grid.Show();
        }

        /// <summary>
        /// Header texts are assigned by position and must follow the eCol order.
        /// </summary>
        private void writeGridHeader()
        {
            int col = 0;
            grid.Columns[col++].HeaderText = "id";
            grid.Columns[col++].HeaderText = "R#";
            grid.Columns[col++].HeaderText = "Race#";
            grid.Columns[col++].HeaderText = "Racers_Name";
            grid.Columns[col++].HeaderText = "Car#";
            grid.Columns[col++].HeaderText = "Car_Name";
            grid.Columns[col++].HeaderText = "Lane";
            grid.Columns[col++].HeaderText = "Paired";
            grid.Columns[col++].HeaderText = "Raced";
            grid.Columns[col++].HeaderText = "Bye";
            grid.Columns[col++].HeaderText = "BuyBack";
            grid.Columns[col++].HeaderText = "Win";
            grid.Columns[col++].HeaderText = "RT";
        }

        private void chkViewAllRounds_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGridByRacenumAndLane();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Handles all grid clicks. A header click clears the dividers, a racers name click
        /// switches to the racer view, and bye, buy-back and win column clicks change the clicked
        /// entry; only one column check can match a given click.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                removeRowDivider();
            }

            if (grid.CurrentCell == null)
            {
                return;
            }

            if (grid.CurrentCell.ColumnIndex.Equals((int)eCol.racersName) && e.RowIndex != -1)
            {
                UpdateGridByRaceridAndRacenum();
            }

            // Any exception in the bye swap is shown, and the click then continues to the checks
            // below.
            try
            {
                if (grid.CurrentCell != null && (grid.CurrentCell.ColumnIndex.Equals((int)eCol.bye)) && e.RowIndex != -1)
                {
                    int round = Bracket.GetCurrentRound();
                    var returnedBye = new BracketModel();
                    // The bye for the current round is taken from the in-memory list; without one
                    // the swap cannot happen.
                    var bye = Bracket.bracketList.Find(x => x.Bye == true && x.Round == round);
                    if (bye == null)
                    {
                        h.MessageOnTop("No Byes in this round", this);
                        return;
                    }
                    BracketModel racer;
                    // A row with no id cell value has no bracket entry behind it.
                    if (grid.CurrentRow.Cells[(int)eCol.id].Value == null)
                    {
                        return;
                    }

                    racer = Bracket.bracketList.Find(x => x.Id == h.StrToDecimal(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                    // The current bye can't be reselected, and a racer who has raced can't become
                    // the bye.
                    if (racer.Bye)
                    {
                        h.MessageOnTop("Select new Bye instead, then this bye will be removed automatically", this);
                        return;
                    }
                    if (racer.IsRaced)
                    {
                        h.MessageOnTop("You can't select a racer that already raced to be the BYE run", this);
                        return;
                    }
                    // The two entries swap places: the old bye takes the racer's lane and race
                    // number, and the racer takes the bye's old race number in lane 1. Example:
                    // bye in race 5, racer in race 3 lane 2; afterwards the old bye is in race 3
                    // lane 2 and the racer in race 5 lane 1.
                    returnedBye.Lane = bye.Lane;
                    bye.Lane = racer.Lane;
                    racer.Lane = 1;
                    returnedBye.RaceNum = bye.RaceNum;
                    bye.RaceNum = racer.RaceNum;
                    racer.RaceNum = returnedBye.RaceNum;
                    // now the old bye becomes the racer and the racer becomes the bye bye
                    // so racer is a bye, set to true and winner
                    //and the old Bye bye is reset , set to false and win reset
                    bye.Bye = false;
                    // The old bye must race again, so its raced flag and result are cleared, while
                    // the new bye is recorded as raced and won.
                    bye.IsRaced = false;
                    bye.Win = 0;
                    racer.Bye = true;
                    racer.IsRaced = true;
                    racer.Win = 1;
                    // update both racers in the table
                    DataAccess.UpdateBracket(bye);
                    // Both changed entries are saved before the grid is redrawn from a reloaded
                    // list.
                    DataAccess.UpdateBracket(racer);
                    // update the screen
                    updateGridRowByBracket(grid.CurrentCell.RowIndex, racer);
                    updateGridRowByBracket(0, bye);
                    UpdateGridByRacenumAndLane();

                    // The main form is told to update its next-race button because the pairing for
                    // the round has changed.
                    g.FrmMain.doNextRaceButton();
                }
            }
            catch (Exception ex)
            {
                h.MessageOnTop(ex.Message, this);
            }

            // A buy-back click flips the flag for the clicked entry, redraws its row and refreshes
            // the count of buy-backs to losers.
            if (grid.CurrentCell != null && grid.CurrentCell.ColumnIndex.Equals((int)eCol.buyBack) && e.RowIndex != -1 && grid.CurrentCell.Value != null)
            {
                var racer = Bracket.bracketList.Find(x => x.Id == h.StrToDecimal(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                Bracket.InvertBuyBackByBracketId(h.StrToInt(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                updateGridRowByBracket(grid.CurrentCell.RowIndex, racer);
                updateTxtBuyBackRatio();
            }

            // In manual mode a win click picks the clicked entry as winner; its opponent comes
            // back as the loser and that row is redrawn too.
            if (grid.CurrentCell != null && grid.CurrentCell.ColumnIndex.Equals((int)eCol.win) && e.RowIndex != -1 && g.FrmBracketSettings.chkManualMode.Checked == true)
            {
                if (grid.CurrentCell != null && grid.CurrentCell.Value != null)
                {
                    var racer = Bracket.bracketList.Find(x => x.Id == h.StrToDecimal(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                    BracketModel loser = Bracket.PickWinnerByBracketIdReturnLoser(racer.Id);
                    updateGridRowByBracket(grid.CurrentCell.RowIndex, racer);

                    int loserRow = getRowByBracketId(loser.Id);
                    updateGridRowByBracket(loserRow, loser);
                }

                // Return here so the toggle branch below does not also act on the same click.
                return;
            }

            // Outside manual mode a win click flips the result of the clicked entry alone.
            if (grid.CurrentCell != null && grid.CurrentCell.ColumnIndex.Equals((int)eCol.win) && e.RowIndex != -1 && grid.CurrentCell.Value != null)
            {
                var racer = Bracket.bracketList.Find(x => x.Id == h.StrToDecimal(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                Bracket.InvertWinByBracketId(h.StrToInt(grid.CurrentRow.Cells[(int)eCol.id].Value.ToString()));
                updateGridRowByBracket(grid.CurrentCell.RowIndex, racer);
            }
        }

        /// <summary>
        /// Linear search of the grid's hidden id column; returns -1 when no row holds that id.
        /// </summary>
        private int getRowByBracketId(long id)
        {
            int row = -1;
            foreach (DataGridViewRow item in grid.Rows)
            {
                if (item.Cells[(int)eCol.id].Value.Equals(id))
                {
                    row = item.Index;
                    break;

                }
            }
            return row;

        }

        private void btnBuyBackEveyOne_Click(object sender, EventArgs e)
        {
            SetBuyBackEveryone(true);
            updateTxtBuyBackRatio();
        }

        private void btnRmoveAllBuybacks_Click(object sender, EventArgs e)
        {
            SetBuyBackEveryone(false);
            updateTxtBuyBackRatio();
        }

        /// <summary>
        /// Sets or clears buy-back on every loser of the current round that raced and is not named
        /// Bye, saves them together and redraws the grid.
        /// </summary>
        private void SetBuyBackEveryone(bool value)
        {
            int round = Bracket.GetCurrentRound();
            var losers = Bracket.bracketList.FindAll(x => x.Win == 2 && x.IsRaced && x.Round == round && x.Name != "Bye");
            foreach (var racer in losers)
            {
                racer.IsBuyBack = value;
            }
            UpdateGridByRacenumAndLane();
            DataAccess.UpdateBrackets(losers);
            UpdateGridByRacenumAndLane();
        }

        private void frmBracket_Click(object sender, EventArgs e)
        {

        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void removeRowDivider()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.DividerHeight = 0;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            updateTxtBuyBackRatio();
        }

        /// <summary>
        /// Shows the current round's buy-backs against its losers, for example 3 of 7.
        /// </summary>
        private void updateTxtBuyBackRatio()
        {
            int round = Bracket.GetCurrentRound();
            int NumberOfBuyBacks = Bracket.GetNumberOfBuyBacks(round);
            int NumberOfLosers = Bracket.GetNumberOfLosers(round);
            txtBuyBackRatio.Text = NumberOfBuyBacks.ToString() + " of " + NumberOfLosers.ToString();

        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks Bracket to rework lane assignments.
        /// </summary>
        private void btnNotSameLane_Click(object sender, EventArgs e)
        {
            Bracket.fixAlwaysInSameLane();
        }

        private void btnSortOnRacerAndRaceNum_Click_1(object sender, EventArgs e)
        {
            UpdateGridByRaceridAndRacenum();
        }

        private void btnRefresh_Resize(object sender, EventArgs e)
        {

        }

        private void frmBracket_ResizeEnd(object sender, EventArgs e)
        {
            formResize();
        }

        /// <summary>
        /// Fires during every size change; comparing with LastWindowState limits formResize to the
        /// moment the window becomes maximized or normal.
        /// </summary>
        private void frmBracket_Resize(object sender, EventArgs e)
        {

            if (WindowState != LastWindowState)
            {
                LastWindowState = WindowState;
                if (WindowState == FormWindowState.Maximized)
                {
                    // Maximized!
                    formResize();
                }

                if (WindowState == FormWindowState.Normal)
                {
                    // Restored!
                    formResize();
                }
            }

        }

        /// <summary>
        /// Derives a font size from the grid width with integer division and a floor of 14: a width
        /// of 822 gives 812 / 45 = 18, and a width of 600 gives 13, which becomes 14.
        /// </summary>
        private void formResize()
        {
            if (WindowState != FormWindowState.Minimized)
            {
                fontSize = (grid.Width - 10) / 45;
                if (fontSize < 14) { fontSize = 14; }

            }

        }
        private void statusBuyBackMerge_Click(object sender, EventArgs e)
        {
            g.FrmBracketSettings.ShowDialog();
        }

        /// <summary>
        /// Only reached when the close was not a user close, since FormClosing cancels user closes.
        /// </summary>
        private void frmBracket_FormClosed(object sender, FormClosedEventArgs e)
        {
            h.MessageOnTop("Form will close", this);
            g.FrmBracketSettings.BracketSettingsChangedEvent -= OnBracketSettingsChange;
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is the number of copies; the three menu items below pass the racer
            // count, the racer count plus one, and a fixed 5.
            Bracket.PrintBracket(ListByRacer, chkViewAllRounds.Checked, 1);
        }

        private void numberOfRacersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int NumberOfRacers = Bracket.GetNumberOfRacersInBracket();
            Bracket.PrintBracket(ListByRacer, chkViewAllRounds.Checked, NumberOfRacers);
        }

        private void numberOfRacers1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int NumberOfRacers1 = Bracket.GetNumberOfRacersInBracket();
            Bracket.PrintBracket(ListByRacer, chkViewAllRounds.Checked, NumberOfRacers1 + 1);
        }

        private void copiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int NumberOfRacers1 = Bracket.GetNumberOfRacersInBracket();
            Bracket.PrintBracket(ListByRacer, chkViewAllRounds.Checked, 5);
        }

        private void btnFontBigger_Click(object sender, EventArgs e)
        {
            // Each click adds one point and stores the new size in the settings form, so settings
            // and grid stay in step.
            float fSize = (float)(grid.Font.Size + 1);
            grid.Font = new Font("Arial", fSize, GraphicsUnit.Point);
            g.FrmBracketSettings.txtFontSize.Text = fSize.ToString();
        }

        private void btnFontSmaller_Click(object sender, EventArgs e)
        {

            // Sizes at or below 10 points are not reduced further.
            if (grid.Font.Size > 10)
            {
                float fSize = (float)(grid.Font.Size - 1);
                grid.Font = new Font("Arial", fSize, GraphicsUnit.Point);
                g.FrmBracketSettings.txtFontSize.Text = fSize.ToString();
            }

        }

        private void txtRacesLeft_Click(object sender, EventArgs e)
        {

        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            g.FrmBracketSettings.ShowDialog();
        }
    }
}
