/*
 * Gives each test its own temporary folder, pointed to by the process-wide XDG_CONFIG_HOME
 * variable and by the database folder, and deletes the folder on dispose. Parallel runs are turned
 * off because these settings and the static globals in g are shared by the whole process.
 * ProgramTest fills those globals with a DP902 whose timers are stopped, so Sent can read what was
 * queued.
 */
using DP900Library;
using DP900sqlite_202005;
using DP900sqlite_202005.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Timers;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DP900.Tests
{
    /// <summary>
    /// Each test gets a new database, and a settings folder, in a folder of its own.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no dashes, so each test instance gets a
        /// different folder name.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "dp900-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            MyFiles.SetDataBaseFolder(folder);
        }

        public void Dispose()
        {
            // The recursive delete removes the database and the settings together.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A bracket entry of the racer's car, racer and car made on first use.
        /// </summary>
        protected static BracketModel AddEntry(string racerName, int round, int raceNum, int lane, decimal dialin = 10m)
        {
            // An existing racer keeps its first car and dial-in, so the dialin argument only
            // matters the first time a name is used.
            RacerModel racer = DataAccess.GetRacerByName(racerName);
            if (racer == null)
            {
                racer = new RacerModel { Name = racerName };
                DataAccess.SaveRacer(racer);
                DataAccess.SaveCar(new CarModel { Racerid = racer.id, Num = racerName, Name = racerName + "'s car", Dialin = dialin });
            }
            // First throws if a racer found by name has no cars.
            CarModel car = DataAccess.GetCarsByRacerid(racer.id).First();
            BracketModel entry = new BracketModel { Round = round, RaceNum = raceNum, Lane = lane, RacerId = racer.id, CarId = car.id, Num = car.Num, Name = car.Name };
            DataAccess.SaveBrackets(new List<BracketModel> { entry });
            return entry;
        }

        protected static BracketModel Saved(BracketModel entry)
        {
            // This reloads the whole list, and Single throws if no entry or more than one entry
            // has that Id.
            return DataAccess.LoadBracketsList().Single(b => b.Id == entry.Id);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // GetMethod throws if the name is overloaded, and it returns null if the method is
            // missing, so Invoke then fails.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            // Only non-public instance fields are found, and only those declared on the runtime
            // type itself.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    /// <summary>
    /// The program's shared objects as Program.Main makes them, with a DP902 whose sends stay
    /// queued so a test can read them.
    /// </summary>
    public class ProgramTest : TestDatabase
    {
        internal DP902 hardware = new DP902();

        /// <summary>
        /// Both DP902 timers are stopped before anything else uses the hardware.
        /// </summary>
        public ProgramTest()
        {
            ((Timer)Field(hardware, "sendComDataTimer")).Enabled = false;
            ((Timer)Field(hardware, "pollStageSensorsTimer")).Enabled = false;
            g.Controller = new RaceContoller { SpeedTrapInInches = 30 };
            g.mySensorModel = new SensorModel();
            g.FrmSettings = new frmSettings();
            g.FrmBracketSettings = new frmBracketSettings();
            g.Hardware = hardware;
            // The main form is built last, once every other global is set.
            g.FrmMain = new frmMain();
        }

        internal List<string> Sent()
        {
            // ToList copies the queue oldest first, so later sends don't change the result.
            return ((Queue<string>)Field(hardware, "qData")).ToList();
        }
    }
}
