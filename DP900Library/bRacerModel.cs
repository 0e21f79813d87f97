/*
 * Holds per-racer tallies: total and remaining cars, back-to-back counts and the last race number,
 * with no behavior.
 */
namespace DP900Library
{
    public class bRacerModel
    {
        public long racerid { get; set; }
        public int totalCars { get; set; }
        public int CarsLeft { get; set; }
        public int currentBackToBack { get; set; }
        public int worstBacktoBack { get; set; }
        public int TotalBacktoBack { get; set; }
        public int lastRaceNum { get; set; }
    }
}
