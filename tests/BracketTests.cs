/*
 * Checks how Bracket and BracketSequence2 order and pair the entries saved to the test database,
 * and checks that both registration code checks refuse bad input.
 */
using DP900Library;
using DP900sqlite_202005;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DP900.Tests
{
    public class BracketTests : TestDatabase
    {
        [Fact]
        public void NextRacer_IsInTheLowestRaceNotRacedOfTheCurrentRound()
        {
            // Old is in an earlier round, so it is passed over even though it has not raced. With
            // Ann and Bob marked raced, Cal and Dee in race 2 are next, and one race is left.
            AddEntry("Old", 1, 5, 1);
            BracketModel ann = AddEntry("Ann", 2, 1, 1);
            BracketModel bob = AddEntry("Bob", 2, 1, 2);
            BracketModel cal = AddEntry("Cal", 2, 2, 1);
            BracketModel dee = AddEntry("Dee", 2, 2, 2);
            ann.IsRaced = bob.IsRaced = true;
            DataAccess.UpdateBrackets(new List<BracketModel> { ann, bob });

            Bracket.LoadBrackets();

            Assert.Equal(new[] { cal.Id, dee.Id }, new[] { Bracket.NextRacer(1).Id, Bracket.NextRacer(2).Id });
            Assert.Equal(1, Bracket.GetRacesLeftInCurrentRound());
            // Once every loaded entry is marked raced, NextRacer has no entry to give and returns
            // null.
            Bracket.bracketList.ForEach(b => b.IsRaced = true);
            Assert.Null(Bracket.NextRacer(1));
        }

        [Fact]
        public void FixAlwaysInSameLane_SwapsOnlyARaceWhoseCarsKeptTheirLanes()
        {
            // In round 1 Ann and Cal race in lane 1. In round 2 Ann and Bob kept their lanes, so
            // they are swapped to lanes 2 and 1. Dee and Cal already changed lanes and stay put.
            AddEntry("Ann", 1, 1, 1);
            AddEntry("Bob", 1, 1, 2);
            AddEntry("Cal", 1, 2, 1);
            AddEntry("Dee", 1, 2, 2);
            BracketModel ann = AddEntry("Ann", 2, 1, 1);
            BracketModel bob = AddEntry("Bob", 2, 1, 2);
            BracketModel dee = AddEntry("Dee", 2, 2, 1);
            BracketModel cal = AddEntry("Cal", 2, 2, 2);

            Bracket.LoadBrackets();
            Bracket.fixAlwaysInSameLane();

            Assert.Equal(new[] { 2, 1, 1, 2 }, new[] { Saved(ann).Lane, Saved(bob).Lane, Saved(dee).Lane, Saved(cal).Lane });
        }

        [Fact]
        public void FixSequence_MovesABackToBackRaceAway()
        {
            string[] racers = { "A", "B", "A", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
            BracketSequence2 sequence = new BracketSequence2();
            for (int i = 0; i < racers.Length; i++)
            {
                // RacerId takes the letter's char code, so both A entries share one id and race
                // back to back in races 1 and 2. The expected order swaps race 2 with race 4.
                sequence.bracketList.Add(new BracketModel { Round = 1, RaceNum = i / 2 + 1, Lane = i % 2 + 1, RacerId = racers[i][0], Name = racers[i] });
            }

            sequence.FixSequence();

            List<string> order = sequence.bracketList.OrderBy(b => b.RaceNum).ThenBy(b => b.Lane).Select(b => b.Name).ToList();
            Assert.Equal(new[] { "A", "B", "F", "G", "D", "E", "A", "C", "H", "I", "J", "K" }, order);
        }
    }

    public class RegisterTests
    {
        [Theory]
        [InlineData("Al", "Bo", null)]
        [InlineData("Al", "Bo", "12")]
        [InlineData("A", "Bo", "XX12345")]
        [InlineData("Al", "Bo", "XX00000")]
        public void ClockCode_WrongOrShort_IsRefused(string firstName, string lastName, string code)
        {
            // Every case, from a missing code to one of the wrong length or content, must fail
            // both the clock check and the bracket check.
            Assert.False(Register.IsRegistrationClockCodeValid(firstName, lastName, code));
            Assert.False(Register.IsRegistrationBracketCodeValid(firstName, lastName, code));
        }
    }
}
