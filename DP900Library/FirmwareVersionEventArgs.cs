/*
 * Event payload that carries a firmware version string to subscribers.
 */
using System;

namespace DP900Library
{
    public class FirmwareVersionEventArgs : EventArgs
    {
        public string FirmwareVersion;
    }
}
