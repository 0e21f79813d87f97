using System;
using DP900Library;

namespace DP900sqlite_202005
{
    /// <summary>
    /// A timing box driver (DP902, DP500, DP3000), as the program calls it through g.Hardware.
    /// </summary>
    interface IHardware
    {
        event EventHandler<RaceCompletedEventArgs> RaceCompletedEvent;
        event EventHandler<StageSensorsstatusEventArgs> StageStatusEvent;
        event EventHandler<FirmwareVersionEventArgs> FirmwareVersionEvent;

        void OpenComPort(string portName);
        void AutoSetComPort();
        void SendAllConfigSettingsToHardware();
        void SendDialin(string strDialin1 = "0", string strDialin2 = "0");
        void Start(RunModel runL, RunModel runR);
        void CancelRace();
        void FlashGreenLight(string lane);
        string GetVersion();
    }
}
