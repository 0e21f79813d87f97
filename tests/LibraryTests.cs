/*
 * Checks RaceContoller's winner, speed and logging rules, and DataAccess's racer, car, class,
 * bracket, run and column-upgrade queries, against a test database. Each test writes through some
 * DataAccess calls and reads back through others, so the writes and the reads check each other.
 */
using DP900Library;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace DP900.Tests
{
    public class RaceContollerTests : TestDatabase
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so TrueStart, MPH and SpeedTrapInInches set in
        /// one test never reach another.
        /// </summary>
        RaceContoller controller = new RaceContoller();

        /// <summary>
        /// ET is derived as TT less RT; for example, TT 11.0 with RT 0.5 gives ET 10.5.
        /// </summary>
        private static RunModel run(string carName, decimal dialin, decimal rt, decimal tt)
        {
            CarModel car = new CarModel { Name = carName };
            DataAccess.SaveCar(car);
            return new RunModel { CarId = car.id, Dialin = dialin, RT = rt, TT = tt, ET = tt - rt };
        }

        /// <summary>
        /// A TT of 1000 marks a car that did not finish. leftPosition is the left run's place, and
        /// the right run gets the other place.
        /// </summary>
        [Theory]
        [InlineData("Bye", "B", 0, 0, 0.5, 0.5, 10.0, 12.0, 2)]             // a car named Bye loses
        [InlineData("A", "B", 0, 0, -0.01, -0.05, 1000, 1000, 1)]          // both DNF and red-lit: left red-lit by less
        [InlineData("A", "B", 0, 0, -0.05, -0.01, 1000, 1000, 2)]          // both DNF and red-lit: right red-lit by less
        [InlineData("A", "B", 0, 0, 0.5, 0.5, 1000, 12.0, 2)]              // left did not finish
        [InlineData("A", "B", 0, 0, -0.01, 0.5, 10.0, 12.0, 2)]            // left red light
        [InlineData("A", "B", 10.0, 10.0, 0.5, 0.5, 10.4, 10.45, 2)]       // both broke out: the closer to its dial-in wins
        [InlineData("A", "B", 10.0, 10.0, 0.5, 0.5, 10.4, 11.0, 2)]        // left broke out
        [InlineData("A", "B", 10.0, 10.5, 0.5, 0.5, 11.0, 11.2, 2)]        // win margin after the dial-in head start
        public void ComputeRaceWinner_FollowsTheRules(string carL, string carR, double dialinL, double dialinR,
            double rtL, double rtR, double ttL, double ttR, int leftPosition)
        {
            RunModel left = run(carL, (decimal)dialinL, (decimal)rtL, (decimal)ttL);
            RunModel right = run(carR, (decimal)dialinR, (decimal)rtR, (decimal)ttR);

            // In the last case the ETs are 10.5 and 10.7, which is 0.5 and 0.2 over dial-ins of
            // 10.0 and 10.5, so the right car wins. In the both-broke-out case the left is 0.1
            // under and the right 0.05 under.
            controller.ComputeRaceWinner(left, right);

            Assert.Equal(leftPosition, left.Position);
            Assert.Equal(3 - leftPosition, right.Position);
        }

        [Fact]
        public void ComputeRaceWinner_TrueStartBothRedLit_TheLaterRedLightWins()
        {
            controller.TrueStart = true;
            RunModel left = run("A", 10m, -0.05m, 10.5m);
            RunModel right = run("B", 12m, -0.01m, 12.5m);

            controller.ComputeRaceWinner(left, right);

            // Both RTs are negative; the right car's -0.01 is the later red light.
            Assert.Equal(1, right.Position);
        }

        [Theory]
        [InlineData(true, 10.02, 10.04, 85.227)]
        [InlineData(false, 10.02, 10.04, 137.160)]
        [InlineData(true, 10.04, 10.04, 0)]
        public void CalculateSpeed_OverTheTrapInMphOrKph(bool mph, double speedTime, double finishTime, double speed)
        {
            // 30 inches in 0.02 s is 1500 in/s, which is 85.227 mph, or 38.1 m/s and 137.160 km/h.
            // Equal times must give 0.
            controller.SpeedTrapInInches = 30;
            controller.MPH = mph;

            Assert.Equal((decimal)speed, Math.Round(controller.CalculateSpeed((decimal)speedTime, (decimal)finishTime), 3));
        }

        [Fact]
        public void LogRace_SavesBothRuns()
        {
            DateTime time = new DateTime(2026, 5, 1, 14, 30, 0);
            RunModel left = new RunModel { RacerId = 1, CarId = 2, LaneNum = 1, Dialin = 10.5m, RT = 0.512m, TT = 11.1234m, ET = 10.6114m, Position = 1, Time = time };
            // The right run has no ET and a TT of 1000, which the log must store as a DNF.
            RunModel right = new RunModel { RacerId = 3, CarId = 4, LaneNum = 2, TT = 1000m, Position = 2, Time = time };

            controller.LogRace(left, right);

            List<RunModel> runs = DataAccess.LoadRuns();
            Assert.Equal(2, runs.Count);
            // Values with four decimal places come back unchanged, and the left run, logged first,
            // comes back first.
            Assert.Equal(new[] { 0.512m, 10.6114m, 10.5m }, new[] { runs[0].RT, runs[0].ET, runs[0].Dialin });
            Assert.Equal(time, runs[0].Time);
            Assert.True(runs[1].DNF);
            // LogRace must fill in each run's id, because these lookups compare against it. An id
            // of 999 matches no run and gives null.
            Assert.Equal(right.id, DataAccess.GetLastRunByCarid(4).id);
            Assert.Equal(10.6114m, DataAccess.GetRunById((int)left.id).ET);
            Assert.Null(DataAccess.GetRunById(999));
        }
    }

    public class DataAccessTests : TestDatabase
    {
        [Fact]
        public void Racers_SaveOnceByNameUpdateAndDelete()
        {
            RacerModel racer = new RacerModel { Name = "Ann" };
            long id = DataAccess.SaveRacer(racer);

            // A second racer with a name already saved is refused with -1.
            Assert.Equal(-1, DataAccess.SaveRacer(new RacerModel { Name = "Ann" }));
            racer.Name = "Ann Lee";
            DataAccess.UpdateRacer(racer);
            // The new name is read back through the racer's Bib.
            Assert.Equal("Ann Lee", DataAccess.GetRacerById(id).Bib);
            Assert.True(DataAccess.DeleteRacerById(id));
            Assert.Empty(DataAccess.LoadRacers());
        }

        [Fact]
        public void Cars_MergeAndDeleteByRacerAndByName()
        {
            CarModel car = new CarModel { Racerid = 7, Num = "11", Name = "Nova", Dialin = 9.87m };
            car.id = DataAccess.MergeCar(car);
            // Merging a car with the same racer and number but no id gives 0. The later merge of
            // the car that holds its id changes its dial-in.
            Assert.Equal(0, DataAccess.MergeCar(new CarModel { Racerid = 7, Num = "11" }));
            car.Dialin = 9.9m;
            DataAccess.MergeCar(car);
            DataAccess.SaveCar(new CarModel { Racerid = 7, Num = "12", Name = "Vega" });
            DataAccess.SaveCar(new CarModel { Racerid = 8, Num = "13", Name = "Duster" });

            Assert.Equal(9.9m, DataAccess.GetCarById(car.id).Dialin);
            // Racer 7 has two cars, Nova and Vega. DeleteCarByName returns the car it removed.
            Assert.Equal(2, DataAccess.DeleteCarsByRacerid(7));
            Assert.Equal("Duster", DataAccess.DeleteCarByName("Duster").Name);
            Assert.Empty(DataAccess.LoadCars());
        }

        [Fact]
        public void Lookups_OfARacerOrCarThatIsNotThere_FindNothing()
        {
            long id = DataAccess.SaveRacer(new RacerModel { Name = "Ann" });
            DataAccess.SaveCar(new CarModel { Racerid = id, Num = "11", Name = "Nova" });

            Assert.Equal("11", DataAccess.GetCarByCarNameAndRacerBib("Nova", "Ann").Num);
            Assert.Null(DataAccess.GetCarByCarNameAndRacerBib("Vega", "Ann"));
            Assert.Null(DataAccess.GetCarByCarNameAndRacerBib("Nova", "Bob"));
            Assert.Null(DataAccess.GetCarByCarNameAndRacerName("Nova", "Bob"));
            Assert.Null(DataAccess.GetCarByCarNumAndRacerBib("12", "Ann"));
            Assert.Null(DataAccess.GetCarByCarNumAndRacerBib("11", "Bob"));
            Assert.Empty(DataAccess.LoadRunsByName("Bob"));
            // Updates aimed at a car or record that does not exist must neither throw nor create a
            // bracket row.
            DataAccess.UpdateBracketByCarid(new BracketModel { CarId = 5, Win = 1 });
            DataAccess.UpdateBracketByRecord(new BracketModel { Id = 5, Win = 1 });
            Assert.Empty(DataAccess.LoadBracketsList());
        }

        [Fact]
        public void GetClassById_ReadsTheClassNotTheCarOfThatId()
        {
            // With both tables empty, the car and the class get the same id. A read of the car
            // table would then still find a row, but not the name Stock.
            DataAccess.SaveCar(new CarModel { Name = "Nova" });
            long id = DataAccess.SaveClass(new ClassModel { Name = "Stock" });

            Assert.Equal("Stock", DataAccess.GetClassById(id).Name);
        }

        [Fact]
        public void Brackets_SavedTogetherThenUpdated()
        {
            List<BracketModel> bracket = new List<BracketModel>
            {
                new BracketModel { Round = 1, RaceNum = 1, Lane = 1, Name = "Nova" },
                new BracketModel { Round = 1, RaceNum = 1, Lane = 2, Name = "Vega" }
            };
            // Both entries are saved in one call. The later UpdateBracket must change only the
            // second entry, which is read back in the order saved.
            DataAccess.SaveBrackets(bracket);
            bracket[1].Win = 1;
            bracket[1].RT = 0.45m;
            DataAccess.UpdateBracket(bracket[1]);

            List<BracketModel> saved = DataAccess.LoadBracketsList();
            Assert.Equal(new[] { "Nova", "Vega" }, saved.Select(b => b.Name));
            Assert.Equal(1, saved[1].Win);
            Assert.Equal(0.45m, saved[1].RT);
        }

        [Fact]
        public void Upgrades_AddTheNewColumnsToOldTables_Once()
        {
            string oldFolder = Path.Combine(folder, "old");
            Directory.CreateDirectory(oldFolder);
            // DataDirectory is moved to the new folder before any table is made, so the bare
            // tables and the upgrades meet in one database there.
            AppDomain.CurrentDomain.SetData("DataDirectory", oldFolder);
            execute("CREATE TABLE Bracket (Id INTEGER PRIMARY KEY); CREATE TABLE Run (id INTEGER PRIMARY KEY)");

            // The result of the Time upgrade is not checked, but the final SELECT fails if any of
            // the four columns is missing.
            DataAccess.AddTimeFieldToRunTable();
            Assert.True(DataAccess.AddSpeed2FieldToRunTable());
            Assert.True(DataAccess.AddRTFieldToBracketTable());
            Assert.True(DataAccess.AddETFieldToBracketTable());
            // A second call for a column that is already there returns false.
            Assert.False(DataAccess.AddETFieldToBracketTable());
            execute("SELECT Time, Speed2 FROM Run; SELECT RT, ET FROM Bracket");
        }

        private static void execute(string sql)
        {
            // Opens a new connection for each call, so the command may hold several statements
            // separated by semicolons.
            using (SQLiteConnection connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString))
            {
                connection.Open();
                new SQLiteCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }
}
