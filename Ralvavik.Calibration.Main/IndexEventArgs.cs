/*
 * Event data carrying a single integer index, set once at construction.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class IndexEventArgs : EventArgs
    {
        public IndexEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}
