/*
 * Defines two event payloads: one carrying a Parameter object, the other only an integer parameter
 * id. Each is set once in its constructor.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class ParameterEventArgs : EventArgs
    {
        public ParameterEventArgs(Parameter parameter)
        {
            this.Parameter = parameter;
        }

        public Parameter Parameter { get; private set; }
    }

    public class ParameterIdEventArgs : EventArgs
    {
        public ParameterIdEventArgs(int parameterId)
        {
            ParameterId = parameterId;
        }

        public int ParameterId { get; private set; }
    }
}
