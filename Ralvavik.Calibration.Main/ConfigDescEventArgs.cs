/*
 * Passes a list of description strings with an event; the caller's list object itself is kept.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public class ConfigDescEventArgs : EventArgs
    {
        public ConfigDescEventArgs(List<string> decription)
        {
            Decription = decription;
        }
        public List<string> Decription { get; private set; } 
    }
}
