/*
 * Defines the model for a single sensor's screen. Edit selects the sensor that EditedSensor then
 * exposes, and its parameters and compensations are kept in dictionaries keyed by enum-like
 * identifiers. The other operations act on that sensor: measuring, addressing, range changes,
 * compensation, and boot-loading firmware from a file, whose versions and description can be read
 * from the file first. DetailParameter and UserSettings each appear alongside an event with a
 * matching argument type, so navigation away from this screen is routed through subscribers.
 */
using System;
using System.Collections.Generic;

using Ralvavik.Common;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal interface ISensorModel : IModel, IDisposable
    {
        event EventHandler EditSensorRequested;
        event EventHandler<ParameterEventArgs> DetailParameterRequested;
        event EventHandler<SensorEventArgs> UserSettingsRequested;
        event EventHandler<ErrorEventArgs> ErrorOccurred;

        Sensor EditedSensor { get; }
        IDictionary<Parameter, ParameterConfiguration> Parameters { get; }
        IDictionary<Compensation, CompensationConfiguration> Compensations { get; }

        bool TakeMeasures();
        bool GetMeasures();
        bool GetExtendedParameters();
        bool SetCompensation(Compensation compensation, float value);
        /// <summary>
        /// There are two address setters: one for the ordinary address, and SetSdi12Address for the
        /// SDI-12 address.
        /// </summary>
        bool ChangeAddress(byte address);
        bool SetSdi12Address(byte address);
        float GetCompensation(Compensation compensation);
        bool IsApplyedToAtLeastOneParam(Compensation compensation);
        string GetMeasureStatusInformation(Parameter parameter, MeasureStatus measureStatus);
        bool Edit(Sensor sensor);
        void DetailParameter(Parameter parameter);
        bool ChangeRange(Parameter parameter, Range range);
        bool ApplyCompensation(Compensation compensation);
        bool BootLoad(string filePath);
        string ExtractFirmwareVersionFromFile(string filePath);
        string ExtractHardwareVersionFromFile(string filePath);
        string ExtractDescriptionFromFile(string filePath);
        void Refresh();
        void UserSettings();
    }
}
