/*
 * Feeds raw packets and data lists straight to the DP500 and DP3000 drivers. It then checks the
 * race-completed, stage and firmware events they raise and whether each driver still reports a
 * race on.
 */
using DP900Library;
using DP900sqlite_202005;
using System.Collections.Generic;
using Xunit;

namespace DP900.Tests
{
    /// <summary>
    /// Mono's SerialPort never raises DataReceived, so the packets go to the private method that
    /// the drivers' DataReceived handlers call.
    /// </summary>
    public class DriverTests : ProgramTest
    {
        /// <summary>
        /// Set by the RaceCompletedEvent handler. If the event never fires it stays null, and the
        /// asserts fail on it.
        /// </summary>
        RaceCompletedEventArgs completed;

        /// <summary>
        /// Saves a car so that the run's CarId refers to a stored car.
        /// </summary>
        private static RunModel run(string carName)
        {
            CarModel car = new CarModel { Name = carName };
            DataAccess.SaveCar(car);
            return new RunModel { CarId = car.id };
        }

        [Fact]
        public void DP500_TimingPackets_GiveTheResult_SplitsFromTheLaterReactionTime()
        {
            DP500 dp500 = new DP500();
            g.Hardware = dp500;
            dp500.RaceCompletedEvent += (sender, e) => completed = e;

            dp500.Start(run("A"), run("B"));
            // A bare line must be ignored without ending or breaking off the race.
            Call(dp500, "decodePacket", "\n");     // an empty line
            foreach (string packet in new[] { "S5=20000", "S3=5000", "S4=4000", "S11=100000", "S13=105000", "S12=100000", "S14=110000" })
            {
                Call(dp500, "decodePacket", "@0102123" + packet);
            }

            Assert.Equal(new[] { 1.5m, 10.0m, 10.6m }, new[] { completed.runL.IT1, completed.runL.ET, completed.runR.ET });
            // A split with no packet keeps the value 9999.
            Assert.Equal(new[] { 9999m, 9999m }, new[] { completed.runL.IT2, completed.runR.IT4 });     // never reported
            Assert.Equal(new[] { 1, 2 }, new[] { completed.runL.Position, completed.runR.Position });
            // After both lanes have finished, the driver no longer reports a race on.
            Assert.False(dp500.isRaceOn);
        }

        [Fact]
        public void DP3000_RacePacket_GivesTheResult()
        {
            DP3000 dp3000 = new DP3000();
            g.Hardware = dp3000;
            dp3000.RaceCompletedEvent += (sender, e) => completed = e;

            dp3000.Start(run("A"), run("B"));
            ((List<string>)Field(dp3000, "dataList")).AddRange(new[] { "0", "0", "5000", "4000", "0", "0", "0", "0", "0", "0", "100000", "100000", "105000", "110000" });
            Call(dp3000, "ProcessRaceDataPacket");

            Assert.Equal(new[] { 10.0m, 10.6m }, new[] { completed.runL.ET, completed.runR.ET });
            Assert.Equal(new[] { 1, 2 }, new[] { completed.runL.Position, completed.runR.Position });
            Assert.Equal(new[] { 1, 2 }, new[] { completed.runL.LaneNum, completed.runR.LaneNum });
            Assert.False(dp3000.isRaceOn);
        }

        [Fact]
        public void DP3000_StatusAndVersionPackets()
        {
            DP3000 dp3000 = new DP3000();
            StageSensorsstatusEventArgs stage = null;
            string version = null;
            dp3000.StageStatusEvent += (sender, e) => stage = e;
            dp3000.FirmwareVersionEvent += (sender, e) => version = e.FirmwareVersion;

            // The sensor values arrive as text. The values 20 and 64 turn on both left staging
            // flags and leave only the left finish set in the shared g.mySensorModel.
            Call(dp3000, "SetMySensorModel", "20", "64");
            Call(dp3000, "versionPacket", "DP3000v2.1 ");

            Assert.Equal(new[] { true, true, false, false }, new[] { stage.LeftPrestage, stage.LeftStage, stage.RightPrestage, stage.RightStage });
            Assert.Equal(new[] { 1, 0 }, new[] { g.mySensorModel.LeftFinish, g.mySensorModel.RightFinish });
            // The trailing space of the version packet is trimmed.
            Assert.Equal("DP3000v2.1", version);
        }
    }
}
