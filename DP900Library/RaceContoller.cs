/*
 * Converts raw timer values into trap speed, saves a pair of runs through DataAccess, and decides
 * which lane wins a race. ComputeRaceWinner first fills each run's win margin and its ET minus
 * dial-in, then applies its rules in a fixed order: bye, double and single did-not-finish, red
 * lights, breakout, win margin, and finally trap speed for a tie. Each rule that settles the race
 * sets the winner's Position to 1 and returns, so earlier rules take precedence over later ones.
 * TrueStart, SpeedTrapInInches and MPH are read on each call, so they must be set before results
 * are computed.
 */
using System;

namespace DP900Library
{
    public class RaceContoller
    {
        /// <summary>
        /// When set, a race where both lanes red-light is decided by raw reaction time; when clear,
        /// by reaction time minus dial-in.
        /// </summary>
        public bool TrueStart;
        /// <summary>
        /// Distance between the speed trap timing points, in inches; while it is 0 every computed
        /// speed is 0.
        /// </summary>
        public decimal SpeedTrapInInches { get; set; }
        /// <summary>
        /// Chooses miles per hour (the default) or kilometres per hour for CalculateSpeed.
        /// </summary>
        public bool MPH { get; set; } = true;

        public RaceContoller()
        {
        }

        /// <summary>
        /// Divides the trap distance by the time between the two timestamps, which are taken as
        /// seconds. Example: a 792 inch trap with timestamps 10.0 and 10.5 gives 792 * 3600 / 5280
        /// / 12 = 45, then 45 / 0.5 = 90 mph, or about 144.84 kph.
        /// </summary>
        public decimal CalculateSpeed(decimal SpeedTimeStamp, decimal TotalTimeStamp)
        {
            decimal deltaTime = (TotalTimeStamp - SpeedTimeStamp);
            decimal speed;
            // Equal timestamps would divide by zero, so the speed is reported as 0 instead.
            if (deltaTime == 0)
                return 0;

            if (MPH)
            {
                // Inches become feet (/12), feet become miles (/5280), and per second becomes per
                // hour (*3600).
                speed = (SpeedTrapInInches * 3600 / 5280 / 12) / deltaTime;
            }
            else // Return in KPH
            {
                speed = (SpeedTrapInInches * 3600 / 5280 / 12) / deltaTime;
                // The mph result is multiplied by the miles-to-kilometres factor.
                speed = speed * Convert.ToDecimal(1.60934);
            }

            return speed;
        }

        /// <summary>
        /// Persists both runs of a race through DataAccess, left first.
        /// </summary>
        public void LogRace(RunModel runLeft, RunModel runRight)
        {
            DataAccess.SaveRun(runLeft);
            DataAccess.SaveRun(runRight);
        }

        /// <summary>
        /// Fills WM, ET_DI and Position on both runs and returns nothing, so callers read the
        /// outcome from the runs. TT, ET, RT, Dialin, CarId and Speed must already be set.
        /// </summary>
        public void ComputeRaceWinner(RunModel runLeft, RunModel runRight)
        {
            decimal leftDialin = runLeft.Dialin;
            decimal rightDialin = runRight.Dialin;

            // The two margins are always negatives of each other. Example: left TT 10.50 with dial
            // 10.40 and right TT 10.60 with dial 10.45 give left WM 0.10 - 0.05 = 0.05 and right
            // WM -0.05.
            runLeft.WM = runRight.TT - runLeft.TT + leftDialin - rightDialin;
            runRight.WM = runLeft.TT - runRight.TT + rightDialin - leftDialin;

            // A negative ET_DI means the car ran quicker than its dial-in, that is, it broke out.
            runLeft.ET_DI = runLeft.ET - runLeft.Dialin;
            runRight.ET_DI = runRight.ET - runRight.Dialin;

            //
            // Default Position  and have falst start validation
            //
            runRight.Position = 2;
            // Every later branch sets only the winner to 1, so both runs must start at 2.
            runLeft.Position = 2;

            //
            // if a car is named Bye it is a bye run and the other car gets position 1
            //
            if (DataAccess.GetCarById(runLeft.CarId).Name == "Bye")
            {
                // The bye checks run before the DNF and red-light checks, so a car facing a bye
                // wins whatever its times. If both cars are named Bye, the left check fires first
                // and the right lane gets 1.
                runLeft.Position = 2;
                runRight.Position = 1;
                return;
            }
            if (DataAccess.GetCarById(runRight.CarId).Name == "Bye")
            {
                runLeft.Position = 1;
                runRight.Position = 2;
                return;
            }

            // both car DNF
            if (runLeft.DNF && runRight.DNF)
            {
                // set positions based on reaction time alone
                if (runLeft.RT < 0 && runRight.RT >= 0)
                {
                    // With both runs DNF, only a red light separates them: the lane without a
                    // negative RT wins.
                    runRight.Position = 1;
                    runLeft.Position = 2;
                    return;
                }
                if (runLeft.RT >= 0 && runRight.RT < 0)
                {
                    runRight.Position = 2;
                    runLeft.Position = 1;
                    return;
                }
                // When both red-lit, the RT closer to zero wins; for example, left -0.02 beats
                // right -0.05.
                if (runLeft.RT < 0 && runRight.RT < 0)
                {
                    // this is true false start
                    if (runLeft.RT > runRight.RT)
                    {
                        runLeft.Position = 1;
                        runRight.Position = 2;
                        return;
                    }
                    if (runLeft.RT < runRight.RT)
                    {
                        runLeft.Position = 2;
                        runRight.Position = 1;
                        return;
                    }
                }

                // Reached when neither lane red-lit or both have the same negative RT; the left
                // lane is given the win.
                runLeft.Position = 1;
                runRight.Position = 2;
                return;
            }

            // left car did not finish
            if (runLeft.DNF)
            {
                // A single DNF loses regardless of reaction time or margin.
                runRight.Position = 1;
                runLeft.Position = 2;
                return;
            }

            // right car did not finish
            if (runRight.DNF)
            {
                runLeft.Position = 1;
                runRight.Position = 2;
                return;
            }

            // Next: Check both red light times, must be different
            // Usually used when there is no eletonic false start
            if ((runLeft.RT < 0) && (runRight.RT < 0))
            {
                // True start does both cars touching iedle
                // and reaction times is less than 0, Fastest reaction time wins
                if (TrueStart && (runLeft.RT < 0) && (runRight.RT < 0) && (runLeft.RT != runRight.RT))
                {
                    // With TrueStart, the lane with the more negative RT loses. For example, left
                    // -0.03 against right -0.01 gives right the win. Equal RTs fall through to
                    // later rules.
                    if (runLeft.RT < runRight.RT)
                    {
                        runRight.Position = 1;
                        return;
                    }
                    runLeft.Position = 1;
                    return;
                }
                // NOT True start
                else if (!TrueStart && (runLeft.RT < 0) && (runRight.RT < 0) && (runLeft.RT - runLeft.Dialin != runRight.RT - runRight.Dialin))
                {
                    //  R/T - D/I
                    // more negative wins
                    if (runLeft.RT - runLeft.Dialin < runRight.RT - runRight.Dialin)
                    {
                        // Without TrueStart, RT minus dial-in is compared and the smaller value
                        // loses. For example, left -0.02 with dial 10.00 gives -10.02 and right
                        // -0.02 with dial 9.50 gives -9.52, so right wins.
                        runRight.Position = 1;
                        return;
                    }
                    if (runLeft.RT - runLeft.Dialin > runRight.RT - runRight.Dialin)
                    {
                        runLeft.Position = 1;
                        return;
                    }
                }
            }

            // One car is Breakout
            //
            if (runLeft.RT != runRight.RT)
            {
                // When the RTs differ, a negative left RT hands the race to the right lane before
                // the right RT is checked. This also settles both-red-light cases that the rules
                // above left tied.
                if (runLeft.RT < 0)
                {
                    runRight.Position = 1;
                    return;
                }
                if (runRight.RT < 0)
                {
                    runLeft.Position = 1;
                    return;
                }
            }

            // Next: Breakout/handicap. Two oct cars ,Two pro cars
            if ((runLeft.Dialin != 0) && (runRight.Dialin != 0))
            {
                // Both cars are break out
                if ((runLeft.ET_DI) < 0 && (runRight.ET_DI) < 0)
                {
                    // the diff is close to zero wins
                    if (runLeft.ET_DI < runRight.ET_DI)
                    {
                        // With both dial-ins non-zero and both cars broken out, the more negative
                        // ET_DI loses, so the run closer to its dial-in wins; for example, -0.05
                        // beats -0.10.
                        runRight.Position = 1;
                        return;
                    }
                    if (runLeft.ET_DI > runRight.ET_DI)
                    {
                        runLeft.Position = 1;
                        return;
                    }
                }
                // Breakout / handicap
                else
                {
                    // When only one car broke out, that lane loses; when neither did, control
                    // falls through to the win margin.
                    if ((runLeft.ET_DI) < 0)
                    {
                        runRight.Position = 1;
                        return;
                    }
                    if ((runRight.ET_DI) < 0)
                    {
                        runLeft.Position = 1;
                        return;
                    }
                }
            }

            // Next: win margin
            if (runLeft.WM > runRight.WM)
            {
                // The larger win margin wins.
                runLeft.Position = 1;
                return;
            }
            if (runLeft.WM < runRight.WM)
            {
                runRight.Position = 1;
                return;
            }

            // Only tie should happen here
            if (runLeft.WM == runRight.WM)
            {
                // With equal margins, the higher trap speed wins; if the speeds are also equal,
                // the right lane wins.
                if (runLeft.Speed > runRight.Speed)
                    runLeft.Position = 1;
                else
                    runRight.Position = 1;
                return;
            }
        }
    }
}
