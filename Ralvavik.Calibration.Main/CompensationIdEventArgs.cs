/*
 * Carries an integer id and a float value for an event, both fixed at construction.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class CompensationIdEventArgs : EventArgs
    {
        public CompensationIdEventArgs(int id, float value)
        {
            Id = id;
            Value = value;
        }

        public int Id { get; private set; }

        public float Value { get; private set; }
    }
}
