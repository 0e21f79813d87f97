using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using DP900Library;
using Timer = System.Timers.Timer;

namespace DP900sqlite_202005
{
    //
    //   EvnetHandlerOwner    -- DP902  (need to rename  some eventhandlers hardware interface)
    //      RaceCompleteEvent   -- Sends the completed Race Model to MainForm
    //      RaceDataEvent       -- not being (used)
    //      OnSendComDataTimer  -- Timer event that sends data to com port. This is to keep the radio interface from getting sluggish. Most comport 
    //                                   communication goes through a queue. At the end of the race (99.99) that could be a lot of data to the com port

    class DP902 : IHardware
    {
        private char packetType = 'Z';
        private char packetEndChar = '\n';      //default is   '\n'.  For watching user enter command, use a '!' and watch user type command for any errors
        List<string> dataList = new List<string>();

        private SerialPort serialPort;

        public event EventHandler<FirmwareVersionEventArgs> FirmwareVersionEvent;
        public event EventHandler<RaceCompletedEventArgs> RaceCompletedEvent;
        public event EventHandler<RaceCompletedEventArgs> RaceDataEvent;
        public event EventHandler<StageSensorsstatusEventArgs> StageStatusEvent;
        public event Action RaceStartedEvent;
        public event EventHandler<EventArgs> TickEvent;

        public bool isRaceOn { get; set; }
        public int PollStageSensorsMilliseconds { get; set; } = 1200;
        public long MasterTimeOnLeftGreen { get; set; }
        public long MasterTimeOnRightGreen { get; set; }
        public string Version { get; set; }

        private Timer pollSensorsTimer = new Timer();   //timer for polling advance and finish sensors
        private Timer pollStageSensorsTimer = new Timer();
        private Timer sendComDataTimer = new Timer();   //timer to not swamp com port
        private Timer TurnLightsOffTimer = new Timer();
        private Timer SendDataTimer = new Timer();

        private const int packetMaxLength = 100;
        /// <summary>
        /// Values are timer intervals in milliseconds.
        /// </summary>
        private enum eTimer { PollStageSensors = 1200, pollSensors = 1100, sendData = 300, TurnLightsOff = 6000, SyncResult = 1600 }

        private Queue<string[,]> strQueueComData = new Queue<string[,]>();

        /// <summary>
        /// Parallel queues: every enqueue adds to both in the same order, so each dequeue pairs an
        /// address with its data. The address "raw" marks data written as it is.
        /// </summary>
        private Queue<string> qAddress = new Queue<string>();
        private Queue<string> qData = new Queue<string>();

        /// <summary>
        /// Both timers start as soon as the object exists: stage sensors are polled every 1200 ms,
        /// and queued commands are written one per 300 ms tick.
        /// </summary>
        public DP902()
        {
            pollStageSensorsTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnPollStageSensorsTimerEvent);
            pollStageSensorsTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollStageSensorsTimerEvent);
            pollStageSensorsTimer.Interval = (int)eTimer.PollStageSensors;
            pollStageSensorsTimer.Enabled = true;

            sendComDataTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSendComDataTimer);
            sendComDataTimer.Interval = (int)eTimer.sendData;
            sendComDataTimer.Enabled = true;
        }
        //
        //  Poll the Stage sensors. This is an event that is fired in the Constructor.
        //
        bool PelrazoFound;
        private void OnPollStageSensorsTimerEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stage polling pauses during a race. The reply comes back as an 'M' packet and raises
            // StageStatusEvent.
            if (isRaceOn == false)
            {
                sendToPortLn("02", "M");
            }
        }

        // This gets called when form frmSettings is closed
        public void SendAllConfigSettingsToHardware()
        {
            SetTreeSignal(1);   //used to raven 2,4, or 5 will override, probably only used watt 3

            //Stage sensors L and R are gnd to switch...this sets up whether adjacent 
            //to each other for heads or tails for the sensor
            if (g.FrmSettings.optPlaceCarInStageBeam.Checked)
            {
                SetRealStage();
            }
            else
            {
                SetFakeStage();
            }

            if (g.FrmSettings.chkInvertSensorSignal.Checked)
            {
                sendToPortLn("00", "Y");
            }
            else
            {
                sendToPortLn("00", "X");        //normal
            }

            // Pro tree is about 0.49 seconds  (4900 master tick = 0.49 seconds) 
            // full tree is about 0.16 seconds  (1600 master ticks = 0.16 seconds)
            int ticks = (int)(h.StrToDecimal(g.FrmSettings.txtProTreeOnTime.Text, 3) * 10000);  //10000 master tick
            SetProTreeTime(ticks);     //each tick is 100 usecs (10000 ticks per second)   (default is 4899)

            ticks = (int)(h.StrToDecimal(g.FrmSettings.txtFullTreeOnTimeSeconds.Text, 3) * 10000);  //10000 master tick
            SetFullTreeTime(ticks);   //each tick is 100 usecs (10000 ticks per second)

            // The filter value is sent as ticks without scaling.
            ticks = h.StrToInt(g.FrmSettings.cmbSensorFilter.Text);
            SetSensorFilter(ticks);

            //LightShow
            sendToPortLn("00", "I");
            TurnTreeOff();     // in case tree was stuck on
            SendDialin();   // Added 3/12/19  in case Dialins were not set

        }
        //0-0.9seconds
        public void SendDialin(string strDialin1 = "0", string strDialin2 = "0")
        {
            // Dial-ins are seconds converted to ticks, and only their difference is sent. For
            // example 0.100 left and 0.300 right give 1000 and 3000, so "A2000,0" is queued; equal
            // dial-ins give "A0,0". Each command is queued twice.
            int dialInIt1_Lh = (int)(h.StrToDecimal(strDialin1, 3) * 10000);
            int dialInIt1_Rh = (int)(h.StrToDecimal(strDialin2, 3) * 10000);
            int time_diff = Math.Abs(dialInIt1_Lh - dialInIt1_Rh);

            //if right dial is greater 
            if (dialInIt1_Lh < dialInIt1_Rh)
            {
                sendToPortLn("00", "A" + time_diff.ToString() + ",0");     //make left car handicap
                sendToPortLn("00", "A" + time_diff.ToString() + ",0");     //make left car handicap
            }
            else
            {
                sendToPortLn("00", "A0," + time_diff.ToString());
                sendToPortLn("00", "A0," + time_diff.ToString());
            }


        }


        public void Start(RunModel runL, RunModel runR)
        {

            isRaceOn = true;
            raceArgs = new RaceCompletedEventArgs();
            // -1 marks the green times as not yet received.
            MasterTimeOnLeftGreen = -1;
            MasterTimeOnRightGreen = -1;

            raceArgs.runL.RT = -9999.0M;
            raceArgs.runL.ET = 0M;
            raceArgs.runR.ET = 0M;
            raceArgs.runL.TT = 0M;
            raceArgs.runR.TT = 0M;

            // From here raceArgs holds the caller's run objects, so results are written into them.
            // Their TT must start at 0, or isRaceOver treats that lane as already finished.
            raceArgs.runL = runL;
            raceArgs.runR = runR;      //runoffservice needs to pass these because its not a reference

            packetType = 'N';
            RaceStartedEvent?.Invoke();

            try
            {
                //send data to slave modules
                sendToPortLn("00", "O");  //turn tree to all red


                packetEndChar = '!';
                // Drops any partly received packet so bytes from before the start are not decoded
                // as race data.
                comString = "";
                dataList.Clear();

                // Indexes 3, 4 and 5 run a pro tree; every other selection runs a full tree.
                if (g.FrmMain.cmbTreeType.SelectedIndex == 4 || g.FrmMain.cmbTreeType.SelectedIndex == 3 || g.FrmMain.cmbTreeType.SelectedIndex == 5)   //Full pro or sportsman (3) or Rev Limiter
                {

                    sendToPortLn("00", "P");    //pro tree

                }
                else
                {
                    sendToPortLn("00", "N");    //full tree

                }
            }
            catch
            {
                MessageBox.Show("Error in start race");
            }

            //  the serial port will start throwing exceptions on the response packets
            pollSensorsTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnPollSensorsTimerEvent);
            // Removing before adding keeps a single handler when Start runs for each race;
            // otherwise each call would add another poll per tick.
            pollSensorsTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollSensorsTimerEvent);

            pollSensorsTimer.Interval = (int)eTimer.pollSensors;
            pollSensorsTimer.Enabled = true;


        }

        //
        //  Poll the Track Sensors. This is an event that is fired when Start() is called.
        //
        private void OnPollSensorsTimerEvent(Object source, ElapsedEventArgs e)
        {
            // Sensor polling waits until both green times are known, since every sensor time is
            // measured from them.
            if (MasterTimeOnLeftGreen < 0 || MasterTimeOnRightGreen < 0)
            {
                GetMasterLeftGreenTime();
            }
            else
            {
                sendToPortLn("02", "s");
                sendToPortLn("03", "s");
            }

        }
        /// <summary>
        /// 
        /// </summary>
        public void TurnTreeOff()
        {
            sendToPortLn("02", "O");
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            // Returns Version as last set by a 'V' reply after a fixed 300 ms wait; if that reply
            // has not arrived yet, the earlier value or null comes back.
            if (serialPort==null)
            {
                return "Serial Port Not Open";
            }
            sendToPortLn("02", "V");
            h.wait(300);
            return Version;
        }
        /// <summary>
        /// 
        /// </summary>
        public void SetRealStage()
        {
            sendToPortLn("02", "R");
        }

        /// <summary>
        /// 
        /// </summary>
        public void SetFakeStage()
        {
            sendToPortLn("02", "S");
        }
        /// <summary>
        /// 
        /// </summary>
        public void TurnOnWinLightsLeft()
        {
            sendToPortLn("00", "1");
        }
        /// <summary>
        /// 
        /// </summary>
        public void TurnOnWinLightsRight()
        {
            sendToPortLn("00", "2");
        }
        /// <summary>
        /// 
        /// </summary>
        public void TurnOnLeftTopYellow()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public void TurnOnRightTopYellow()
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="lane"></param>
        public void FlashGreenLight(string lane)
        {
            sendToPortLn("02", lane);
        }

        /// <summary>
        /// 
        /// </summary>
        public void RunLightShow()
        {
            sendToPortLn("02", "J");
        }
        /// <summary>
        /// Time out after master tick timeout * 100 useconds passes 
        /// </summary>
        /// <param name="timeOut"></param>
        public void SetTimout(int timeOut)
        {
            // Ticks of 100 µs, so 10000 is one second.
            string strTimeOut = timeOut.ToString();
            sendToPortLn("00", "C" + strTimeOut );
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ticks"></param>
        public void SetSensorFilter(int ticks)
        {
            string strTicks = ticks.ToString();
            sendToPortLn("00", "D" + strTicks);
        }
        /// <summary>
        /// 
        /// </summary>
        public void SetTrueStartOn()
        {
            sendToPortLn("02", "t1");
        }
        /// <summary>
        /// 
        /// </summary>
        public void SetTrueStartOff()
        {
            sendToPortLn("02", "t0");
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ticks"></param>
        public void SetProTreeTime(int ticks)
        {
            //@012123B7777\n
            string strTicks = ticks.ToString();
            sendToPortLn("02", "B" + strTicks);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ticks"></param>
        public void SetFullTreeTime(int ticks)
        {
            //@012123K16000\n
            string strTicks = ticks.ToString();
            sendToPortLn("02", "K" + strTicks);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        public void SetTreeSignal(int value)
        {
            if (g.FrmSettings.chkInvertTreeSignal.Checked)
            {
                sendToPortLn("02", "U0");
            }
            else
            {
                sendToPortLn("02", "U1");
            }
        }

        public String TestSensors()
        {
            // Replies come back as 'T' packets, and each 'T' command slows the send queue to 600
            // ms.
            sendToPortLn("00", "g");
            sendToPortLn("02", "T");     //Pressing intelli Start on slave module also reports data
            sendToPortLn("03", "T");
            return "testSensors-todo";
        }

        public void CancelRace()
        {
            // Raises RaceCompletedEvent with whatever times were recorded so far; raceArgs is null
            // if Start has not run.
            sendToPortLn("00", "Q");
            pollSensorsTimer.Enabled = false;
            RaceCompletedEvent?.Invoke(this, raceArgs);
            isRaceOn = false;
        }

        /// <summary>
        /// Looks through Serial ports to autoFind Pelrazo.
        /// </summary>
        /// 
        public void AutoSetComPort()
        {
            // serialPort must already exist, since it is closed first. Each port gets 2 s to open,
            // then up to 2 s for an answer to "V", which only leaves on a later send tick behind
            // anything already queued.
            PelrazoFound = false;
            serialPort.Close();
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length == 0)
            {
                MessageBox.Show("No ports...Pelrazo not found on system");
            }
            else
            {
                for (int i = 0; i <= ports.Length - 1; i++)
                {
                    OpenComPort(ports[i]);
                    Thread.Sleep(2000);   // wait 2 seconds for open
                    if (serialPort.IsOpen)
                    {
                        // Send version 2-5 for sales version only. Need Version 1 or 2 for the racer version, so it will just timeout instead of responding

                        sendToPortLn("02", "V");    // serial port will call responseHandler on master modules response
                        for (int j = 0; j < 2; j++)
                        {
                            Thread.Sleep(1000);  // Wait seperately so looking for PelrazoFound when it comes in as the comport hasn't been closed

                            if (PelrazoFound == true)
                            {
                                // Reopening gives a new port object with emptied buffers and the
                                // handler attached.
                                serialPort.Close();
                                OpenComPort(ports[i]);      //reopen the port
                                return;
                            }
                        }
                    }
                }
                if (PelrazoFound == false)
                {
                    MessageBox.Show("Pelrazo Interface Not found");
                }
            }
        }
        public void OpenComPort(string portName)
        {

            // An empty name leaves serialPort as it was.
            if (portName == "")
            {
                MessageBox.Show("Port not Selected or no Ports Found");
            }
            else
            {
                serialPort?.Close();
                serialPort = new SerialPort();
                if (!(serialPort == null))
                {
                    // 38400 baud, 8 data bits, no parity, one stop bit.
                    serialPort.PortName = portName;
                    serialPort.DataBits = 8;
                    serialPort.Parity = Parity.None;
                    serialPort.StopBits = StopBits.One;
                    serialPort.BaudRate = 38400;
                    try
                    {
                        if (!serialPort.IsOpen)
                            serialPort.Open();
                        // Discarding both buffers keeps bytes from before the open out of the
                        // packet decoder.
                        serialPort.DiscardOutBuffer();
                        serialPort.DiscardInBuffer();

                        serialPort.DataReceived -= new SerialDataReceivedEventHandler(responseHandler);
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(responseHandler);

                    }
                    catch
                    {
                        MessageBox.Show("Hey! I don't think your Pelrazo interface is plugged in \r\n  or this computer has no internet access so you may need to manually install USB driver.\r\nYou can go to settings and put it in Demo mode if you want to try the software with no hardware");
                    }
                }
            }
        }


        /// <summary>
        /// responseHandler is the event handler for SerialPort.DataReceived.  
        /// packets should start with a SOH \x01 or '@'.  ${01} is trackduino, ${02} is stage/sensor module,${03} is finish/sensor module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>

        

        private static string comString;
        /// <summary>
        /// Runs on the serial port's event thread, not the UI thread. '@' or 0x01 starts a new
        /// buffer, and '\n' hands the buffer to decodePacket without the '\n'.
        /// </summary>
        private void responseHandler(object sender, SerialDataReceivedEventArgs args)
        {
            if (serialPort.IsOpen)
            {
                while (serialPort.BytesToRead > 0)
                {
                    char c = (char)serialPort.ReadChar();
                    if (c == 'D')
                    {
                        // Any 'D' byte sets the flag, wherever it appears in the stream, and
                        // AutoSetComPort takes that as the interface answering.
                        PelrazoFound = true;
                    }

                    //if line starts with @ (or sometimes a \x01) then clear comString buffer and add character
                    if (c == '\x01' || c == '@')      //SOH
                    {
                        comString = "";
                    }
                    //if big terminator character, end of command so send to decodePacket
                    if (c == '\n') // END OF PACKET characters
                    {
                        decodePacket(comString);
                        // The '\n' is then added to the fresh buffer below, so a packet is only
                        // recognised if an '@' or 0x01 clears that leading '\n' first; otherwise
                        // the "@01" check in decodePacket fails.
                        comString = "";

                    }
                    comString += c;

                    // clears buffer of junk before SOH?
                    if (comString.Length > packetMaxLength)
                    {
                        comString = "";
                    }
                }
            }

        }
        // If race to 100.00
        // Race Started
        // M02s0100s M03s0000s M11g0000g M10g0000g   //ADC
        // M02F2F003F22F M03f2f000f23f M11h1123h M10h1123h     //Int
        // M02t2t003t223t M03t2t000t232 M11h1124h M10h1124h


        // Race Winner
        // M02s0000s M03s0100s M11g0000g M10g0000g
        // M02t0t005t223t M03t22t003t232t M11h1200h M10h1200h


        // If race to .99
        // Race started
        // M02s0100s M03s0000s M11g0000g M10g0000g
        // M02t2t003t223t M03t2t000t232t M11h1123h M10h1123h

        // Race over
        // M02s0000s M03s0100s M11g0000g M10g0000g
        // M02t2t005t235t M03s2t0t230 M11h1124h M10h1124h




        // trackduino decodePacket 191 out of 212 including all info packets
        private void decodePacket(string packet)
        {
            //decodes packet from trackduino module
            if (packet.Length < 9)
            {
                return;
            }
            // Characters 0-2 must be "@01", 3-4 are the module address used by 'w' replies, 8 is
            // the packet type and the payload starts at 9. The length check above keeps
            // Substring(8,1) in range.
            if (!(packet.Substring(0, 3) == "@01"))
            {
                return;     //ignore responses from modules 02 and 03
            }
            if (packet.Substring(8, 1) == "M")  //M means stage/sensor status packet
            {
                // Reads four status characters at 9-12, so an 'M' packet needs at least 13
                // characters. 'p' in the first or third place means prestage, 's' in the second or
                // fourth means stage, and anything else clears the flag.
                StageSensorsArgs = new StageSensorsstatusEventArgs();
                //@102123M0000s0100r   //stage sensors response
                string strStageStatus = packet.Substring(9, 4);
                if (strStageStatus.Substring(0, 1) == "p")        //left prestage
                    StageSensorsArgs.LeftPrestage = true;
                else
                    StageSensorsArgs.LeftPrestage = false;

                if (strStageStatus.Substring(1, 1) == "s")        //left stage
                    StageSensorsArgs.LeftStage = true;
                else
                    StageSensorsArgs.LeftStage = false;

                if (strStageStatus.Substring(2, 1) == "p")        //right prestage
                    StageSensorsArgs.RightPrestage = true;
                else
                    StageSensorsArgs.RightPrestage = false;

                if (strStageStatus.Substring(3, 1) == "s")        //right stage
                    StageSensorsArgs.RightStage = true;
                else
                    StageSensorsArgs.RightStage = false;

                StageStatusEvent?.Invoke(this, StageSensorsArgs);
            }
            if (packet.Substring(8, 1) == "V")
            {

                //@102123V3.0-US10

                Version = packet.Substring(9);
                // This reply also marks the interface as found for AutoSetComPort.
                PelrazoFound = true;

            }
            if (packet.Substring(8, 1) == "z")
            {
                // Starts the race from the main form on this serial thread; nothing after this in
                // the method runs for a 'z' packet.
                g.FrmMain.StartButton();
                return;
            }
            if (packet.Substring(8, 1) == "w")      // module has responded with master time hold
            {
                // Fills the hold values that SyncMasterTime waits for, replacing the -1 and -10000
                // sentinels. Characters 3-4 choose the module.
                string slaveCount = packet.Substring(9);
                if (packet.Substring(3, 2) == "02")
                {
                    SyncResult.MasterTimeHold02 = h.StrToLong(slaveCount);
                }
                if (packet.Substring(3, 2) == "03")
                {
                    SyncResult.MasterTimeHold03 = h.StrToLong(slaveCount);
                }
            }
            if (packet.Substring(8, 1) == "x")
            {
                // Payload is "left,right" in master ticks, and both fields must be present. Once
                // both are 0 or more, OnPollSensorsTimerEvent switches from asking for them to
                // polling the sensors.
                string[] arrStr = packet.Substring(9).Split(',');
                MasterTimeOnLeftGreen = h.StrToLong(arrStr[0]);
                MasterTimeOnRightGreen = h.StrToLong(arrStr[1]);
            }
            if (packet.Substring(8, 1) == "T")      //test sensors response.  "TS" for stage sensor T for track sensor
            {
                // Subtype at 9, then two comma-separated values from 10; only the pair for the
                // matching subtype is updated.
                string[] words = packet.Substring(10).Split(',');
                if (packet.Substring(9, 1) == "S")
                {
                    g.mySensorModel.LeftStage = h.StrToInt(words[0]);
                    g.mySensorModel.RightStage = h.StrToInt(words[1]);
                }

                if (packet.Substring(9, 1) == "X")      //test sensor  X
                {
                    g.mySensorModel.LeftIt1 = h.StrToInt(words[0]);
                    g.mySensorModel.RightIt1 = h.StrToInt(words[1]);
                }

                if (packet.Substring(9, 1) == "M")      //test sensor  M
                {
                    g.mySensorModel.LeftSpeed = h.StrToInt(words[0]);
                    g.mySensorModel.RightSpeed = h.StrToInt(words[1]);
                }

                if (packet.Substring(9, 1) == "F")      //test sensor F
                {
                    g.mySensorModel.LeftFinish = h.StrToInt(words[0]);
                    g.mySensorModel.RightFinish = h.StrToInt(words[1]);
                }
            }             //S6=4557,  is a fake stage sensor with time
            else if (packet.Substring(8, 1) == "S")       // timing packet e.g. @101123S4=0321114S05=0321562ST
            {
                //time packets should be ten ticks (10 MHZ time) per milli second

                decimal sensorTime = (h.StrToInt(packet.Split('=')[1])) / 10000M;  // @101123S6=33983,
                // Time is the text after the first '=' in 100 µs ticks, and the sensor number is
                // the text between 'S' and '='. For example "S13=52345" gives sensor 13 at 5.2345
                // s.
                int sensorNum = h.StrToInt(h.GetStringBetweenCharacters(packet, 'S', '='));

                saveSensorTimesToRaceModel(sensorNum, sensorTime);
                // ET and speed are refreshed on every timing packet once that lane's TT is known,
                // so RaceDataEvent sees running values.
                if (raceArgs.runL.TT != 0)
                {
                    raceArgs.runL.ET = raceArgs.runL.TT - raceArgs.runL.RT;
                    raceArgs.runL.Speed = g.Controller.CalculateSpeed(raceArgs.runL.ITspeed, raceArgs.runL.TT);
                }
                if (raceArgs.runR.TT != 0)
                {
                    raceArgs.runR.ET = raceArgs.runR.TT - raceArgs.runR.RT;
                    raceArgs.runR.Speed = g.Controller.CalculateSpeed(raceArgs.runR.ITspeed, raceArgs.runR.TT);
                }

                if (RaceDataEvent != null)
                {
                    RaceDataEvent(this, raceArgs);   //for  adjustable staging test mode
                }
                // Send back to event handler in Mainform
                if (isRaceOver() && isRaceOn)
                {

                    // This block runs once per race: isRaceOn is cleared below, so timing packets
                    // after both finishes are still stored but do not raise RaceCompletedEvent
                    // again.
                    pollSensorsTimer.Enabled = false;
                    comString = "";
                    raceArgs.runL.Speed = g.Controller.CalculateSpeed(raceArgs.runL.ITspeed, raceArgs.runL.TT);
                    raceArgs.runR.Speed = g.Controller.CalculateSpeed(raceArgs.runR.ITspeed, raceArgs.runR.TT);
                    raceArgs.runR.Time = DateTime.Now;      //time race completed
                    raceArgs.runL.Time = raceArgs.runR.Time;  // needed for non sqlite DP900

                    // ET must be final before ComputeRaceWinner sets Position from these run
                    // models.
                    subtractRTfromTimes(raceArgs);
                    g.Controller.ComputeRaceWinner(raceArgs.runL, raceArgs.runR);  //this populates raceArgs.runL.Position

                    // Any left Position other than 1 flashes lane 2.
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
                    //system will wait 5 seconds before sending lights off to slave modules
                    TurnLightsOffTimer.Interval = 5000;
                    TurnLightsOffTimer.Enabled = true;
                    // Removing before adding keeps one handler attached across races.
                    TurnLightsOffTimer.Elapsed -= new System.Timers.ElapsedEventHandler(OnTurnLightsOffTimer);
                    TurnLightsOffTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTurnLightsOffTimer);
                }
            }
        }

        private void OnTurnLightsOffTimer(object source, ElapsedEventArgs e)
        {
            TurnLightsOffTimer.Enabled = false;
            // Skips lights-off if Start has set isRaceOn again within the 5 s.
            if (isRaceOn == false)
            {
                sendToPortLn("02", "O");
            }

        }
               
        /// <summary>
        /// Odd sensor numbers 3-13 belong to the left lane and even 4-14 to the right; any other
        /// number is ignored by the switch below.
        /// </summary>
        private enum sensorL { RT = 3, IT1 = 5, IT2 = 7, IT3 = 9, ITspeed = 11, TT = 13 };     //M02
        private enum sensorR { RT = 4, IT1 = 6, IT2 = 8, IT3 = 10, ITspeed = 12, TT = 14 };     //M03
        private void saveSensorTimesToRaceModel(int sensorNumber, decimal time)
        {
            // Green times are 100 µs master ticks, so 120000 becomes 12.0 s and a sensor at
            // 17.2345 s gives 5.2345 s from green. A green time still at -1 shifts times by only
            // 0.0001 s, leaving them close to absolute.
            decimal masterTimeOnLeftGreen = MasterTimeOnLeftGreen / 10000M;
            decimal masterTimeOnRightGreen = MasterTimeOnRightGreen / 10000M;
            switch (sensorNumber)
            {
                case (int)sensorL.RT:
                    raceArgs.runL.RT = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorL.IT1:
                    raceArgs.runL.IT1 = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorL.IT2:
                    raceArgs.runL.IT2 = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorL.IT3:
                    raceArgs.runL.IT3 = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorL.ITspeed:
                    raceArgs.runL.ITspeed = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorL.TT:
                    raceArgs.runL.TT = (time - masterTimeOnLeftGreen);
                    break;
                case (int)sensorR.RT:
                    raceArgs.runR.RT = (time - masterTimeOnRightGreen);
                    break;
                case (int)sensorR.IT1:
                    raceArgs.runR.IT1 = (time - masterTimeOnRightGreen);
                    break;
                case (int)sensorR.IT2:
                    raceArgs.runR.IT2 = (time - masterTimeOnRightGreen);
                    break;
                case (int)sensorR.IT3:
                    raceArgs.runR.IT3 = (time - masterTimeOnRightGreen);
                    break;
                case (int)sensorR.ITspeed:
                    raceArgs.runR.ITspeed = (time - masterTimeOnRightGreen);
                    break;
                case (int)sensorR.TT:
                    raceArgs.runR.TT = (time - masterTimeOnRightGreen);
                    break;
            }
        }
        private void subtractRTfromTimes(RaceCompletedEventArgs race)
        {
            // Finish less reaction time, e.g. TT 5.2345 and RT 0.4500 give ET 4.7845.
            race.runL.ET = race.runL.TT - race.runL.RT;
            race.runR.ET = race.runR.TT - race.runR.RT;
        }

        // Take a string -- no terminator attached!!
        /// <summary>
        /// Raw string to Serial Comm Port -- no additional characters added
        /// </summary>
        /// <param name="str"></param>
        private void sendStringToPort(string str)
        {

            lock (qAddress)
            {
                qAddress.Enqueue("raw");
                qData.Enqueue(str);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        private void sendToPortLn(string address, string data)
        {          
            // Only queues the command; OnSendComDataTimer writes it later, one item per tick,
            // behind anything already queued.
            lock (qAddress)
            {
                qAddress.Enqueue(address);
                qData.Enqueue(data);
            }
        }

        // only send to comPort every "X" seconds per queue  --01$address
        private struct structStageStatus
        {
            public byte leftPrestage;
            public byte leftStage;
            public byte rightPrestage;
            public byte rightStage;
        }

        private void OnSendComDataTimer(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Items are dequeued before the port checks, so commands queued while the port is
            // missing or closed are dropped, not kept.
            string address = null;
            string data = null;
            lock (qAddress)
            {
                if (qAddress.Count > 0)
                {
                    address = qAddress.Dequeue();
                    data = qData.Dequeue();
                }
            }
            if (address != null)
            {
                if (serialPort == null)
                {
                    return;
                }
                if (!(serialPort.IsOpen))
                {
                    return;
                }
                if (address == "raw")
                {
                    //remove any CR/LF first then with serialPort.WriteLine it will add one
                    serialPort.WriteLine(data);
                }
                else
                {
                    // For example address "02" and data "V" give "@0201123V\r\n", and WriteLine
                    // then appends the port's NewLine.
                    serialPort.WriteLine("@" + address + "01123" + data + "\r\n");
                }
                // Data must not be empty. After a command starting with 'T' the next item waits
                // 600 ms instead of 300.
                if (data[0] == 'T')
                {
                    sendComDataTimer.Interval = 600;      //add test delay 
                }
                else
                {
                    sendComDataTimer.Interval = (int)eTimer.sendData;
                }
            }
        }




        /// <summary>
        /// A TT of exactly 0 counts as not finished.
        /// </summary>
        private bool isRaceOver()
        {
            if ((raceArgs.runL.TT != 0) && (raceArgs.runR.TT != 0))
            {
                return true;
            }
            return false;
        }

        //Code to syncronize master time
        // i.e. find out the 10mhz clock time the 2 slave modules are pointing at when the lane green light is supposed to come on.
        private RaceCompletedEventArgs raceArgs;

        private StageSensorsstatusEventArgs StageSensorsArgs;
        private structStageStatus stageStatus;
        private structSyncResult SyncResult;

        public void GetMasterTimeHold(string address)
        {
            sendToPortLn(address, "w");

        }
        /// <summary>
        /// 
        /// </summary>
        public void ResetMasterTime()
        {
            // -1 and -10000 mean no reply, and the 'w' reply handler overwrites them. With neither
            // module answering, SyncDiff is -1 - (-10000) = 9999.
            SyncResult.MasterTimeHold02 = -1;
            SyncResult.MasterTimeHold03 = -10000;
            sendToPortLn("00", "r");     //don't wait for ok
        }

        public structSyncResult SyncMasterTime_old()
        {
            // Every command here goes through the queue on separate send ticks, followed by a
            // fixed 1600 ms wait.
            ResetMasterTime();
            HoldMasterTime();

            GetMasterTimeHold("02");
            GetMasterTimeHold("03");    //Trick is wait long enough for 3.0 module to get another "w", also, each "w" command takes a couple of ms so they are never syncronized
            h.wait((int)eTimer.SyncResult);
            //Call back from serialport on reponse from modules will populate masterTimeHold2
            SyncResult.SyncDiff = SyncResult.MasterTimeHold02 - SyncResult.MasterTimeHold03;
            if (SyncResult.MasterTimeHold02 == -1)
            {
                SyncResult.StartModuleResponded = false;
            }
            else
            {
                SyncResult.StartModuleResponded = true;
            }

            if (SyncResult.MasterTimeHold03 == -10000)
            {
                SyncResult.FinishModuleResponded = false;
            }
            else
            {
                SyncResult.FinishModuleResponded = true;
            }

            return SyncResult;
        }
        public structSyncResult SyncMasterTime()
        {
            // Stage polling is paused so its "M" commands are not queued between the sync
            // commands.
            pollStageSensorsTimer.Enabled = false;
            ResetMasterTime();
            // Reset, hold and the 02 time request go out in one write, back to back, instead of
            // one per send tick. The 03 request follows through the queue on a later tick.
            string str3 = "@0001123r\n@0001123h\n@0201123w" + "\n";
            sendStringToPort(str3);

            GetMasterTimeHold("03");
            
            int i = 0;
            // Waits in 100 ms steps until both modules answer, and gives up after 25 waits (2.5
            // s).
            while (SyncResult.MasterTimeHold02 == -1 || (SyncResult.MasterTimeHold03 == -10000))  // work better with or
            {
                i += 100;
                h.wait(100);
                if (i > 2400) //  some tests are require 2300ms to complete and these need time out again`
                {
                    break;
                }
            }
            //Call back from serialport on reponse from modules will populate masterTimeHold2
            SyncResult.SyncDiff = SyncResult.MasterTimeHold02 - SyncResult.MasterTimeHold03;
            if (SyncResult.MasterTimeHold02 == -1)
            {
                SyncResult.StartModuleResponded = false;
            }
            else
            {
                SyncResult.StartModuleResponded = true;
            }

            if (SyncResult.MasterTimeHold03 == -10000)
            {
                SyncResult.FinishModuleResponded = false;
            }
            else
            {
                SyncResult.FinishModuleResponded = true;
            }
            // Stage polling resumes even when a module did not answer.
            pollStageSensorsTimer.Enabled = true;
            return SyncResult;
        }
        public structSyncResult SyncMasterCheck()
        {
            // Same as SyncMasterTime without the reset. Hold, 02 and 03 requests leave on three
            // send ticks within the fixed 1600 ms wait.
            SyncResult.MasterTimeHold02 = -1;
            SyncResult.MasterTimeHold03 = -10000;
            HoldMasterTime();
            GetMasterTimeHold("02");
            GetMasterTimeHold("03");    //Trick is wait long enough for 3.0 module to get another "w", also, each "w" command takes a couple of ms so they are never syncronized
            h.wait(1600);
            //Call back from serialport on reponse from modules will populate masterTimeHold2
            SyncResult.SyncDiff = SyncResult.MasterTimeHold02 - SyncResult.MasterTimeHold03;
            if (SyncResult.MasterTimeHold02 == -1)
            {
                SyncResult.StartModuleResponded = false;
            }
            else
            {
                SyncResult.StartModuleResponded = true;
            }

            if (SyncResult.MasterTimeHold03 == -10000)
            {
                SyncResult.FinishModuleResponded = false;
            }
            else
            {
                SyncResult.FinishModuleResponded = true;
            }
            return SyncResult;
        }

        public void HoldMasterTime()
        {
            sendToPortLn("00", "h");
        }

        /// <summary>
        /// 
        /// </summary>
        public void GetMasterLeftGreenTime()
        {
            sendToPortLn("02", "x");

        }
    }
}
