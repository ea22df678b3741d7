/*
 * Holds one device's identity, firmware details, latest readings and user settings, plus a
 * baseline averaging value and range set used to detect configuration edits. The constructor
 * stores the identity values, then seeds five-element measure, status and setting arrays through
 * the same update methods callers use later. Those methods replace arrays by reference or
 * overwrite single entries, and UpdateHasChanged recomputes the edit flag against the baseline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Sensors;
using Ralvavik.Calibration;

namespace Ralvavik.Calibration.Main
{
    public class Sensor
    {
        private const int ParameterCount = 5;
        private const int UserSettingCount = 5;

        public Sensor(string serialNumber, string stringId, byte address, string firmware, int firmwareRevision, string hardware, ushort measureDuration, string[] parameterUnits, byte sdi12Address, ushort initialAverage, IDictionary<Parameter, Range> initialRange)
        {
            SerialNumber = serialNumber;
            Address = address;
            StringId = stringId;
            Firmware = firmware;
            FirmwareRevision = firmwareRevision;
            Hardware = hardware;
            MeasureDuration = measureDuration;
            ParameterUnits = parameterUnits;
            Sdi12Address = sdi12Address;

            // Seeding zeroed arrays keeps Measures, MeasureStatus and UserSetting non-null from
            // the start, so UpdateUserSetting can index immediately; the extended-parameter arrays
            // stay null until UpdateExtendedParameters runs.
            UpdateMeasures(new float[ParameterCount], new MeasureStatus[ParameterCount]);
            UpdateUserSettings(new short[UserSettingCount]);

            HasChanged = false;
            InitialAverage = initialAverage;
            InitialRange = initialRange;
        }
        public DateTime LastMeasureInstruction { get; set; }

        public string SerialNumber { get; private set; }

        public string StringId { get; private set; }

        public byte Address { get; private set; }

        public string Firmware { get; private set; }

        public short[] UserSetting { get; private set; }

        public int FirmwareRevision { get; private set; }

        public string Hardware { get; private set; }

        public ushort MeasureDuration { get; private set; }

        public string[] ParameterUnits { get; private set; }

        public MeasureStatus[] MeasureStatus { get; private set; }

        public float[] Measures { get; private set; }

        public byte Sdi12Address { get; private set; }

        public MeasureStatus[] ExtendedParametersStatus { get; private set; }

        public float[] ExtendedParametersValues { get; private set; }

        public bool HasChanged { get; set; }

        public ushort InitialAverage { get; private set; }

        public IDictionary<Parameter, Range> InitialRange { get; private set; }


        public void UpdateMeasures(float[] measures, MeasureStatus[] measureStatus)
        {
            Measures = measures;
            MeasureStatus = measureStatus;
        }

        public void UpdateExtendedParameters(float[] values, MeasureStatus[] status)
        {
            ExtendedParametersStatus = status;
            ExtendedParametersValues = values;
        }

        public void UpdateHasChanged(ushort currentAverage, IDictionary<Parameter, Range> currentRanges)
        {
            // Clearing first makes the flag reflect only this comparison, not an earlier call.
            HasChanged = false;
            if(InitialAverage != currentAverage)
                HasChanged = true;

            // Differing counts settle it without enumerating. Otherwise SequenceEqual compares
            // key/value pairs in enumeration order, so identical entries enumerated in a different
            // order still count as a change.
            if (currentRanges.Count != InitialRange.Count)
                HasChanged = true;
            else if (!currentRanges.SequenceEqual(InitialRange))
                HasChanged = true;
        }

        public void UpdateAddress(byte address)
        {
            Address = address;
        }

        public void UpdateSdi12Address(byte address)
        {
            Sdi12Address = address;
        }

        public void UpdateFirmware(string firmware)
        {
            Firmware = firmware;
        }

        public void UpdateUserSetting(UserSetting setting, short value)
        {
            // The enum value cast to byte is the array index, so setting 2 writes UserSetting[2].
            // It must be below the current array length, five unless UpdateUserSettings stored
            // another, or an IndexOutOfRangeException follows.
            UserSetting[(byte)setting] = value;
        }

        public void UpdateUserSettings(short[] settings)
        {
            // The caller's array is kept by reference, so later writes through either reference
            // are seen by both.
            UserSetting = settings;
        }
    }
}
