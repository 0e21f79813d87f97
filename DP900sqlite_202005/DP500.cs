/*
 * Drives a race timing interface over a serial port. It sends short commands framed with a fixed
 * address prefix, polls the stage beams and the race sensors with timers, and turns the replies
 * into events. Bytes arriving on the port are gathered by responseHandler into lines that begin at
 * '@', and each complete line goes to decodePacket, which raises stage, firmware and race-data
 * events or presses the main form's start button. Start must run before sensor packets arrive,
 * because it creates the two race objects that saveSensorTimesToRaceModel fills; once both lanes
 * report TT the times are rebuilt from the raw values, the winner is set and RaceCompletedEvent
 * fires. Settings are read from the forms through g and sent as whole numbers in ticks of 1/10000
 * second.
 */
using DP900Library;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace DP900sqlite_202005
{
    internal class DP500 : IHardware
    {
        /// <summary>
        /// Caps the receive buffer at 100 characters, and is also reused by sendToPortLn as a 100
        /// ms pause before each write.
        /// </summary>
        private const int packetMaxLength = 100;
        private SerialPort serialPort;
        /// <summary>
        /// Buffer for the line being received. It is static, so every instance shares it; Start and
        /// a finished race both clear it.
        /// </summary>
        private static string comString;
        /// <summary>
        /// Set by responseHandler whenever any 'D' character arrives; AutoSetComPort polls it to
        /// decide which port answered.
        /// </summary>
        private bool PelrazoFound;

        private char packetType;
        /// <summary>
        /// Sensor numbers for the left lane are odd, and the matching right-lane sensor is one
        /// higher, e.g. left RT is 3 and right RT is 4.
        /// </summary>
        private enum sensorL
        {
            RT = 3,
            IT1 = 5,
            IT2 = 7,
            IT3 = 9,
            ITspeed = 11,
            TT = 13
        }
        private enum sensorR
        {
            RT = 4,
            IT1 = 6,
            IT2 = 8,
            IT3 = 10,
            ITspeed = 12,
            TT = 14
        }

        /// <summary>
        /// Start writes this placeholder into every time, so a sensor that never reports shows 9999
        /// rather than 0.
        /// </summary>
        private static readonly decimal defaultTime = 9999.0M;
        /// <summary>
        /// Times as reported to listeners, with the splits measured from the lane's RT.
        /// </summary>
        private RaceCompletedEventArgs raceArgs;
        /// <summary>
        /// The same sensors as received, measured from the start; isRaceOver and
        /// subtractRTfromTimes read these, and a zero here means that sensor has not reported.
        /// </summary>
        private RaceCompletedEventArgs raceRawData;
        #region pubic Properties and Events

        public event EventHandler<RaceCompletedEventArgs> RaceCompletedEvent;
        public event EventHandler<RaceCompletedEventArgs> RaceDataEvent;
        public event EventHandler<StageSensorsstatusEventArgs> StageStatusEvent;
        public event Action RaceStartedEvent;
        public event EventHandler<EventArgs> TickEvent;
        public bool isRaceOn { get; set; }
        public event EventHandler<FirmwareVersionEventArgs> FirmwareVersionEvent;
        public int PollStageSensorsMilliseconds { get; set; } = 200;
        #region private timers
        private System.Timers.Timer pollSensorsTimer = new System.Timers.Timer();
        private System.Timers.Timer pollStageSensorsTimer = new System.Timers.Timer();
        #endregion

        #endregion

        private char packetEndChar = '\n';
        private List<string> dataList = new List<string>();
        private FirmwareVersionEventArgs FirmwareVersionArgs;
        private StageSensorsstatusEventArgs StageSensorsArgs;
        private structSyncResult SyncResult;

        /// <summary>
        /// Stage-beam polling begins as soon as the object exists: every 703 ms the timer sends
        /// "M", and the reply is decoded into StageStatusEvent. Elapsed runs on a thread-pool
        /// thread, so these writes do not come from the UI thread.
        /// </summary>
        public DP500()
        {
            pollStageSensorsTimer.Elapsed += OnPollStageSensorsTimerEvent;
            pollStageSensorsTimer.Interval = 703;
            pollStageSensorsTimer.Enabled = true;
        }

        void OnPollStageSensorsTimerEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            sendToPortLn("M");
        }

        /// <summary>
        /// Pushes every setting in a fixed order and ends with "I". Times are entered in seconds
        /// and sent as ticks: an empty full-tree field is filled with ".500", which decimal.Parse
        /// turns into 0.5, times 10000 gives 5000, sent as "K5000". The timeout value is likewise
        /// multiplied by 10000 before it follows "C". The full-tree time is sent twice, here and
        /// again through SetFullTreeTime.
        /// </summary>
        public void SendAllConfigSettingsToHardware()
        {
            if (g.FrmSettings.txtFullTreeOnTimeSeconds.Text == "")
            {
                g.FrmSettings.txtFullTreeOnTimeSeconds.Text = ".500";
            }
            string treeOnTime = ((int)(decimal.Parse(g.FrmSettings.txtFullTreeOnTimeSeconds.Text) * 10000)).ToString();
            sendToPortLn("K" + treeOnTime);

            int timeOut = h.StrToInt(g.FrmSettings.cmbTimeOut.Text) * 10000;
            SetTimout(timeOut);

            SetTreeSignal(1);

            if (g.FrmSettings.optPlaceCarInStageBeam.Checked)
                SetRealStage();
            else
                SetFakeStage();

            TurnTreeOff();

            // "Y" or "X" is chosen only by the invert-sensor checkbox.
            if (g.FrmSettings.chkInvertSensorSignal.Checked)
                sendToPortLn("Y");
            else
                sendToPortLn("X");

            int protreeOnTime = (int)(h.StrToDecimal(g.FrmSettings.txtProTreeOnTime.Text, 3) * 10000);
            SetProTreeTime(protreeOnTime);
            int treeOnTimeSeconds= (int)(h.StrToDecimal(g.FrmSettings.txtFullTreeOnTimeSeconds.Text, 3) * 10000);
            SetFullTreeTime(treeOnTimeSeconds);

            if (g.FrmSettings.chkTrueStart.Checked)
                SetTrueStartOn();
            else
                SetTrueStartOff();

            sendToPortLn("I");
        }

        /// <summary>
        /// Only the difference between the two dial-ins is sent, after an "A" line; the other line
        /// is "0". With 10.000 and 10.500 the ticks are 100000 and 105000 and the difference is
        /// 5000. The first is smaller, so the lines are "5000" then "0"; swapping the inputs sends
        /// "0" then "5000", and equal dial-ins send "0" twice.
        /// </summary>
        public void SendDialin(string strDialin1 = "0", string strDialin2 = "0")
        {
            int d1 = (int)(h.StrToDecimal(strDialin1, 3) * 10000);
            int d2 = (int)(h.StrToDecimal(strDialin2, 3) * 10000);

            sendToPortLn("A");
            int dialin = Math.Abs(d1 - d2);
            if (d1 < d2)
            {
                sendToPortLn(dialin.ToString());
                sendToPortLn("0");
            }
            else
            {
                sendToPortLn("0");
                sendToPortLn(dialin.ToString());
            }
        }

        /// <summary>
        /// Creates fresh raceArgs and raceRawData, fills every reported time with the placeholder
        /// and stamps both runs with one shared DateTime. It then raises RaceStartedEvent before
        /// sending the start command. Tree types 3, 4 and 5 in the main form's combo box send "P";
        /// any other selection sends "N".
        /// </summary>
        public void Start(RunModel runL, RunModel runR)
        {
            isRaceOn = true;
            raceArgs = new RaceCompletedEventArgs();
            raceRawData = new RaceCompletedEventArgs();   
            raceArgs.runL = runL;
            raceArgs.runR = runR;

            raceArgs.runL.RT = defaultTime;
            raceArgs.runR.RT = defaultTime;
            raceArgs.runL.IT1 = defaultTime;
            raceArgs.runR.IT1 = defaultTime;
            raceArgs.runL.IT2 = defaultTime;
            raceArgs.runR.IT2 = defaultTime;
            raceArgs.runL.IT3 = defaultTime;
            raceArgs.runR.IT3 = defaultTime;
            raceArgs.runL.IT4 = defaultTime;
            raceArgs.runR.IT4 = defaultTime;
            raceArgs.runL.ET = defaultTime;
            raceArgs.runR.ET = defaultTime;
            raceArgs.runL.TT = defaultTime;
            raceArgs.runR.TT = defaultTime;

            raceArgs.runR.Time = DateTime.Now;
            raceArgs.runL.Time = raceArgs.runR.Time;
            packetType = 'N';
            Console.WriteLine("RaceStartedEvent?.Invoke()");
            RaceStartedEvent?.Invoke();

            // An exception from reading the form or writing the port is swallowed, so the polling
            // timer below is still started.
            try
            {
                packetEndChar = '!';
                comString = "";
                dataList.Clear();
                if (g.FrmMain.cmbTreeType.SelectedIndex == 4 || g.FrmMain.cmbTreeType.SelectedIndex == 3 || g.FrmMain.cmbTreeType.SelectedIndex == 5)
                    sendToPortLn("P");
                else
                    sendToPortLn("N");
            }
            catch { }

            // Removing the handler before adding it keeps a single subscription when Start runs
            // for several races. The timer then sends "s" every 800 ms to ask for sensor times.
            pollSensorsTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnPollSensorsTimerEvent);
            pollSensorsTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollSensorsTimerEvent);
            pollSensorsTimer.Interval = 800;
            pollSensorsTimer.Enabled = true;
        }

        void OnPollSensorsTimerEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            sendToPortLn("s");
        }

        public void TurnTreeOff()
        {
            sendToPortLn("O");
        }

        /// <summary>
        /// Only sends "V"; the version arrives later through responseHandler as a "v" packet and is
        /// reported by FirmwareVersionEvent, not by this return value.
        /// </summary>
        public string GetVersion()
        {
            if (serialPort == null)
            {
                return "Serial Port Not Open";
            }
            sendToPortLn("V");
            return "TODO";
        }

        public void SetRealStage()
        {
            sendToPortLn("R");
        }

        public void SetFakeStage()
        {
            sendToPortLn("S");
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
        /// The lane string is itself the command. decodePacket passes "1" or "2", the same commands
        /// that TurnOnWinLightsLeft and TurnOnWinLightsRight send.
        /// </summary>
        public void FlashGreenLight(string lane)
        {
            sendToPortLn(lane);
        }

        public void RunLightShow()
        {
            sendToPortLn("J");
        }

        public void SetTimout(int timeOut)
        {

            string timeoutTicks = timeOut.ToString();
            sendToPortLn("C" + timeoutTicks);
        }

        public void SetDeglitch(int ticks)
        {
            string deglitchCount = ticks.ToString();
            sendToPortLn("C" + deglitchCount);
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
            string treeOnTime = ticks.ToString();
            sendToPortLn("B" + treeOnTime);
        }

        public void SetFullTreeTime(int ticks)
        {
            string treeOnTime = ticks.ToString();
            sendToPortLn("K" + treeOnTime);
        }

        /// <summary>
        /// The command depends on the invert-tree checkbox alone: "U0" when it is checked, "U1"
        /// otherwise.
        /// </summary>
        public void SetTreeSignal(int value)
        {

            if (g.FrmSettings.chkInvertTreeSignal.Checked)
            {
                sendToPortLn("U0");
            }
            else
            {
                sendToPortLn("U1");
            }
        }

        /// <summary>
        /// Sends "T" with an extra carriage return, then blocks the calling thread for 300 ms
        /// before setting packetType back to 'N'.
        /// </summary>
        public String TestSensors()
        {
            packetEndChar = '!';
            packetType = 'T';
            sendToPortLn("T\r");
            Thread.Sleep(300);
            packetType = 'N';
            return "testSensors-todo";
        }

        /// <summary>
        /// Stops sensor polling and raises RaceCompletedEvent with whatever raceArgs holds. Lanes
        /// that never reported keep 9999, and nothing is rebuilt from the raw values as it is for a
        /// finished race.
        /// </summary>
        public void CancelRace()
        {
            sendToPortLn("Q");
            pollSensorsTimer.Enabled = false;
            RaceCompletedEvent?.Invoke(this, raceArgs);
            isRaceOn = false;
        }

        /// <summary>
        /// Tries each port in turn. It opens the port, waits 2 s, writes a bare "V" without the
        /// prefix that sendToPortLn adds, then checks PelrazoFound twice at 1 s intervals. Any 'D'
        /// received sets the flag, so the first port that sends one stays open and the search
        /// stops. Each new attempt closes the previous port through OpenComPort.
        /// </summary>
        public void AutoSetComPort()
        {
            PelrazoFound = false;
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length == 0)
            {
                MessageBox.Show("No ports...Pelrazo not found on system");
                return;
            }
            for (int i = 0; i < ports.Length; i++)
            {
                OpenComPort(ports[i]);
                Thread.Sleep(2000); //wait for response
                if (serialPort.IsOpen)
                {
                    serialPort.Write("V\n");
                    for (int checkCount = 0; checkCount < 2; checkCount++)
                    {
                        Thread.Sleep(1000);
                        if (PelrazoFound)
                        {
                            MessageBox.Show("Pelrazo Found ");
                            return;
                        }
                    }
                }
            }
            if (!PelrazoFound)
            {
                MessageBox.Show("Pelrazo Interface Not found");
            }
        }

        /// <summary>
        /// The previous port is always closed and replaced, even when it is open on the same name.
        /// The settings are 38400 baud, 8 data bits, no parity and one stop bit. If Open throws,
        /// serialPort stays assigned but closed, and sendToPortLn then drops every command.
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
                serialPort.BaudRate = 38400;
                try
                {
                    if (!serialPort.IsOpen)
                        serialPort.Open();
                    serialPort.DiscardOutBuffer();
                    serialPort.DiscardInBuffer();
                    // Unsubscribing first keeps exactly one handler on the new port.
                    serialPort.DataReceived -= new SerialDataReceivedEventHandler(responseHandler);
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(responseHandler);
                }
                catch (Exception ex)
                {
                    MessageBox.Show( "Hey! I don't think your Pelrazo interface is plugged in \r\n  or this computer has no internet access so you may need to manually install USB driver.\r\nYou can go to settings and put it in Demo mode if you want to try the software with no hardware");
                }
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so decodePacket and every event it
        /// raises run off the UI thread. Characters are read one at a time until the input buffer
        /// is empty.
        /// </summary>
        private void responseHandler(object sender, SerialDataReceivedEventArgs args)
        {
            char ch;
            if (serialPort.IsOpen)
            {
                while (serialPort.BytesToRead > 0)
                {
                    ch = (char)serialPort.ReadChar();

                    if(ch == 'D')
                    {
                        PelrazoFound = true;
                    }
                    // Character code 1 or '@' starts a new packet, and anything received before it
                    // is dropped. The '@' itself is appended below, so the buffer starts with "@".
                    if (ch == 1 || ch == '@')
                        comString = "";
                    // The newline ends the packet and is not passed with it. After the reset it is
                    // still appended below, so the buffer holds "\n" until the next '@' clears it.
                    if (ch == '\n')
                    {
                        decodePacket(comString);
                        comString = "";
                    }
                    comString += (ch.ToString());
                    // A line longer than 100 characters with no newline is thrown away.
                    if (comString.Length > packetMaxLength)
                        comString = "";
                }
            }
        }

        private void decodePacket(string packet)
        {
            // Only packets addressed "@01" are decoded. The packet type is the character at index
            // 8, so a shorter line is not a packet.
            if (packet.Length < 9)
                return;
            if (!packet.Substring(0, 3).Equals("@01"))
                return;

            // The four characters after the type give left prestage, left stage, right prestage
            // and right stage. Each flag is true when its character is 'p', 's', 'p' and 's' in
            // that order. For "psp-" the left lane is prestaged and staged, and the right lane is
            // only prestaged.
            if (packet.Substring(8, 1).Equals("M"))
            {
                StageSensorsArgs = new StageSensorsstatusEventArgs();
                string phototransistors = packet.Substring(9, 4);
                if (phototransistors.Substring(0, 1) == "p")
                    StageSensorsArgs.LeftPrestage = true;
                else
                    StageSensorsArgs.LeftPrestage = false;
                if (phototransistors.Substring(1, 1) == "s")
                    StageSensorsArgs.LeftStage = true;
                else
                    StageSensorsArgs.LeftStage = false;
                if (phototransistors.Substring(2, 1) == "p")
                    StageSensorsArgs.RightPrestage = true;
                else
                    StageSensorsArgs.RightPrestage = false;
                if (phototransistors.Substring(3, 1) == "s")
                    StageSensorsArgs.RightStage = true;
                else
                    StageSensorsArgs.RightStage = false;
                StageStatusEvent?.Invoke(this, StageSensorsArgs);
            }

            // The version is the rest of the packet, cut at the first carriage return when at
            // least one character comes before it.
            if (packet.Substring(8, 1) == "v")
            {
                FirmwareVersionArgs = new FirmwareVersionEventArgs();
                FirmwareVersionArgs.FirmwareVersion = packet.Substring(9);
                int i = FirmwareVersionArgs.FirmwareVersion.IndexOf('\r');
                if (i > 0)
                    FirmwareVersionArgs.FirmwareVersion = FirmwareVersionArgs.FirmwareVersion.Substring(0, i);
                FirmwareVersionEvent?.Invoke(this, FirmwareVersionArgs);
            }
            // "z" presses the start button on the main form, and it does so from the serial
            // thread.
            if (packet.Substring(8, 1) == "z")
            {
                g.FrmMain.StartButton();
            }
            // The digits after '=' are ticks of 1/10000 s, so "=45678" gives 4.5678 s, and the
            // number between 'S' and '=' selects the sensor. RaceDataEvent fires on every sensor
            // packet, including ones that arrive after the race has ended.
            if (packet.Substring(8, 1) == "S")
            {
                decimal time = h.StrToInt(packet.Split(new char[] { '=' })[1])/10000M;
                int sensorNumber = h.StrToInt(h.GetStringBetweenCharacters(packet, 'S', '='));
                saveSensorTimesToRaceModel(sensorNumber, time);
                RaceDataEvent?.Invoke(this, raceArgs);
                // Completion needs TT from both lanes and a race still running. A late packet
                // after completion or a cancel therefore does not raise RaceCompletedEvent again.
                // Speeds are recomputed after the rebuild and the winner is set on both runs. The
                // win light then goes to "1" when the left run has position 1, and to "2"
                // otherwise.
                if (isRaceOver() && isRaceOn)
                {
                    pollSensorsTimer.Enabled = false;
                    comString = "";
                    subtractRTfromTimes(raceRawData, raceArgs);
                    raceArgs.runL.Speed = g.Controller.CalculateSpeed(raceArgs.runL.ITspeed, raceArgs.runL.TT);
                    raceArgs.runR.Speed = g.Controller.CalculateSpeed(raceArgs.runR.ITspeed, raceArgs.runR.TT);
                    raceArgs.runR.Time = DateTime.Now;
                    raceArgs.runL.Time = raceArgs.runR.Time;
                    g.Controller.ComputeRaceWinner(raceArgs.runL, raceArgs.runR);

                    if (raceArgs.runL.Position == 1)
                    {
                        g.Hardware.FlashGreenLight("1");
                    }
                    else
                    {
                        g.Hardware.FlashGreenLight("2");
                    }
                    RaceCompletedEvent?.Invoke(this, raceArgs);
                    isRaceOn = false;
                }
            }
        }

        /// <summary>
        /// Raw values are stored as received, while the reported IT1 to IT3 are measured from the
        /// lane's RT at the moment the split arrives. With RT 0.5123 and IT1 at 5.0000 the reported
        /// IT1 is 4.4877, and TT 9.8765 gives ET 9.3642. RT, ITspeed and TT are reported unchanged,
        /// and sensor numbers outside the two enums are ignored.
        /// </summary>
        private void saveSensorTimesToRaceModel(int sensorNumber, decimal time)
        {
            if (sensorNumber == (int)sensorL.RT)
            {
                raceRawData.runL.RT = time;
                raceArgs.runL.RT = time;
            }
            if (sensorNumber == (int)sensorL.IT1)
            {
                raceRawData.runL.IT1 = time;
                raceArgs.runL.IT1 = time - raceArgs.runL.RT;
            }
            if (sensorNumber == (int)sensorL.IT2)
            {
                raceRawData.runL.IT2 = time;
                raceArgs.runL.IT2 = time - raceArgs.runL.RT;
            }

            if (sensorNumber == (int)sensorL.IT3)
            {
                raceRawData.runL.IT3 = time;
                raceArgs.runL.IT3 = time - raceArgs.runL.RT;
            }
            if (sensorNumber == (int)sensorL.ITspeed)
            {
                raceRawData.runL.ITspeed = time;
                raceArgs.runL.ITspeed = time;
            }
            if (sensorNumber == (int)sensorL.TT)
            {
                raceRawData.runL.TT = time;
                raceArgs.runL.TT = time;
                raceArgs.runL.ET = raceArgs.runL.TT - raceArgs.runL.RT;
                raceArgs.runL.Speed = g.Controller.CalculateSpeed(raceArgs.runL.ITspeed, raceArgs.runL.TT);
            }

            if (sensorNumber == (int)sensorR.RT)
            {
                raceRawData.runR.RT = time;
                raceArgs.runR.RT = time;
            }
            if (sensorNumber == (int)sensorR.IT1)
            {
                raceRawData.runR.IT1 = time;
                raceArgs.runR.IT1 = time - raceArgs.runR.RT;
            }
            if (sensorNumber == (int)sensorR.IT2)
            {
                raceRawData.runR.IT2 = time;
                raceArgs.runR.IT2 = time - raceArgs.runR.RT;
            }
            if (sensorNumber == (int)sensorR.IT3)
            {
                raceRawData.runR.IT3 = time;
                raceArgs.runR.IT3 = time - raceArgs.runR.RT;
            }
            if (sensorNumber == (int)sensorR.ITspeed)
            {
                raceRawData.runR.ITspeed = time;
                raceArgs.runR.ITspeed = time;
            }
            if (sensorNumber == (int)sensorR.TT)
            {
                raceRawData.runR.TT = time;
                raceArgs.runR.TT = time;
                raceArgs.runR.ET = raceArgs.runR.TT - raceArgs.runR.RT;
                raceArgs.runR.Speed = g.Controller.CalculateSpeed(raceArgs.runR.ITspeed, raceArgs.runR.TT);
            }
        }

        /// <summary>
        /// Rebuilds the final times from the raw sensor values. An IT that arrived before its
        /// lane's RT was stored against the 9999 placeholder, so its live value is wrong until this
        /// pass recomputes every split that arrived from the real RT. A split that never arrived
        /// keeps the 9999 marker.
        /// </summary>
        private void subtractRTfromTimes(RaceCompletedEventArgs raceRawData, RaceCompletedEventArgs race)
        {
            // RT, TT and ET are copied or recomputed for both lanes with no zero check; only the
            // splits are guarded.
            race.runL.RT = raceRawData.runL.RT;
            race.runL.TT = raceRawData.runL.TT;
            race.runL.ET = raceRawData.runL.TT - raceRawData.runL.RT;
            if (raceRawData.runL.IT1 != 0) race.runL.IT1 = raceRawData.runL.IT1 - raceRawData.runL.RT;
            if (raceRawData.runL.IT2 != 0) race.runL.IT2 = raceRawData.runL.IT2 - raceRawData.runL.RT;
            if (raceRawData.runL.IT3 != 0) race.runL.IT3 = raceRawData.runL.IT3 - raceRawData.runL.RT;
            if (raceRawData.runL.IT4 != 0) race.runL.IT4 = raceRawData.runL.IT4 - raceRawData.runL.RT;
            race.runR.RT = raceRawData.runR.RT;
            race.runR.TT = raceRawData.runR.TT;
            race.runR.ET = raceRawData.runR.TT - raceRawData.runR.RT;
            if (raceRawData.runR.IT1 != 0) race.runR.IT1 = raceRawData.runR.IT1 - raceRawData.runR.RT;
            if (raceRawData.runR.IT2 != 0) race.runR.IT2 = raceRawData.runR.IT2 - raceRawData.runR.RT;
            if (raceRawData.runR.IT3 != 0) race.runR.IT3 = raceRawData.runR.IT3 - raceRawData.runR.RT;
            if (raceRawData.runR.IT4 != 0) race.runR.IT4 = raceRawData.runR.IT4 - raceRawData.runR.RT;
        }

        private void sendToPortLn(string data)
        {
            Thread.Sleep(packetMaxLength);
            if (serialPort == null)
                return;
            if (!serialPort.IsOpen)
            {
                return;
            }
            serialPort.WriteLine("@0202123" + data);
        }

        /// <summary>
        /// The race ends only when both lanes have a nonzero raw TT. A lane whose finish sensor
        /// never reports keeps the race running until CancelRace.
        /// </summary>
        private bool isRaceOver()
        {
            if (raceRawData.runL.TT != 0.0M && raceRawData.runR.TT != 0.0M) return true;
            return false;
        }

        public void GetMasterLeftGreenTime()
        {
        }

        /// <summary>
        /// Returns the stored SyncResult without any exchange with the hardware.
        /// </summary>
        public structSyncResult SyncMasterTime()
        {
            return SyncResult;
        }
            public structSyncResult SyncMasterCheck()
        {
            return SyncResult;
        }

        public void GetMasterTimeHold(string address)
        {
        }
    }
}
