/*
 * Holds fourteen integer sensor values, seven with a Left prefix and seven with a Right prefix,
 * all read and written through public properties, and Reset sets every one of them back to the
 * same value in one call.
 */
namespace DP900sqlite_202005 {
    public class SensorModel {

        public int LeftPrestage { get; set; }
        public int LeftStage { get; set; }
        public int LeftIt1 { get; set; }
        public int LeftIt2 { get; set; }
        public int LeftIt3 { get; set; }
        public int LeftSpeed { get; set; }
        public int LeftFinish { get; set; }
        /// <summary>
        /// The Right properties match the Left ones name for name, so adding a sensor to one side
        /// needs a matching property on the other and a line in Reset.
        /// </summary>
        public int RightPrestage { get; set; }
        public int RightStage { get; set; }
        public int RightIt1 { get; set; }
        public int RightIt2 { get; set; }
        public int RightIt3 { get; set; }
        public int RightSpeed { get; set; }
        public int RightFinish { get; set; }

        /// <summary>
        /// Sets all the sensors to -1. A new SensorModel starts at 0, so call Reset wherever -1
        /// is expected.
        /// </summary>
        public void Reset() {
            LeftPrestage = -1;
            LeftStage = -1;
            LeftIt1 = -1;
            LeftIt2 = -1;
            LeftIt3 = -1;
            LeftSpeed = -1;
            LeftFinish = -1;
            RightPrestage = -1;
            RightStage = -1;
            RightIt1 = -1;
            RightIt2 = -1;
            RightIt3 = -1;
            RightSpeed = -1;
            RightFinish = -1;
        }
    }
}
