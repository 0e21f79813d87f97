/*
 * Event payload of prestage and stage flags for each lane, all false by default.
 */
using System;

namespace DP900Library
{
    public class StageSensorsstatusEventArgs : EventArgs
    {
        public bool LeftPrestage = false;
        public bool RightPrestage = false;
        public bool LeftStage = false;
        public bool RightStage = false;
    }
}
