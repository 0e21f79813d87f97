/*
 * Reorders the race numbers of a bracket's highest round to cut down on racers running two races
 * in a row. FixSequence moves that round's non-bye entries from bracketList into runList, where
 * each race is two adjacent entries sharing a RaceNum, then calls swapRaceNum repeatedly and
 * appends the result back. swapRaceNum finds a clash, getSwapIndex picks a race to trade with, and
 * swapRaceNumResort exchanges their numbers and re-sorts runList so the next pass sees the new
 * order.
 */
using DP900Library;
using DP900sqlite_202005;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DP900sqlite_202005 {
    class BracketSequence2 {
        public List<BracketModel> bracketList { get; set; }
        /// <summary>
        /// Working list for the round being fixed, kept in RaceNum then Lane order so entries 2k
        /// and 2k+1 are the two lanes of one race.
        /// </summary>
        private List<BracketModel> runList = new List<BracketModel>();
        private List<BracketModel> runListFixed = new List<BracketModel>();
        private List<bRacerModel> racerStatsList = new List<bRacerModel>();

        private int numberOfRacesLeft;

        private int round;
        /// <summary>
        /// Swaps made by the latest FixSequence call; reset at its start.
        /// </summary>
        private int swapTotal;

        private int currentRaceNum;
        private int lastRace;
        private int racesNotAssigned;

        private int racersLeft;

        private class racerPair {
            private BracketModel racer1;
            private BracketModel racer2;
        }

        public BracketSequence2() {
            bracketList = new List<BracketModel>();
        }
        public void FixSequence() {
            swapTotal = 0;
            // Max throws on an empty bracketList; earlier rounds are left untouched.
            round = bracketList.Max(r => r.Round);

            runList = bracketList.FindAll(r => r.Round == round && r.Bye == false);

            // Removed so AddRange below does not duplicate them; this round's byes stay in place.
            bracketList.RemoveAll(b => b.Round == round && b.Bye == false);

            // Each pass makes at most one swap, so this caps the work at 50 swaps.
            for (int i = 0; i < 50; i++) {
                swapRaceNum();
            }

            bracketList.AddRange(runList);
        }

        /// <summary>
        /// The first race (a pair at an even index) that shares a racer with the race just before
        /// it trades race numbers with the race getSwapIndex finds. getSwapIndex reads up to
        /// bad+3, so the last race is not moved.
        /// </summary>
        private void swapRaceNum() {
            for (int bad = 2; bad + 3 < runList.Count; bad += 2) {
                List<long> racersBefore = new List<long> { runList[bad - 2].RacerId, runList[bad - 1].RacerId };
                if (racersBefore.Contains(runList[bad].RacerId) || racersBefore.Contains(runList[bad + 1].RacerId)) {
                    int swapIndex = getSwapIndex(bad);
                    if (swapIndex != -1) {
                        swapRaceNumResort(bad, swapIndex);
                        swapTotal++;
                    }
                    // Returns even when no partner is found, so later clashes wait for a pass in
                    // which this one has been resolved.
                    return;
                }
            }
        }
        private int getSwapIndex(int bad) {
            int index = -1;
            int numberScreen = 2;
            int startAt;
            int tester;

            // swapRaceNum passes bad of 2 or more, so startAt 1 and tester 2 make bad-startAt and
            // bad-tester the two lanes of the race before bad.
            if (bad == 0 || bad == 1) {
                startAt = 0;
                tester = 0;
            }
            else {
                startAt = 1;
                tester = 2;
            }

            // Candidates are even indexes from 2 with numberScreen+3 inside the list; with 10
            // entries only the races at 2 and 4 are tried.
            for (numberScreen = 2; numberScreen < runList.Count - 4; numberScreen += 2) {
                if (numberScreen != bad && numberScreen != bad - 1 && numberScreen != bad + 1) {
                    // These checks keep the clashing race's racers out of the candidate and the
                    // race after it, so the clashing race has no repeat once moved there.
                    if (runList[numberScreen].RacerId != runList[bad].RacerId && runList[numberScreen].RacerId != runList[bad + 1].RacerId) {
                        if (runList[numberScreen + 2].RacerId != runList[bad].RacerId && runList[numberScreen + 2].RacerId != runList[bad + 1].RacerId) {
                            if (runList[numberScreen + 3].RacerId != runList[bad].RacerId && runList[numberScreen + 3].RacerId != runList[bad + 1].RacerId) {
                                if (runList[bad].RacerId != runList[numberScreen].RacerId && runList[bad].RacerId != runList[numberScreen + 1].RacerId) {
                                    // These checks keep the candidate's racers out of the races
                                    // just before and after bad, so the candidate fits into bad's
                                    // slot.
                                    if (runList[bad - startAt].RacerId != runList[numberScreen].RacerId && runList[bad - startAt].RacerId != runList[numberScreen + 1].RacerId) {
                                        if (runList[bad - tester].RacerId != runList[numberScreen].RacerId && runList[bad - tester].RacerId != runList[numberScreen + 1].RacerId) {
                                            if (runList[bad + 2].RacerId != runList[numberScreen].RacerId && runList[bad + 2].RacerId != runList[numberScreen + 1].RacerId) {
                                                if (runList[bad + 3].RacerId != runList[numberScreen].RacerId && runList[bad + 3].RacerId != runList[numberScreen + 1].RacerId) {
                                                    index = numberScreen;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return index;
        }

        private void swapRaceNumResort(int x, int y) {
            // Both lanes of each race must share a RaceNum, so indexA equals indexB; otherwise a
            // warning is shown and nothing changes.
            if (runList[x].RaceNum == runList[x + 1].RaceNum) {
                if (runList[y].RaceNum == runList[y + 1].RaceNum) {
                    int indexA = runList[x].RaceNum;
                    int indexB = runList[x + 1].RaceNum;

                    runList[x].RaceNum = runList[y].RaceNum;
                    runList[x + 1].RaceNum = runList[y + 1].RaceNum;

                    runList[y].RaceNum = indexA;
                    runList[y + 1].RaceNum = indexB;
                    // The traded pairs move to their new positions: races 3 at 2-3 and 7 at 10-11
                    // swap numbers, and after sorting each pair sits where the other was.
                    runList = runList.OrderBy(r => r.RaceNum).ThenBy(r => r.Lane).ToList();
                }
                else {
                    h.MessageOnTop("warning swapRaceNumResort: Not same lane number");
                }
            }
            else { h.MessageOnTop("warning swapRaceNumResort: Not same lane number"); }
        }

        /// <summary>
        /// A race directly after the racer's last one counts as back-to-back and lengthens the
        /// racer's current run of them; any other race ends that run. lastRaceNum always moves to
        /// this race. Ids missing from racerStatsList are ignored.
        /// </summary>
        private void updatebRacerList(long racerid) {
            bRacerModel racer = racerStatsList.Where(x => x.racerid == racerid).FirstOrDefault();
            if (racer != null) {
                // For races 4, 5 and 6 in a row, currentBackToBack is 1 after 5 and 2 after 6, so
                // worstBacktoBack becomes 2; a gap resets it to 0.
                if (racer.lastRaceNum == currentRaceNum - 1) {
                    racer.TotalBacktoBack += 1;
                    racer.currentBackToBack += 1;
                    if (racer.currentBackToBack > racer.worstBacktoBack) {
                        racer.worstBacktoBack = racer.currentBackToBack;
                    }
                }
                else {
                    racer.currentBackToBack = 0;
                }
                racer.lastRaceNum = currentRaceNum;
            }
        }

        private void addByeRun() {
            // Single throws if runList holds more than one bye; the bye takes the next race
            // number.
            int reRun = runList.FindIndex(r => r.Bye == true);
            if (reRun != -1) {
                BracketModel bye = runList.Single(r => r.Bye == true);
                runList.Remove(bye);
                bye.RaceNum = currentRaceNum;
                currentRaceNum++;
                bracketList.Add(bye);
            }
        }
    }
}
