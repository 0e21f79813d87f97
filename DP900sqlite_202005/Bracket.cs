using DP900Library;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace DP900sqlite_202005
{
    /// <summary>
    /// The bracket in the database's Bracket table: one entry a car in a race of a round, two
    /// entries (lanes 1 and 2) a race. Win is 0 before the race, 1 won, 2 lost.
    /// </summary>
    static class Bracket
    {
        public static List<BracketModel> bracketList = new List<BracketModel>();

        public static void LoadBrackets()
        {
            bracketList = DataAccess.LoadBracketsList();
        }

        public static void SortListByRaceNumAndLane()
        {
            bracketList = bracketList.OrderBy(b => b.Round).ThenBy(b => b.RaceNum).ThenBy(b => b.Lane).ToList();
        }

        public static void SortListByRacerAndRacenum()
        {
            bracketList = bracketList.OrderBy(b => b.RacerId).ThenBy(b => b.Round).ThenBy(b => b.RaceNum).ToList();
        }

        /// <summary>
        /// The highest round, 0 for an empty bracket.
        /// </summary>
        public static int GetCurrentRound()
        {
            return bracketList.Count == 0 ? 0 : bracketList.Max(b => b.Round);
        }

        public static int GetRacesLeftInCurrentRound()
        {
            int round = GetCurrentRound();
            return bracketList.Where(b => b.Round == round && !b.IsRaced).Select(b => b.RaceNum).Distinct().Count();
        }

        /// <summary>
        /// The entry in this lane of the current round's lowest-numbered race not yet raced, or null.
        /// </summary>
        public static BracketModel NextRacer(int lane)
        {
            int round = GetCurrentRound();
            List<BracketModel> notRaced = bracketList.FindAll(b => b.Round == round && !b.IsRaced);
            if (notRaced.Count == 0)
                return null;
            int raceNum = notRaced.Min(b => b.RaceNum);
            return notRaced.Find(b => b.RaceNum == raceNum && b.Lane == lane);
        }

        public static int GetNumberOfBuyBacks(int round)
        {
            return losers(round).Count(b => b.IsBuyBack);
        }

        public static int GetNumberOfLosers(int round)
        {
            return losers(round).Count();
        }

        /// <summary>
        /// The entries that raced and lost in the round, "Bye" left out, as the bracket screen's
        /// Select All picks them.
        /// </summary>
        private static IEnumerable<BracketModel> losers(int round)
        {
            return bracketList.Where(x => x.Win == 2 && x.IsRaced && x.Round == round && x.Name != "Bye");
        }

        public static void InvertBuyBackByBracketId(long id)
        {
            BracketModel entry = bracketList.Find(b => b.Id == id);
            entry.IsBuyBack = !entry.IsBuyBack;
            DataAccess.UpdateBracket(entry);
        }

        /// <summary>
        /// A win becomes a loss; a loss or no result becomes a win.
        /// </summary>
        public static void InvertWinByBracketId(long id)
        {
            BracketModel entry = bracketList.Find(b => b.Id == id);
            entry.Win = entry.Win == 1 ? 2 : 1;
            DataAccess.UpdateBracket(entry);
        }

        /// <summary>
        /// The entry wins and the other entry of its race loses; both are raced and saved.
        /// </summary>
        public static BracketModel PickWinnerByBracketIdReturnLoser(long id)
        {
            BracketModel winner = bracketList.Find(b => b.Id == id);
            BracketModel loser = bracketList.Find(b => b.Round == winner.Round && b.RaceNum == winner.RaceNum && b.Id != id);
            winner.Win = 1;
            winner.IsRaced = true;
            loser.Win = 2;
            loser.IsRaced = true;
            DataAccess.UpdateBrackets(new List<BracketModel> { winner, loser });
            return loser;
        }

        public static int GetNumberOfRacersInBracket()
        {
            return bracketList.Select(b => b.RacerId).Distinct().Count();
        }

        /// <summary>
        /// In the current round, the two entries of a race that ran in these same lanes in their
        /// previous race trade lanes.
        /// </summary>
        public static void fixAlwaysInSameLane()
        {
            int round = GetCurrentRound();
            foreach (var race in bracketList.Where(b => b.Round == round).GroupBy(b => b.RaceNum).Where(r => r.Count() == 2))
            {
                BracketModel a = race.First();
                BracketModel b = race.Last();
                BracketModel lastA = previousEntry(a);
                BracketModel lastB = previousEntry(b);
                if (lastA != null && lastB != null && lastA.Lane == a.Lane && lastB.Lane == b.Lane)
                {
                    int lane = a.Lane;
                    a.Lane = b.Lane;
                    b.Lane = lane;
                    DataAccess.UpdateBrackets(new List<BracketModel> { a, b });
                }
            }
        }

        private static BracketModel previousEntry(BracketModel entry)
        {
            return bracketList.Where(b => b.CarId == entry.CarId && b.Round < entry.Round)
                .OrderByDescending(b => b.Round).ThenByDescending(b => b.RaceNum).FirstOrDefault();
        }

        private const string printFormat = "{0,-16} {1,-12} {2,5} {3,4} {4,4} {5,-5} {6,-3} {7,-7} {8}";

        /// <summary>
        /// Prints the rows the bracket screen shows, in its order and rounds, on the Regular
        /// Printer of Settings.
        /// </summary>
        public static void PrintBracket(bool listByRacer, bool allRounds, int copies)
        {
            LoadBrackets();
            if (listByRacer)
                SortListByRacerAndRacenum();
            else
                SortListByRaceNumAndLane();
            int round = GetCurrentRound();
            List<string> lines = bracketList.Where(b => b.Round == round || allRounds)
                .Select(b => string.Format(printFormat,
                    DataAccess.GetRacerById(b.RacerId)?.Name, b.Name, b.Round, b.RaceNum, b.Lane,
                    b.IsRaced ? "yes" : "", b.Bye ? "bye" : "", b.IsBuyBack ? "buyback" : "", b.Win == 1 ? "W" : b.Win == 2 ? "L" : ""))
                .ToList();
            lines.Insert(0, string.Format(printFormat,
                "Racer", "Car", "Round", "Race", "Lane", "Raced", "Bye", "BuyBack", "Win"));

            string printer = g.FrmSettings.cmbRegularPrinter.Text;
            if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(printer))
            {
                h.MessageOnTop("Choose the Regular Printer in Settings");
                return;
            }
            PrintDocument prtDoc = new PrintDocument();
            prtDoc.PrinterSettings.PrinterName = printer;
            prtDoc.PrinterSettings.Copies = (short)copies;
            prtDoc.DocumentName = "Bracket";
            Font font = new Font("Courier New", 8);
            int next = 0;
            prtDoc.BeginPrint += (sender, e) => next = 0;
            prtDoc.PrintPage += (sender, e) =>
            {
                float y = e.MarginBounds.Top;
                while (next < lines.Count && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.GetHeight(e.Graphics);
                }
                e.HasMorePages = next < lines.Count;
            };
            prtDoc.Print();
        }
    }
}
