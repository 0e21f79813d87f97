using DP900Library;
using DP900sqlite_202005.Forms;

namespace DP900sqlite_202005
{
    /// <summary>
    /// The program's shared objects, made once at start by Program.Main.
    /// </summary>
    static class g
    {
        public static frmSettings FrmSettings;
        public static frmMain FrmMain;
        public static frmBracketSettings FrmBracketSettings;
        /// <summary>
        /// The driver of the timing box chosen in Settings as system type.
        /// </summary>
        public static IHardware Hardware;
        public static RaceContoller Controller;
        public static SensorModel mySensorModel;
    }
}
