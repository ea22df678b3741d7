/*
 * Defines the screen for one sensor. A presenter fills it through Edit, AddParameter and
 * AddCompensation, and updates measures with RefreshMeasure. User actions arrive as events
 * carrying an address, compensation, parameter, range or file path. Messages come in three kinds:
 * plain, error, and confirmation, which returns the user's choice.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface ISensorView : IView
    {
        event EventHandler<AddressEventArgs> ChangeAddressRequested;
        event EventHandler<AddressEventArgs> ChangeSdi12AddressRequested;
        event EventHandler<CompensationEventArgs> SetCompensationRequested;
        event EventHandler RefreshMeasuresRequested;
        event EventHandler<ParameterEventArgs> ParameterDetailRequested;
        event EventHandler<RangeEventArgs> ChangeRangeRequested;
        event EventHandler<CompensationEventArgs> ApplyCompensationRequested;
        event EventHandler<FilePathEventArgs> BootLoadRequested;
        event EventHandler UserSettingsRequested;

        string FirmwareVersion { set; get; }

        void Edit(string serialNumber, string description, string firmware, int firmwareRevision, string hardware, string[] parameterUnits);
        void AddCompensation(Compensation compensation, string description, float value, string unit, bool state);
        /// <summary>
        /// The editable and extended flags default to false when omitted, so a plain call adds a
        /// parameter with both off.
        /// </summary>
        void AddParameter(Parameter parameter, string description, string unit, IDictionary<Range, string> rangeList, bool isCalibratable, bool isEditable = false, bool isExtended = false);
        void AddUserSettings();
        void RefreshMeasure(Parameter parameter, float value, MeasureStatus measureStatus, string statusComment);
        void SetAddress(byte address);
        void DisplayMessage(string message);
        void SetSdi12Address(byte sdi12Address);
        /// <summary>
        /// Returns the user's answer as a bool, so callers can gate a risky action such as
        /// boot-loading on it.
        /// </summary>
        bool DisplayConfirmationMessage(string message);
        void DisplayErrorMessage(string errorMessage);
    }
}
