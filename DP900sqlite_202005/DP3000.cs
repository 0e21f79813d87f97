/*
 * Drives a two-lane drag-race timing device over a serial port. Settings and commands go out as
 * short text lines, and replies arrive on the port's DataReceived thread, where responseHandler
 * builds them into lines and packets. While no race is on, a timer sends a sensor poll every 200
 * ms, and each two-line reply updates StageStatusEvent and g.mySensorModel. Start sets isRaceOn
 * and sends the start command; a fourteen-line packet then carries both lanes' times in
 * ten-thousandths of a second. ProcessRaceDataPacket converts those times, picks the winner,
 * raises RaceCompletedEvent and clears isRaceOn so polling resumes. Version replies set
 * TrackmateFound, which AutoSetComPort waits on while probing each port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DP900sqlite_202005.h;
using System.Diagnostics;
using DP900Library;
using System.Threading;
using System.Windows.Forms;
using slots = DP900sqlite_202005;
using System.IO.Ports;
using System.Xml.Linq;
using System.Timers;

namespace DP900sqlite_202005
{
    class DP3000 : IHardware
    {
        #region variables
        /// <summary>
        /// Characters of the line being received. It is static, so every instance shares it, and it
        /// is reset on each '\n', on Start and when it grows past packetMaxLength.
        /// </summary>
        static string comString = "";
        RunModel run1;
        RunModel run2;
        StageSensorsstatusEventArgs StageSensorsArgs;
        /// <summary>
        /// Seconds the left stage beam has been clear, increased by 0.200 per sensor reply and
        /// reset to zero when the beam is set; RightStageTimeOn does the same for the right lane.
        /// </summary>
        public Decimal LeftStageTimeOn;
        public Decimal RightStageTimeOn;
        /// <summary>
        /// Longest line responseHandler keeps; past 120 characters the partial line is dropped, so
        /// noise without line ends can't grow it without bound.
        /// </summary>
        const int packetMaxLength = 120;

        #endregion variables
        SerialPort serialPort;   //the serial port we use to communicate with the hardware
        /// <summary>
        /// Set by versionPacket on the serial receive thread and read by AutoSetComPort's wait
        /// loop.
        /// </summary>
        bool TrackmateFound = false;
        public bool isRaceOn { get; set; }
        char packetType = ' ';
        DP900Library.structSyncResult SyncResult;
        structStageStatus stageStatus;
        public struct StageStatusResult
        {
            public byte a;
            public byte b;
       }
 

        /// <summary>
        /// Indexes into dataList for a fourteen-line race packet: left-lane values sit at even
        /// positions 2 to 12 and right-lane ones (sensorR) at odd positions 3 to 13; positions 0
        /// and 1 are not read.
        /// </summary>
        enum sensorL
        {
            RT = 2,
            IT1 = 4,
            IT2 = 6,
            IT3 = 8,
            ITspeed = 10,
            TT = 12,

        }
        enum sensorR
        {
            RT = 3,
            IT1 = 5,
            IT2 = 7,
            IT3 = 9,
            ITspeed = 11,
            TT = 13,

        }
        #region Events

        public event EventHandler<FirmwareVersionEventArgs> FirmwareVersionEvent;
        public event EventHandler<RaceCompletedEventArgs> RaceCompletedEvent;
        public event System.Action RaceStartedEvent;
        public event System.Action CarsStaggedEvent;
        public event EventHandler<EventArgs> TickEvent;
        public event EventHandler<StageSensorsstatusEventArgs> StageStatusEvent;
        public event EventHandler<RaceCompletedEventArgs> RaceDataEvent;
        #endregion Events

        /// <summary>
        /// Read only once, in the constructor; setting it later does not change the poll timer's
        /// interval.
        /// </summary>
        public int PollStageSensorsMilliseconds { get; set; } = 200;
        System.Timers.Timer pollStageSensorsTimer = new System.Timers.Timer();
        System.Timers.Timer TurnLightsOffTimer = new System.Timers.Timer();

        char packetEndChar = '\n';
        /// <summary>
        /// Completed non-empty lines received since the last processed packet; a '!' arriving with
        /// two lines is a sensor reply and with fourteen a race result.
        /// </summary>
        List<string> dataList = new List<string>();
        List<string> dataList2 = new List<string>();
        private FirmwareVersionEventArgs FirmwareVersionArgs = new FirmwareVersionEventArgs();

        private struct structStageStatus
        {
            public byte leftPrestage;
            public byte leftStage;
            public byte rightPrestage;
            public byte rightStage;
        }

        /// <summary>
        /// The poll timer starts here at 200 ms, before any port is open; until one is, each tick's
        /// send is dropped by sendToPortLn. Removing the handler before adding it keeps one
        /// subscription.
        /// </summary>
        public DP3000()
        {
            isRaceOn = false;
            pollStageSensorsTimer.Elapsed -= new ElapsedEventHandler(OnPollStageSensorsTimerEvent);
            pollStageSensorsTimer.Elapsed += new ElapsedEventHandler(OnPollStageSensorsTimerEvent);
            pollStageSensorsTimer.Interval = PollStageSensorsMilliseconds;
            pollStageSensorsTimer.Enabled = true;
        }

        /// <summary>
        /// Runs on a timer thread. While a race is on, polling stops so sensor replies don't mix
        /// with the race packet in dataList.
        /// </summary>
        private void OnPollStageSensorsTimerEvent(object sender, ElapsedEventArgs e)
        {
            if (isRaceOn == false)
                TestSensors();
        }

        /// <summary>
        /// Pushes every setting in a fixed order, ending with tree off, sensor inversion, both tree
        /// times, true start and I. Times are sent as ten-thousandths: a full-tree time of 0.5 s
        /// becomes 5000 and a 10 s timeout becomes 100000.
        /// </summary>
        public void SendAllConfigSettingsToHardware()
        {

            // An empty box is filled with .500 and written back to the form, so decimal.Parse
            // below doesn't throw on empty text.
            if (g.FrmSettings.txtFullTreeOnTimeSeconds.Text == "")
                g.FrmSettings.txtFullTreeOnTimeSeconds.Text = ".500";

            string strValue = (decimal.Parse(g.FrmSettings.txtFullTreeOnTimeSeconds.Text) * 10000).ToString();
            sendToPortLn("B" + strValue);

            int x = h.StrToInt(g.FrmSettings.cmbTimeOut.Text) * 10000;
            SetTimout(x);

            SetTreeSignal(1);

            if (g.FrmSettings.optPlaceCarInStageBeam.Checked)
                SetRealStage();

            else
                SetFakeStage();


            // Also re-enables sensor polling.
            TurnTreeOff();

            if (g.FrmSettings.chkInvertSensorSignal.Checked)
                sendToPortLn("Y");
            else
                sendToPortLn("X");

            #region ProTree
            int ticks = (int)(h.StrToDecimal(g.FrmSettings.txtProTreeOnTime.Text, 3) * 10000);
            this.SetProTreeTime(ticks);
            #endregion ProTree

            #region full
            int ticks2 = (int)(h.StrToDecimal(g.FrmSettings.txtFullTreeOnTimeSeconds.Text, 3) * 10000);
            this.SetFullTreeTime(ticks2);
            #endregion full

            if (g.FrmSettings.chkTrueStart.Checked)
            {
                SetTrueStartOn();
            }
            else
            {
                SetTrueStartOff();
            }
            sendToPortLn("I");

        }

        /// <summary>
        /// Dial-ins in seconds are turned into ten-thousandths and only their difference is sent
        /// after A, as two lines. The difference goes first when dialin1 is smaller, else second,
        /// and the other line is 0. For example, 7.5 and 8.0 give 75000 and 80000, so 5000 then 0
        /// are sent.
        /// </summary>
        public void SendDialin(string strDialin1 = "0", string strDialin2 = "0")
        {
            int dialin1 = (int)(h.StrToDecimal(strDialin1, 3) * 10000);
            int dialin2 = (int)(h.StrToDecimal(strDialin2, 3) * 10000);
            sendToPortLn("A");
            int lane1Dialin = Math.Abs(dialin1 - dialin2);
            if (dialin1 < dialin2)
            {
                sendToPortLn(lane1Dialin.ToString());
                sendToPortLn("0");
            }
            else
            {
                sendToPortLn("0");
                sendToPortLn(lane1Dialin.ToString());
            }
        }
        /// <summary>
        /// Marks the race on, which stops polling, and stores both lanes' run models for the race
        /// packet. RaceStartedEvent fires before the start command goes out.
        /// </summary>
        public void Start(RunModel runL, RunModel runR)
        {
            isRaceOn = true;
            run1 = runL; run2 = runR;
            packetType = 'N';
            RaceStartedEvent?.Invoke();

            // If anything in here throws, isRaceOn goes back to false so polling restarts;
            // RaceStartedEvent has already fired by then.
            try
            {
                packetEndChar = '!';
                comString = "";
                // Clearing the partial line and dataList keeps leftover sensor lines from being
                // counted into the fourteen-line race packet.
                dataList.Clear();

                // Tree type indexes 3, 4 and 5 send P; every other selection sends N.
                if (g.FrmMain.cmbTreeType.SelectedIndex == 4
                    || g.FrmMain.cmbTreeType.SelectedIndex == 3
                    || g.FrmMain.cmbTreeType.SelectedIndex == 5
                    )
                    this.sendToPortLn("P");
                else
                    this.sendToPortLn("N");

            }
            catch { isRaceOn = false; }
        }

        /// <summary>
        /// Re-enables polling, which RunLightShow turns off, then sends O.
        /// </summary>
        public void TurnTreeOff()
        {
            pollStageSensorsTimer.Enabled = true;
            sendToPortLn("O");
        }
        /// <summary>
        /// Returns at once; the real version arrives later on the receive thread and is delivered
        /// through FirmwareVersionEvent.
        /// </summary>
        public string GetVersion()
        {
            if (serialPort == null)
                return "Serial Port Not Open";

            sendToPortLn("V");
            return "-";
        }

        public void SetRealStage()
        {
            this.sendToPortLn("R");
        }

        public void SetFakeStage()
        {
            this.sendToPortLn("S");
        }

        public void TurnOnWinLightsLeft()
        {
            sendToPortLn("1");
        }

        public void TurnOnWinLightsRight()
        {
            sendToPortLn("2");
        }

        public void TurnOnLeftTopYellow()
        {
            sendToPortLn("GL31");
        }

        public void TurnOnRightTopYellow()
        {
            sendToPortLn("GR31");
        }

        /// <summary>
        /// The lane string is sent as the command itself, so "1" and "2" are the same commands
        /// TurnOnWinLightsLeft and TurnOnWinLightsRight send.
        /// </summary>
        public void FlashGreenLight(string lane)
        {

            sendToPortLn(lane);
        }

        /// <summary>
        /// Polling stays off until TurnTreeOff enables it again.
        /// </summary>
        public void RunLightShow()
        {

            pollStageSensorsTimer.Enabled = false;

            sendToPortLn("J");

        }

        public void SetTimout(int timeOut)
        {

            string strValue = timeOut.ToString();

            sendToPortLn("C" + strValue);
        }

        public void SetDeglitch(int ticks)
        {
            string strValue = ticks.ToString();
            sendToPortLn("C" + strValue);
        }

        public void SetTrueStartOn()
        {
            sendToPortLn("t1");
        }

        public void SetTrueStartOff()
        {
            sendToPortLn("t0");
        }
        public void SetProTreeTime(int ticks)
        {
            string strValue = ticks.ToString();
            sendToPortLn("B" + strValue);
        }
        public void SetFullTreeTime(int ticks)
        {
            string strValue = ticks.ToString();
            sendToPortLn("K" + strValue);
        }




        /// <summary>
        /// The command depends only on the invert-tree checkbox, not on value: U0 when checked, U1
        /// otherwise.
        /// </summary>
        public void SetTreeSignal(int value)
        {
            if (g.FrmSettings.chkInvertTreeSignal.Checked)
                sendToPortLn("U0");

            else
                sendToPortLn("U1");
        }


        /// <summary>
        /// Sends T and returns a fixed string; the real sensor state comes back as a two-line
        /// packet handled by SetMySensorModel and StageStatusEvent.
        /// </summary>
        public string TestSensors()
        {
            sendToPortLn("T");
            return "testSensors-todo";
        }

        /// <summary>
        /// Tries every port in turn: it opens the port, waits 2 s, writes V and waits up to two
        /// more seconds for a version reply to set TrackmateFound on the receive thread. It stops
        /// at the first port that answers and leaves it open; otherwise the last port tried stays
        /// assigned to serialPort.
        /// </summary>
        public void AutoSetComPort()
        {
            TrackmateFound = false;
            string[] strList = SerialPort.GetPortNames();
            if (strList.Length == 0)
            {
                h.MessageOnTop("No ports...Trackmate not found on system");
                return;
            }
            for (int c = 0; c < strList.Length; c++)
            {
                OpenComPort(strList[c]);
                System.Threading.Thread.Sleep(2000);

                // A port that failed to open is left closed by OpenComPort and is skipped here.
                if (serialPort.IsOpen == true)
                {

                    serialPort.Write("V\n");
                    for (int i = 0; i < 2; i += 1)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (TrackmateFound == true)
                        {
                            h.MessageOnTop("Trackmate Found ");
                            return;
                        }
                    }
                }
            }


            if (!TrackmateFound)
                MessageBox.Show("Trackmate Interface Not found");
        }

        /// <summary>
        /// Closes any earlier port before replacing it, then opens at 9600 baud, 8 data bits, no
        /// parity and one stop bit. Stale bytes are discarded and responseHandler is attached once.
        /// If Open throws, a message is shown and the new port stays closed, so sendToPortLn drops
        /// every later send.
        /// </summary>
        public void OpenComPort(string portName)
        {

            if (portName == "")
            {
                MessageBox.Show("Port not Selected or no Ports Found");
                return;
            }

            serialPort?.Close();
            serialPort = new SerialPort();

            if (serialPort != null)
            {
                serialPort.PortName = portName;
                serialPort.DataBits = 8;
                serialPort.Parity = Parity.None;
                serialPort.StopBits = StopBits.One;
                serialPort.BaudRate = 9600;

                try
                {
                    if (serialPort.IsOpen == false) serialPort.Open();
                    serialPort.DiscardOutBuffer();
                    serialPort.DiscardInBuffer();

                    serialPort.DataReceived -= new SerialDataReceivedEventHandler(responseHandler);
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(responseHandler);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hey! I don't think your Trackmate interface is plugged in " + "\r\n" +
                                         "  or this computer has no internet access so you may need to manually install USB driver." + "\r\n" +
                                          "You can go to settings and put it in Demo mode if you want to try the software with no hardware");
                    return;
                }
            }
        }
        /// <summary>
        /// Runs on the serial port's receive thread and reads one character at a time. '\r', '\n'
        /// and '!' are never kept in comString; '\n' ends a line and '!' ends a packet. Two lines
        /// followed by '!' go to SetMySensorModel, while fourteen go to ProcessRaceDataPacket.
        /// </summary>
        private void responseHandler(object sender, SerialDataReceivedEventArgs args)
        {

            if (serialPort.IsOpen)
            {
                while (serialPort.BytesToRead > 0)
                {

                    char temp = (char)serialPort.ReadChar();

                    //commmand echo:  gag it...
                    if (temp != '\r' && temp != '\n' && temp != '!')
                    {
                        comString = comString + temp;
                    }

                    //\n   is indicator hardware sending us packet
                    if (temp == '\n')
                    {

                        // Empty lines, such as one ended right after a '\r', are not stored, so
                        // they don't shift the packet indexes.
                        if (comString != "")
                            dataList.Add(comString);
                        //command response from hardware
                        if (comString.Contains("DP3000v"))
                        {
                            versionPacket(comString);
                            dataList.Clear();
                        }

                        comString = "";
                    }

                    //exlamation indicates end of packet...
                    if (temp == '!')
                    {
                        //command response from hardware
                        if (dataList.Count == 2)
                        {
                            SetMySensorModel(dataList[0], dataList[1]);
                            dataList.Clear();
                        }

                        //race response packet from hardware
                        if (dataList.Count == 14)
                        {
                            ProcessRaceDataPacket();
                            dataList.Clear();
                        }

                    }
                    if (comString.Length > packetMaxLength)
                        comString = "";
                }


            }
        }

        /// <summary>
        /// Setting TrackmateFound here is what ends AutoSetComPort's wait loop.
        /// </summary>
        private void versionPacket(string strVersion)
        {
            //strVersion has version packet stored in it.

            TrackmateFound = true;

            FirmwareVersionArgs.FirmwareVersion = strVersion.Trim();

            FirmwareVersionEvent?.Invoke(this, FirmwareVersionArgs);
        }

        /// <summary>
        /// Times are converted and ET derived before the winner is computed. The green light then
        /// flashes for lane 1 when its Position is 1, and for lane 2 for any other value. isRaceOn
        /// is cleared before RaceCompletedEvent is raised, so polling resumes, and a one-shot 10 s
        /// timer then turns the tree off.
        /// </summary>
        private void ProcessRaceDataPacket()
        {

            RaceCompletedEventArgs race;

            //sensor packets to write into race args
            foreach (string item in dataList)
            {
                Debug.WriteLine(item);
            }
            race = new RaceCompletedEventArgs();
            race.runL = run1;
            race.runR = run2;

            saveSensorTimeToRunModel(race);
            subtractRTfromTimes(race);

            g.Controller.ComputeRaceWinner(race.runL, race.runR);

            if (race.runL.Position == 1) g.Hardware.FlashGreenLight("1");
            else g.Hardware.FlashGreenLight("2");

            isRaceOn = false;

            RaceCompletedEvent?.Invoke(this, race);

            TurnLightsOffTimer.Interval = 10000;//10 seconds
            TurnLightsOffTimer.Enabled = true;
            // Removing the handler before adding it keeps a single one even though this runs after
            // every race.
            TurnLightsOffTimer.Elapsed -= new ElapsedEventHandler(OnTurnLightsOffTimer);
            TurnLightsOffTimer.Elapsed += new ElapsedEventHandler(OnTurnLightsOffTimer);

        }

        /// <summary>
        /// Disabling the timer makes it fire once; the tree is turned off only if no new race has
        /// started in those 10 seconds.
        /// </summary>
        private void OnTurnLightsOffTimer(Object source, ElapsedEventArgs e)
        {

            TurnLightsOffTimer.Enabled = false;
            if (isRaceOn == false) TurnTreeOff();
        }

        /// <summary>
        /// a holds the main bit field and b the second. In a, 4 and 8 are left and right prestage,
        /// 16 and 32 stage, 64 and 128 first interval, 1 and 2 third interval. In b, 4 and 8 are
        /// second interval, 16 and 32 speed, 64 and 128 finish. For example, a = 20 (4 + 16)
        /// reports left prestage and left stage on, right lane off.
        /// </summary>
        private void SetMySensorModel(string a, string b)
        {
            int ax = h.StrToInt(a);
            int bx = h.StrToInt(b);

            StageSensorsArgs = new StageSensorsstatusEventArgs();
            if ((ax & 4) != 0) StageSensorsArgs.LeftPrestage = true; else StageSensorsArgs.LeftPrestage = false;
            if ((ax & 16) != 0) StageSensorsArgs.LeftStage = true; else StageSensorsArgs.LeftStage = false;
            if ((ax & 8) != 0) StageSensorsArgs.RightPrestage = true; else StageSensorsArgs.RightPrestage = false;
            if ((ax & 32) != 0) StageSensorsArgs.RightStage = true; else StageSensorsArgs.RightStage = false;
            StageStatusEvent?.Invoke(this, StageSensorsArgs);

            g.mySensorModel.LeftPrestage = ((ax & 4) == 0) ? 0 : 1;
            g.mySensorModel.RightPrestage = ((ax & 8) == 0) ? 0 : 1;
            // These stage values are overwritten just below from bits 16 and 32 alone.
            g.mySensorModel.LeftStage = ((ax & 22) == 0) ? 0 : 1;
            g.mySensorModel.RightStage = ((ax & 50) == 0) ? 0 : 1;

            if ((ax & 16) == 0)
            {
                g.mySensorModel.LeftStage = 0;
                // 0.200 matches the default 200 ms poll interval, so the total approximates how
                // long the beam has been clear.
                LeftStageTimeOn += .200M;
                if (LeftStageTimeOn > h.StrToDecimal(g.FrmSettings.cmbAutoStartDelay.Text, 3))
                { /// just placeholder for now

                }
            }
            else
            {
                g.mySensorModel.LeftStage = 1;
                this.LeftStageTimeOn = 0M;
            }

            if ((ax & 32) == 0)
            {
                g.mySensorModel.RightStage = 0;
                RightStageTimeOn += .200M;
                if (LeftStageTimeOn > h.StrToDecimal(g.FrmSettings.cmbAutoStartDelay.Text, 3))
                { /// just placeholder for now

                }
            }
            else
            {
                g.mySensorModel.RightStage = 1;
                this.RightStageTimeOn = 0M;
            }

            g.mySensorModel.LeftIt1 = ((ax & 64) == 0) ? 0 : 1;
            g.mySensorModel.RightIt1 = ((ax & 128) == 0) ? 0 : 1;
            g.mySensorModel.LeftIt2 = ((bx & 4) == 0) ? 0 : 1;
            g.mySensorModel.RightIt2 = ((bx & 8) == 0) ? 0 : 1;
            g.mySensorModel.LeftIt3 = ((ax & 1) == 0) ? 0 : 1;
            g.mySensorModel.RightIt3 = ((ax & 2) == 0) ? 0 : 1;
            g.mySensorModel.LeftSpeed = ((bx & 16) == 0) ? 0 : 1;
            g.mySensorModel.RightSpeed = ((bx & 32) == 0) ? 0 : 1;
            g.mySensorModel.LeftFinish = ((bx & 64) == 0) ? 0 : 1;
            g.mySensorModel.RightFinish = ((bx & 128) == 0) ? 0 : 1;
        }

        /// <summary>
        /// Each value is in ten-thousandths of a second, so "12345" becomes 1.2345 s; a value that
        /// fails to parse leaves d at 0, making that time 0. Speed uses ITspeed with TT, and Speed2
        /// uses IT3 with IT2, both through g.Controller.CalculateSpeed.
        /// </summary>
        private void saveSensorTimeToRunModel(RaceCompletedEventArgs race)
        {

            //convert sensor times to decimal seconds since hardware is encoding them in ten-thousandths

            race.runL.LaneNum = 1;
            race.runL.Time = DateTime.Now;
            Decimal d;
            decimal.TryParse(dataList[(int)sensorL.RT], out d);
            race.runL.RT = d / 10000;
            decimal.TryParse(dataList[(int)sensorL.IT1], out d);
            race.runL.IT1 = d / 10000;
            decimal.TryParse(dataList[(int)sensorL.IT2], out d);
            race.runL.IT2 = d / 10000;
            decimal.TryParse(dataList[(int)sensorL.IT3], out d);
            race.runL.IT3 = d / 10000;
            decimal.TryParse(dataList[(int)sensorL.ITspeed], out d);
            race.runL.ITspeed = d / 10000;
            decimal.TryParse(dataList[(int)sensorL.TT], out d);
            race.runL.TT = d / 10000;

            race.runR.LaneNum = 2;
            race.runR.Time = DateTime.Now;
            decimal.TryParse(dataList[(int)sensorR.RT], out d);
            race.runR.RT = d / 10000; ;
            decimal.TryParse(dataList[(int)sensorR.IT1], out d);
            race.runR.IT1 = d / 10000; ;
            decimal.TryParse(dataList[(int)sensorR.IT2], out d);
            race.runR.IT2 = d / 10000; ;
            decimal.TryParse(dataList[(int)sensorR.IT3], out d);
            race.runR.IT3 = d / 10000;
            decimal.TryParse(dataList[(int)sensorR.ITspeed], out d);
            race.runR.ITspeed = d / 10000;
            decimal.TryParse(dataList[(int)sensorR.TT], out d);
            race.runR.TT = d / 10000;

            race.runL.Speed = g.Controller.CalculateSpeed(race.runL.ITspeed, race.runL.TT);
            race.runR.Speed = g.Controller.CalculateSpeed(race.runR.ITspeed, race.runR.TT);

            race.runL.Speed2 = g.Controller.CalculateSpeed(race.runL.IT3, race.runL.IT2);
            race.runR.Speed2 = g.Controller.CalculateSpeed(race.runR.IT3, race.runR.IT2);

            g.Controller.ComputeRaceWinner(race.runL, race.runR);

            race.runR.Time = DateTime.Now;

        }


        /// <summary>
        /// Divides by 10000 to get seconds and, when numberOfDecimalPlaces is "3", floors to three
        /// places, so 12345 becomes 1.2345 and then 1.234; any other value keeps the full result.
        /// </summary>
        private decimal strMStoSecondsDecimal34(string str, string numberOfDecimalPlaces)
        {
            decimal result = h.StrToDecimal(str, 3);
            result = result / 10000;
            if (numberOfDecimalPlaces == "3")
                result = Math.Floor(result * (Decimal)1000) / 1000;
            return result;

        }

        /// <summary>
        /// Elapsed time is total time minus reaction time; for example, TT 10.5000 and RT 0.5000
        /// give ET 10.0000.
        /// </summary>
        private void subtractRTfromTimes(RaceCompletedEventArgs race)
        {
            race.runL.ET = race.runL.TT - race.runL.RT;
            race.runR.ET = race.runR.TT - race.runR.RT;
        }

        /// <summary>
        /// Sends are silently dropped when no port exists or it is closed, so callers never see an
        /// error; WriteLine ends each command with the port's NewLine.
        /// </summary>
        private void sendToPortLn(string data)
        {

            if (serialPort == null)
                return;
            if (serialPort.IsOpen == false)
                return;

            serialPort.WriteLine(data);

        }
        /// <summary>
        /// Only clears the flag, which lets polling resume; nothing is sent to the device.
        /// </summary>
        public void CancelRace()
        {
            isRaceOn = false;

        }

        public void GetMasterLeftGreenTime()
        {

        }

        /// <summary>
        /// Returns the stored SyncResult without contacting the device; SyncMasterCheck does the
        /// same.
        /// </summary>
        public structSyncResult SyncMasterTime()
        {

            return this.SyncResult;
        }

        public structSyncResult SyncMasterCheck()
        {
            return this.SyncResult;
        }

        public void GetMasterTimeHold(string address)
        {

        }

    }
}
