/*
 * Groups several small event payloads for sensor work: a single sensor, a sequence of sensors, a
 * serial number with a parameter, a byte address, a compensation with a float value, a user
 * setting with a short value, an auto-clean on/off state and a special function. Each type stores
 * its constructor arguments in read-only properties.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public class SensorEventArgs : EventArgs
    {
        public SensorEventArgs(Sensor sensor)
        {
            this.Sensor = sensor;
        }

        public Sensor Sensor { get; private set; }
    }

    public class SensorListEventArgs : EventArgs
    {
        public SensorListEventArgs(IEnumerable<Sensor> sensors)
        {
            this.Sensors = sensors;
        }

        /// <summary>
        /// The sequence is kept as given, so a deferred query is run again each time a handler
        /// enumerates it.
        /// </summary>
        public IEnumerable<Sensor> Sensors { get; private set; }
    }

    public class SensorParameterEventArgs : EventArgs
    {
        public SensorParameterEventArgs(string serialNumber, Parameter parameter)
        {
            SerialNumber = serialNumber;
            this.Parameter = parameter;
        }

        public string SerialNumber { get; private set; }

        public Parameter Parameter { get; private set; }
    }

    public class AddressEventArgs : EventArgs
    {
        public AddressEventArgs(byte address)
        {
            Address = address;
        }

        public byte Address { get; private set; }
    }

    public class CompensationEventArgs : EventArgs
    {
        public CompensationEventArgs(Compensation compensations)
        {
            this.Compensation = compensations;
            // The one-argument form sets Value to 0, so handlers cannot tell it apart from an
            // explicit zero.
            Value = 0f;
        }

        public CompensationEventArgs(Compensation compensation, float value)
        {
            this.Compensation = compensation;
            Value = value;
        }

        public Compensation Compensation { get; private set; }

        public float Value { get; private set; }
    }

    public class UserSettingEventArgs : EventArgs
    {
        public UserSettingEventArgs(UserSetting setting, short value)
        {
            Setting = setting;
            Value = value;
        }

        public UserSetting Setting { get; private set; }

        /// <summary>
        /// Value is a 16-bit signed integer, so settings are limited to -32768 through 32767.
        /// </summary>
        public short Value { get; private set; }
    }

    public class AutoCleanEventArgs : EventArgs
    {
        public AutoCleanEventArgs(bool state)
        {
            State = state;
        }

        public bool State { get; private set; }
    }

    public class SpecialFunctionEventArgs : EventArgs
    {
        public SpecialFunctionEventArgs(SpecialFunction setting)
        {
            Function = setting;
        }

        public SpecialFunction Function { get; private set; }
    }
}
