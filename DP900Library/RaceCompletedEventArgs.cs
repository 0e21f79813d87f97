/*
 * Event payload that bundles a race with its left and right runs, each created empty by the
 * constructor so none starts null.
 */
using System;

namespace DP900Library
{
    public class RaceCompletedEventArgs : EventArgs
    {
        public RaceModel race { get; set; }
        public RunModel runL { get; set; }
        public RunModel runR { get; set; }

        public RaceCompletedEventArgs()
        {
            race = new RaceModel();
            runL = new RunModel();
            runR = new RunModel();
        }
    }
}
