/*
 * Exposes a calibration API over a single CalibrationCommands instance. Most methods forward to it
 * directly. The others chain several commands and stop at the first one that fails, or check
 * arguments before anything is sent. Every method returns success as a bool. Failures reported by
 * CalibrationCommands through its error event, and rejections made here, are stored in
 * ErrorDetail, so callers read it after a false result. The constructor creates and subscribes to
 * the commands object. Dispose disconnects, unsubscribes and disposes it.
 */
using System;
using System.Collections.Generic;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration
{
    public class Calibration : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so its cleanup runs at most once, however many times Dispose is
        /// called.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Created in the constructor and owned by this instance: Dispose(true) disposes it and
        /// sets it to null.
        /// </summary>
        private CalibrationCommands calibrationCommands;

        /// <summary>
        /// Subscribing here, before any command can be issued, means errors from the very first
        /// call already reach ErrorDetail.
        /// </summary>
        public Calibration()
        {
            calibrationCommands = new CalibrationCommands();
            SubscribeEvents();
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the instance disposed and makes no calls on
        /// the commands object.
        /// </summary>
        ~Calibration()
        {
            Dispose(false);
        }

        private void SubscribeEvents()
        {
            calibrationCommands.ErrorOccurredEvent += new EventHandler<ErrorEventArgs>(calibrationCommands_ErrorOccurredEvent);
        }

        /// <summary>
        /// Removing a newly built delegate still detaches the handler, because delegates compare
        /// equal by target and method.
        /// </summary>
        private void UnsubscribeEvents()
        {
            calibrationCommands.ErrorOccurredEvent -= new EventHandler<ErrorEventArgs>(calibrationCommands_ErrorOccurredEvent);
        }

        /// <summary>
        /// Holds only the most recent error. Successful calls never clear it, so it describes a
        /// failure only when read right after a method has returned false.
        /// </summary>
        public ErrorEventArgs ErrorDetail { get; private set; }

        public bool IsConnected
        {
            get { return calibrationCommands.IsConnected; }
        }

        public bool Connect(Port port, string portName, bool removeEcho)
        {
            return calibrationCommands.Connect(port, portName, removeEcho);
        }

        public bool Disconnect()
        {
            return calibrationCommands.Disconnect();
        }

        public bool ChangePortBaudrate(int baudrate)
        {
            return calibrationCommands.ChangePortBaudrate(baudrate);
        }

        /// <summary>
        /// Returns whether the identification exchange completed. When it fails and the recorded
        /// error is a CRC error, conflictDetected is set, which the address-change methods treat as
        /// more than one device answering at that address.
        /// </summary>
        public bool Scan(byte sensorAddress, out bool sensorDetected, out bool conflictDetected)
        {
            conflictDetected = false;
            bool success = calibrationCommands.SensorIdentification(sensorAddress, out sensorDetected);
            // ErrorDetail is the value the error handler stored while SensorIdentification was
            // failing.
            if (!success && ErrorDetail.Error == Error.Crc)
            {
                conflictDetected = true;
            }
            return success;
        }

        /// <summary>
        /// Only the serial number is kept. The other fields the command returns are read into
        /// locals and discarded.
        /// </summary>
        public bool GetSensorSerialNumber(byte sensorAddress, out string serialNumber)
        {
            string description, firmware, hardware, modbusProtocol;
            string[] parameterUnits;
            return calibrationCommands.GetSensorInformation(sensorAddress, out serialNumber, out modbusProtocol, out description, out firmware, out hardware, out parameterUnits);
        }

        /// <summary>
        /// Runs up to three reads in order: basic information, then the firmware revision only when
        /// the protocol string is not "32.32", then the measure duration. A failure skips the later
        /// reads, so firmwareRevision and measureDuration stay 0.
        /// </summary>
        public bool GetSensorInformation(byte sensorAddress, out string serialNumber, out string modbusProtocol, out string description, out string firmware, out int firmwareRevision, out string hardware, out ushort measureDuration, out string[] parameterUnits)
        {
            bool success = false;
            measureDuration = 0;
            firmwareRevision = 0;
            success = calibrationCommands.GetSensorInformation(sensorAddress, out serialNumber, out modbusProtocol, out description, out firmware, out hardware, out parameterUnits);
            // For a sensor reporting "32.32" the extended read is skipped and firmwareRevision
            // stays 0 even though success stays true.
            if (success && modbusProtocol != "32.32")
            {
                success = calibrationCommands.GetExtendedSensorInformation(sensorAddress, out firmwareRevision);
            }
            if (success)
            {
                success = calibrationCommands.GetMeasureDuration(sensorAddress, out measureDuration);
            }
            return success;
        }

        public bool BroadcastTakeMeasure()
        {
            return calibrationCommands.BroadcastTakeMeasure();
        }

        public bool TakeMeasures(byte sensorAddress)
        {
            return calibrationCommands.TakeMeasures(sensorAddress);
        }

        public bool TakeMeasure(byte sensorAddress, Parameter parameter)
        {
            return calibrationCommands.TakeMeasure(sensorAddress, parameter);
        }

        public bool GetMeasures(byte sensorAddress, out float[] measureValues, out MeasureStatus[] measureStatus)
        {
            return calibrationCommands.GetMeasureValues(sensorAddress, out measureValues, out measureStatus);
        }

        public bool IsCleanerRunning(byte addressWithCleaner, out float running)
        {
            return calibrationCommands.IsCleanerRunning(addressWithCleaner, out running);
        }

        public bool GetExtendedParameters(byte sensorAddress, out float[] Values, out MeasureStatus[] Status)
        {
            return calibrationCommands.GetExtendedParametersValues(sensorAddress, out Values, out Status);
        }

        /// <summary>
        /// Refuses the change when newAddress is already taken. Scan's own return value is ignored,
        /// and only its detected and conflict flags decide. For example, with a sensor already at
        /// 5, moving another sensor to 5 records an InvalidOperation warning and sends no change
        /// command.
        /// </summary>
        public bool ChangeAddress(byte currentAddress, byte newAddress)
        {
            bool success = true;
            bool sensorDetected = false;
            bool conflictDetected = false;
            Scan(newAddress, out sensorDetected, out conflictDetected);
            if (sensorDetected || conflictDetected)
            {
                OnError(Translate.Calibration_CanNotChangeAddress, Error.InvalidOperation, Severity.Warning, eventID.AddressNotMofified);
                success = false;
            }
            if (success)
            {
                success = calibrationCommands.ChangeAddress(currentAddress, newAddress);
            }
            return success;
        }

        public bool SetSdi12Address(byte currentAddress, byte newAddress)
        {
            return calibrationCommands.SetSdi12Address(currentAddress, newAddress);
        }

        /// <summary>
        /// If the sensor reports no SDI-12 address (null), address 0 is written to it. The result
        /// of that write replaces the read's result, so a successful write returns true with
        /// sdi12Address 0.
        /// </summary>
        public bool GetSdi12Address(byte sensorAddress, out byte sdi12Address)
        {
            sdi12Address = 0;
            byte? address;
            bool success = calibrationCommands.GetSdi12Address(sensorAddress, out address);
            if (!address.HasValue)
            {
                address = 0;
                success = calibrationCommands.SetSdi12Address(sensorAddress, address.Value);
            }
            if (success)
            {
                // Assigned only on success, so a failed call leaves sdi12Address at 0.
                sdi12Address = address.Value;
            }
            return success;
        }

        public bool SetSpecialFunction(byte sensorAddress, byte function)
        {
            return calibrationCommands.SetSpecialFunction(sensorAddress, function);
        }

        public bool SetUserSetting(byte sensorAddress, UserSetting setting, short value)
        {
            return calibrationCommands.SetUserSetting(sensorAddress, setting, value);
        }

        public bool GetUserSettings(byte sensorAddress, out short[] settings)
        {
            return calibrationCommands.GetUserSettings(sensorAddress, out settings);
        }

        /// <summary>
        /// Targets the sensor by serial number through a broadcast rather than by its current
        /// address. addressAvailable lets the caller tell an occupied newAddress apart from a
        /// failed broadcast, since both return false.
        /// </summary>
        public bool ChangeAddress(string serialNumber, byte newAddress, out bool addressAvailable)
        {
            bool success = false;
            bool sensorDetected, conflictDetected;
            Scan(newAddress, out sensorDetected, out conflictDetected);
            addressAvailable = !sensorDetected && !conflictDetected;
            if (addressAvailable)
            {
                success = calibrationCommands.BroadcastChangeAddress(serialNumber, newAddress);
            }
            return success;
        }

        /// <summary>
        /// The command takes the operator before the date, so the two out arguments appear in the
        /// opposite order from this method's parameters.
        /// </summary>
        public bool GetCalibrationInformation(byte sensorAddress, Level level, Parameter parameter, out string date, out string operatorName)
        {
            return calibrationCommands.GetCalibrationInformation(sensorAddress, level, parameter, out operatorName, out date);
        }

        /// <summary>
        /// Reads the reference, the coefficient, the gross value and the coefficient status in that
        /// order, stopping at the first failure. Outputs not yet reached keep their defaults of 0
        /// and CoefficientStatus.Ok.
        /// </summary>
        public bool GetCalibrationValues(byte sensorAddress, Level level, Coefficient coefficient, out float coefficientValue, out float grossValue, Reference reference, out float referenceValue, out CoefficientStatus status)
        {
            bool success = false;
            coefficientValue = 0f;
            status = CoefficientStatus.Ok;
            referenceValue = 0f;
            grossValue = 0f;
            success = calibrationCommands.GetReferenceValue(sensorAddress, level, reference, out referenceValue);
            if (success)
            {
                success = calibrationCommands.GetCoefficientValue(sensorAddress, level, coefficient, out coefficientValue);
            }
            if (success)
            {
                success = calibrationCommands.GetGrossValue(sensorAddress, level, coefficient, out grossValue);
            }
            if (success)
            {
                success = calibrationCommands.GetCoefficientStatus(sensorAddress, level, coefficient, out status);
            }
            return success;
        }

        /// <summary>
        /// Postponed is checked first and returns early, so it takes precedence over IsCalibrated.
        /// When neither check passes, or the read fails, the result stays DryWeightStatus.Default.
        /// </summary>
        public bool GetDryWeightStatus(byte sensorAddress, Level level, Coefficient coefficient, out DryWeightStatus dryWeightStatus)
        {
            CoefficientStatus coefficientStatus = CoefficientStatus.Ok;
            dryWeightStatus = DryWeightStatus.Default;
            bool success = calibrationCommands.GetCoefficientStatus(sensorAddress, level, coefficient, out coefficientStatus);
            if (success)
            {
                if (Extensions.Is(coefficientStatus, CoefficientStatus.Postponed))
                {
                    dryWeightStatus = DryWeightStatus.Postponed;
                    return success;
                }
                if (Extensions.Is(coefficientStatus, CoefficientStatus.IsCalibrated))
                {
                    dryWeightStatus = DryWeightStatus.Set;
                }
            }
            return success;
        }

        public bool GetSiteName(byte sensorAddress, Level level, out string siteName)
        {
            siteName = string.Empty;
            return calibrationCommands.GetSiteName(sensorAddress, level, out siteName);
        }

        /// <summary>
        /// Finds which stored level holds the calibration currently in use. It compares the current
        /// operator and date with those of each non-Temporary level in enum declaration order, and
        /// the first match wins. If the current operator or date is empty, the method returns
        /// success with noMatching true and level Temporary.
        /// </summary>
        public bool GetCurrentCalibrationLevel(byte sensorAddress, Parameter parameter, out Level level, out bool noMatching)
        {
            level = Level.Temporary;
            noMatching = true;
            bool success = false;
            string currentOperator = string.Empty;
            string currentDate = string.Empty;
            success = calibrationCommands.GetCurrentCalibrationInformation(sensorAddress, parameter, out currentOperator, out currentDate);
            if (success && currentOperator != string.Empty && currentDate != string.Empty)
            {
                foreach (Level candidate in Enum.GetValues(typeof(Level)))
                {
                    if (candidate != Level.Temporary)
                    {
                        string operatorName = string.Empty;
                        string date = string.Empty;
                        success = calibrationCommands.GetCalibrationInformation(sensorAddress, candidate, parameter, out operatorName, out date);
                        // A failed read ends the search and returns false, so later levels are
                        // never checked.
                        if (!success)
                        {
                            break;
                        }
                        if (date == currentDate && operatorName == currentOperator)
                        {
                            noMatching = false;
                            level = candidate;
                            break;
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Temporary cannot be loaded. It is rejected locally with a warning in ErrorDetail, and
        /// nothing is sent.
        /// </summary>
        public bool LoadCalibration(byte sensorAddress, Level level, Parameter parameter)
        {
            if (level == Level.Temporary)
            {
                OnError(Translate.Calibration_CanNotLoadTemporaryCalibration, Error.InvalidOperation, Severity.Warning, eventID.CalibrationNotLoad);
                return false;
            }
            return calibrationCommands.LoadCalibration(sensorAddress, level, parameter);
        }

        /// <summary>
        /// Compensation.None is rejected before sending. Exceptions from the broadcast are caught
        /// and stored in ErrorDetail as Error.Exception, so this method reports failure through its
        /// result rather than by throwing.
        /// </summary>
        public bool BroadcastCompensation(Compensation compensation, float value)
        {
            bool success = false;
            if (compensation == Compensation.None)
            {
                OnError(Translate.Calibration_CompensationNotAllowed, Error.InvalidOperation, Severity.Warning, eventID.CompensationNotAllowwed);
                return success;
            }
            try
            {
                success = calibrationCommands.BroadcastCompensation(compensation, value);
            }
            catch (Exception ex)
            {
                OnError(ex.Message, Error.Exception, Severity.Error, eventID.CompensationSendFailed);
            }
            return success;
        }

        /// <summary>
        /// Reads the parameter's current configuration word first and passes it with the write, so
        /// the command receives the existing value alongside the new compensations.
        /// SetDryWeightStatus, SetRange and SetAutoClean follow the same read-then-write sequence.
        /// </summary>
        public bool ApplyCompensations(byte sensorAddress, Parameter parameter, Compensation compensations)
        {
            bool success = false;
            ushort configuration;
            success = calibrationCommands.GetConfiguration(sensorAddress, parameter, out configuration);
            if (success)
            {
                success = calibrationCommands.ApplyCompensations(sensorAddress, parameter, compensations, configuration);
            }
            return success;
        }

        public bool ReadCompensations(byte sensorAddress, Parameter parameter, out Compensation compensations)
        {
            compensations = Compensation.None;
            return calibrationCommands.ReadCompensationsState(sensorAddress, parameter, out compensations);
        }

        public bool SetDryWeightStatus(byte sensorAddress, Parameter parameter, DryWeightStatus dryWeightStatus)
        {
            bool success = false;
            ushort configuration;
            success = calibrationCommands.GetConfiguration(sensorAddress, parameter, out configuration);
            if (success)
            {
                success = calibrationCommands.SetDryWeightStatus(sensorAddress, parameter, dryWeightStatus, configuration);
            }
            return success;
        }

        public bool SetRange(byte sensorAddress, Parameter parameter, Range range)
        {
            bool success = false;
            ushort configuration;
            success = calibrationCommands.GetConfiguration(sensorAddress, parameter, out configuration);
            if (success)
            {
                success = calibrationCommands.SetRange(sensorAddress, parameter, range, configuration);
            }
            return success;
        }

        /// <summary>
        /// Range occupies bits 8 to 10 of the configuration word.
        /// </summary>
        public bool GetRange(byte sensorAddress, Parameter parameter, out Range range)
        {
            ushort configuration;
            ushort rangeMask = 0x0700;
            range = Range.Default;
            bool success = calibrationCommands.GetConfiguration(sensorAddress, parameter, out configuration);
            if (success)
            {
                // Example: configuration 0x4523 masked with 0x0700 gives 0x0500, and shifting
                // right by 8 gives 5.
                range = (Range)((configuration & rangeMask) >> 8);
            }
            return success;
        }

        /// <summary>
        /// Auto-clean lives in the configuration word of Parameter.One, whichever parameters the
        /// sensor has.
        /// </summary>
        public bool SetAutoClean(byte sensorAddress, bool state)
        {
            bool success = false;
            ushort configuration;
            success = calibrationCommands.GetConfiguration(sensorAddress, Parameter.One, out configuration);
            if (success)
            {
                success = calibrationCommands.SetAutoClean(sensorAddress, state, configuration);
            }
            return success;
        }

        public bool GetAutoClean(byte sensorAddress, out bool state)
        {
            state = false;
            ushort configuration;
            bool success = calibrationCommands.GetConfiguration(sensorAddress, Parameter.One, out configuration);
            if (success)
            {
                // Bit 14 holds the state. For example, 0x4000 gives true and 0x3FFF gives false.
                state = ((configuration >> 14) & 1) == 1;
            }
            return success;
        }

        /// <summary>
        /// Every parameter is read even after an earlier failure, because success is accumulated
        /// with &amp;=. A range whose read failed is stored as Range.Default. A parameter listed
        /// twice simply overwrites its own entry. The moving average is read last, regardless of
        /// the range results.
        /// </summary>
        public bool GetPersistantConfig(byte sensorAddress, List<Parameter> parameters, out ushort average, out IDictionary<Parameter, Range> ranges)
        {
            bool success = true;
            Range range = Range.Default;
            ranges = new Dictionary<Parameter, Range>();
            average = 0;
            foreach (Parameter parameter in parameters)
            {
                range = Range.Default;
                success &= GetRange(sensorAddress, parameter, out range);
                ranges[parameter] = range;
            }
            success &= GetMovingAverage(sensorAddress, out average);
            return success;
        }

        /// <summary>
        /// Applies each range, then the moving average, continuing past failures. The result is
        /// true only if every write succeeded.
        /// </summary>
        public bool SetPersistantConfig(byte sensorAddress, ushort average, IDictionary<Parameter, Range> range)
        {
            bool success = true;
            foreach (KeyValuePair<Parameter, Range> entry in range)
            {
                success &= SetRange(sensorAddress, entry.Key, entry.Value);
            }
            success &= SetMovingAverage(sensorAddress, average);
            return success;
        }

        public bool SetSiteName(byte sensorAddress, Level level, string siteName)
        {
            return calibrationCommands.SetSiteName(sensorAddress, level, siteName);
        }

        public bool SetMovingAverage(byte sensorAddress, ushort value)
        {
            return calibrationCommands.SetMovingAverage(sensorAddress, value);
        }

        public bool GetMovingAverage(byte sensorAddress, out ushort value)
        {
            return calibrationCommands.GetMovingAverage(sensorAddress, out value);
        }

        public bool SetDefaultFactoryCoefficients(byte sensorAddress, Parameter parameter)
        {
            return calibrationCommands.SetDefaultFactoryCoefficients(sensorAddress, parameter);
        }

        /// <summary>
        /// Temporary is rejected as a site index with a warning, and nothing is sent.
        /// </summary>
        public bool SetTemporarySiteIndex(byte sensorAddress, Level level)
        {
            if (level == Level.Temporary)
            {
                OnError(Translate.Calibration_CanNotUseTemporaryCoefficients, Error.InvalidOperation, Severity.Warning, eventID.TempCoefNotUsable);
                return false;
            }
            return calibrationCommands.SetTemporarySiteIndex(sensorAddress, level);
        }

        /// <summary>
        /// Resets the temporary coefficients first. The temporary calibration is reset only if that
        /// step succeeds.
        /// </summary>
        public bool ResetCalibration(byte sensorAddress)
        {
            bool success = false;
            success = calibrationCommands.ResetTemporaryCoefficient(sensorAddress);
            if (success)
            {
                success = calibrationCommands.ResetTemporaryCalibration(sensorAddress);
            }
            return success;
        }

        public bool ValidateCalibration(byte sensorAddress, Parameter parameter, string operatorName)
        {
            return calibrationCommands.ValidateCalibration(sensorAddress, parameter, operatorName);
        }

        /// <summary>
        /// Writes the reference value, then reads the current temporary coefficient word and passes
        /// it back while marking this coefficient as set. Each step runs only if the previous one
        /// succeeded.
        /// </summary>
        public bool ValidateStep(byte sensorAddress, Coefficient coefficient, Reference reference, float referenceValue)
        {
            bool success = false;
            success = calibrationCommands.SetReference(sensorAddress, reference, referenceValue);
            if (success)
            {
                uint temporaryCoefficients;
                success = calibrationCommands.GetTemporaryCoefficients(sensorAddress, out temporaryCoefficients);
                if (success)
                {
                    success = calibrationCommands.SetTemporaryCoefficient(sensorAddress, coefficient, true, temporaryCoefficients);
                }
            }
            return success;
        }

        /// <summary>
        /// Same read-then-write sequence as ValidateStep without the reference write, passing false
        /// to clear the coefficient.
        /// </summary>
        public bool UnsetTemporaryCoefficient(byte sensorAddress, Coefficient coefficient)
        {
            bool success = false;
            uint temporaryCoefficients;
            success = calibrationCommands.GetTemporaryCoefficients(sensorAddress, out temporaryCoefficients);
            if (success)
            {
                success = calibrationCommands.SetTemporaryCoefficient(sensorAddress, coefficient, false, temporaryCoefficients);
            }
            return success;
        }

        public bool SetElectronicZeroState(byte sensorAddress, Reference reference, ElectronicZero electronicZeroState)
        {
            // The electronic zero state is sent through the reference write, as its enum value
            // converted to a number.
            return calibrationCommands.SetReference(sensorAddress, reference, (int)electronicZeroState);
        }

        public bool GetCompensation(byte sensorAddress, Compensation compensation, out float value)
        {
            return calibrationCommands.GetCompensation(sensorAddress, compensation, out value);
        }

        public bool SetCompensation(byte sensorAddress, Compensation compensation, float value)
        {
            return calibrationCommands.SetCompensation(sensorAddress, compensation, value);
        }

        /// <summary>
        /// The status is read only after the value read succeeds. If it is skipped,
        /// coefficientStatus stays Ok.
        /// </summary>
        public bool GetCurrentCalibrationValue(byte sensorAddress, Coefficient coefficient, out float value, out CoefficientStatus coefficientStatus)
        {
            coefficientStatus = CoefficientStatus.Ok;
            bool success = calibrationCommands.GetCurrentCalibrationValue(sensorAddress, coefficient, out value);
            if (success)
            {
                success = calibrationCommands.GetCurrentCalibrationStatus(sensorAddress, coefficient, out coefficientStatus);
            }
            return success;
        }

        public bool GetFactoryCalibrationValue(byte sensorAddress, Coefficient coefficient, out float value)
        {
            return calibrationCommands.GetFactoryCalibrationValue(sensorAddress, coefficient, out value);
        }

        public bool GetCalibratedRange(byte sensorAddress, Level level, Coefficient coefficient, out bool matches)
        {
            CoefficientStatus coefficientStatus;
            bool success = calibrationCommands.GetCoefficientStatus(sensorAddress, level, coefficient, out coefficientStatus);
            // matches is false whenever the read fails, so a failure never reports a calibrated
            // range.
            matches = success && Extensions.Is(coefficientStatus, CoefficientStatus.IsCalibrated);
            return success;
        }

        /// <summary>
        /// Address 0 selects the broadcast variant here and in the other bootload methods below.
        /// </summary>
        public bool CheckBootloadHeader(byte sensorAddress, IEnumerable<string> headerLines)
        {
            if (sensorAddress == 0)
            {
                return calibrationCommands.BroadcastCheckBootloadHeader(headerLines);
            }
            return calibrationCommands.CheckBootloadHeader(sensorAddress, headerLines);
        }

        public bool WriteBootLine(byte sensorAddress, string line)
        {
            if (sensorAddress == 0)
            {
                return calibrationCommands.BroadcastWriteBootLine(line);
            }
            return calibrationCommands.WriteBootLine(sensorAddress, line);
        }

        public bool WriteApplicationLine(byte sensorAddress, string line, out bool lastLine)
        {
            if (sensorAddress == 0)
            {
                lastLine = false;
                return calibrationCommands.BroadcastWriteApplicationLine(line);
            }
            // The non-broadcast application write takes no address, so it acts on whatever sensor
            // the command layer is already addressing. The broadcast branch always reports
            // lastLine as false.
            return calibrationCommands.WriteApplicationLine(line, out lastLine);
        }

        public bool InitialiseBootload(byte sensorAddress)
        {
            if (sensorAddress == 0)
            {
                return calibrationCommands.BroadcastInitialiseBootload();
            }
            return calibrationCommands.InitialiseBootload(sensorAddress);
        }

        public bool FinaliseBootload(byte sensorAddress)
        {
            if (sensorAddress == 0)
            {
                return calibrationCommands.BroadcastFinaliseBootload();
            }
            return calibrationCommands.FinaliseBootload(sensorAddress);
        }

        /// <summary>
        /// Lists ports through a static tool, independent of this instance's connection.
        /// </summary>
        public IEnumerable<string> GetPortNames(Port port)
        {
            return Ralvavik.Communication.Tools.GetAvailablePorts(port);
        }

        private void calibrationCommands_ErrorOccurredEvent(object sender, ErrorEventArgs e)
        {
            // Converts the numeric message identifier back to eventID so the event reaches
            // ErrorDetail through the same path as local errors.
            OnError(e.Message, e.Error, e.Severity, (eventID)e.IDMessage);
        }

        private void OnError(string message, Error error, Severity severity, eventID IDMessage)
        {
            // Replaces any previous error, so only the latest one is kept.
            ErrorDetail = new ErrorEventArgs(message, error, severity, (int)IDMessage);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup runs only for an explicit Dispose. It disconnects first, while the commands
        /// object still exists, then detaches the handler before disposing that object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Disconnect();
                    UnsubscribeEvents();
                    if (calibrationCommands != null)
                    {
                        calibrationCommands.Dispose();
                        calibrationCommands = null;
                    }
                }
                disposed = true;
            }
        }
    }
}
