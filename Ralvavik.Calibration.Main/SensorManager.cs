/*
 * Drives the sensors through one Calibration object and keeps the matching Sensor objects up to
 * date. Exchanges with the sensors are made under portLock, so callers on different threads take
 * turns on the port. Each device result goes through Check, which sends a failure's ErrorDetail to
 * OnError; OnError posts ErrorOccurred to the SynchronizationContext captured at construction, or
 * raises it directly when there was none. Scanning probes a list of addresses under a cancelable
 * progress form, builds a Sensor for each new reply through CreateSensor, and raises detection and
 * conflict events once probing ends. Dispose releases the Calibration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Works on Sensor objects over the address-based Calibration API. It builds the sensors when
    /// scanning, keeps them up to date after each call, serialises the calls on the one port, and
    /// reports every failed call through ErrorOccurred, on the thread that created it.
    /// </summary>
    internal class SensorManager : IDisposable
    {
        /// <summary>
        /// Inclusive bounds of the probed addresses: Enumerable.Range(1, 247) yields 1 through 247.
        /// </summary>
        private const byte MinimumAddress = 1;
        private const byte MaximumAddress = 247;

        /// <summary>
        /// Longest wait for a cleaner to stop, and the interval between two polls, in milliseconds.
        /// </summary>
        private const int CleanerTimeout = 60000;
        /// <summary>
        /// 60000 / 500 gives 120 polls, the progress maximum in WaitCleaner.
        /// </summary>
        private const int CleanerPollingPeriod = 500;

        private Calibration calibration;
        /// <summary>
        /// Held around each exchange with the sensors so that two exchanges never overlap on the
        /// port.
        /// </summary>
        private readonly object portLock = new object();
        /// <summary>
        /// Null when the constructing thread has no SynchronizationContext, in which case OnError
        /// raises errors directly.
        /// </summary>
        private SynchronizationContext context;
        /// <summary>
        /// Filled lazily by BootLoad and never emptied here.
        /// </summary>
        private IDictionary<Sensor, Bootloader> bootloaders = new Dictionary<Sensor, Bootloader>();
        private bool disposed;

        public event EventHandler<SensorEventArgs> SensorDetectedEvent;
        public event EventHandler<AddressEventArgs> ConflictDetectedEvent;
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        public SensorManager()
        {
            this.calibration = new Calibration();
            // The errors are posted to the thread that owns the screens, the one building this.
            this.context = SynchronizationContext.Current;
        }

        #region Connection

        public bool IsConnected
        {
            get { return this.calibration.IsConnected; }
        }

        public bool Connect(Port port, string portName, bool removeEcho)
        {
            lock (this.portLock)
            {
                // The lock keeps a connect from overlapping an exchange still running on the port.
                return this.Check(this.calibration.Connect(port, portName, removeEcho));
            }
        }

        public bool Disconnect()
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.Disconnect());
            }
        }

        public IEnumerable<string> GetPortNames(Port port)
        {
            // Called without portLock.
            return this.calibration.GetPortNames(port);
        }

        #endregion

        #region Discovery and addressing

        /// <summary>
        /// Scans every bus address.
        /// </summary>
        public bool Scan()
        {
            // With empty lists, all 247 addresses are probed and every sensor found is reported.
            bool detected = this.Scan(new List<byte>(), new List<byte>());
            if (!detected)
            {
                // Only this overload warns on an empty scan; the rescan overload returns false
                // without this warning.
                this.OnError(new ErrorEventArgs(Translate.Main_DetectionFailed, Severity.Warning, (int)eventID.NoSensorDetected));
            }
            return detected;
        }

        /// <summary>
        /// Scans the bus again, skipping the addresses known to be taken. The addresses of the
        /// sensors already identified are probed too (a sensor plugged in there is a conflict), but
        /// those sensors are not reported again.
        /// </summary>
        public bool Scan(IList<byte> knownAddresses, IList<byte> identifiedAddresses)
        {
            // Example: known {5} and identified {3} probe 1 to 4 and 6 to 247; at 3, a lone reply
            // is neither reported nor counted in the result, but a conflict there is.
            return this.ScanAddresses(Enumerable.Range(MinimumAddress, MaximumAddress).Select(x => (byte)x).Except(knownAddresses).ToList(), identifiedAddresses);
        }

        public bool CheckSensorIdentification(string serialNumber, byte address)
        {
            string readSerialNumber;
            lock (this.portLock)
            {
                // False both on a failed read, which is reported, and on a different serial
                // number, which is not.
                return this.Check(this.calibration.GetSensorSerialNumber(address, out readSerialNumber)) && readSerialNumber == serialNumber;
            }
        }

        public bool ChangeAddress(Sensor sensor, byte newAddress)
        {
            lock (this.portLock)
            {
                // Addressed by the current bus address; the Sensor object moves only once the
                // device accepts.
                bool success = this.Check(this.calibration.ChangeAddress(sensor.Address, newAddress));
                if (success)
                {
                    sensor.UpdateAddress(newAddress);
                }
                return success;
            }
        }

        public bool ChangeAddress(string serialNumber, byte newAddress)
        {
            bool addressAvailable;
            lock (this.portLock)
            {
                // Addressed by serial number; when the target address is taken, the success flag
                // is ignored and a warning is raised instead of the device's error.
                bool success = this.calibration.ChangeAddress(serialNumber, newAddress, out addressAvailable);
                if (!addressAvailable)
                {
                    this.OnError(new ErrorEventArgs(Translate.Calibration_CanNotChangeAddress, Severity.Warning, (int)eventID.Error_Change_Address));
                    return false;
                }
                return this.Check(success);
            }
        }

        /// <summary>
        /// Moves the sensor by its serial number, then looks for it at the new address. An occupied
        /// address or a sensor that does not answer there still returns true, with identified false,
        /// so that the caller tries the next address.
        /// </summary>
        public bool ChangeAddress(Sensor sensor, byte newAddress, out bool identified)
        {
            // Set first because the occupied-address path returns before the check below.
            identified = false;
            bool addressAvailable;
            lock (this.portLock)
            {
                bool success = this.calibration.ChangeAddress(sensor.SerialNumber, newAddress, out addressAvailable);
                if (!addressAvailable)
                {
                    return true;
                }
                if (!this.Check(success))
                {
                    return false;
                }
                string serialNumber;
                // Not passed through Check, so a sensor missing at the new address gives
                // identified false without an error event.
                identified = this.calibration.GetSensorSerialNumber(newAddress, out serialNumber) && serialNumber == sensor.SerialNumber;
                if (identified)
                {
                    sensor.UpdateAddress(newAddress);
                }
                return true;
            }
        }

        public bool SetSdi12Address(Sensor sensor, byte address)
        {
            lock (this.portLock)
            {
                // Only the SDI-12 address changes; the bus address stays the same.
                bool success = this.Check(this.calibration.SetSdi12Address(sensor.Address, address));
                if (success)
                {
                    sensor.UpdateSdi12Address(address);
                }
                return success;
            }
        }

        #endregion

        #region Measurement

        /// <summary>
        /// Sends the values of the applied compensations, then starts an acquisition.
        /// </summary>
        public bool TakeMeasures(Sensor sensor, Compensation compensations, IDictionary<Compensation, float> values)
        {
            lock (this.portLock)
            {
                bool success = true;
                // Only values whose flag is set in compensations are sent; through the
                // short-circuiting &&, a failure skips the remaining sends and the acquisition.
                foreach (KeyValuePair<Compensation, float> value in values.Where(x => compensations.Is(x.Key)))
                {
                    success = success && this.Check(this.calibration.SetCompensation(sensor.Address, value.Key, value.Value));
                }
                success = success && this.Check(this.calibration.TakeMeasures(sensor.Address));
                if (success)
                {
                    // Start time for the wait in GetMeasures; left unchanged when any step failed.
                    sensor.LastMeasureInstruction = DateTime.Now;
                }
                return success;
            }
        }

        /// <summary>
        /// Waits until the sensor's measure duration has passed since the last acquisition, then
        /// reads the measures. A sensor that does not answer gets -1 for each measure.
        /// </summary>
        public bool GetMeasures(Sensor sensor)
        {
            // Example: a 2000 ms measure duration and an acquisition started 500 ms ago give a
            // 1500 ms sleep; a deadline already past gives no sleep.
            TimeSpan wait = sensor.LastMeasureInstruction.AddMilliseconds(sensor.MeasureDuration) - DateTime.Now;
            if (wait > TimeSpan.Zero)
            {
                // Sleeps before taking portLock, so other exchanges can use the port meanwhile.
                Thread.Sleep(wait);
            }

            float[] values;
            MeasureStatus[] status;
            lock (this.portLock)
            {
                bool success = this.Check(this.calibration.GetMeasures(sensor.Address, out values, out status));
                if (success)
                {
                    sensor.UpdateMeasures(values, status);
                }
                else
                {
                    // The status array has the same length as the current Measures, with the
                    // enum's default value in each slot.
                    sensor.UpdateMeasures(sensor.Measures.Select(x => -1f).ToArray(), new MeasureStatus[sensor.Measures.Length]);
                }
                return success;
            }
        }

        public bool GetExtendedParameters(Sensor sensor)
        {
            float[] values;
            MeasureStatus[] status;
            lock (this.portLock)
            {
                bool success = this.Check(this.calibration.GetExtendedParameters(sensor.Address, out values, out status));
                if (success)
                {
                    sensor.UpdateExtendedParameters(values, status);
                }
                return success;
            }
        }

        #endregion

        #region Sensor configuration

        public bool SetMovingAverage(Sensor sensor, ushort movingAverage)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetMovingAverage(sensor.Address, movingAverage));
            }
        }

        public bool ChangeRange(Sensor sensor, Parameter parameter, Range range)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetRange(sensor.Address, parameter, range));
            }
        }

        public bool GetCurrentPersistentConfig(Sensor sensor, out ushort movingAverage, out IDictionary<Parameter, Range> ranges)
        {
            lock (this.portLock)
            {
                // Reads ranges only for the parameters present in the sensor's InitialRange.
                bool success = this.Check(this.calibration.GetPersistantConfig(sensor.Address, sensor.InitialRange.Keys.ToList(), out movingAverage, out ranges));
                if (success)
                {
                    sensor.UpdateHasChanged(movingAverage, ranges);
                }
                return success;
            }
        }

        public bool SetInitialPersistentConfig(Sensor sensor)
        {
            lock (this.portLock)
            {
                // Writes the sensor's initial moving average and ranges back to the device.
                return this.Check(this.calibration.SetPersistantConfig(sensor.Address, sensor.InitialAverage, sensor.InitialRange));
            }
        }

        /// <summary>
        /// Applies the compensations to each parameter of the sensor that has compensations.
        /// </summary>
        public bool ApplyCompensation(Sensor sensor, Compensation compensations)
        {
            bool success = true;
            // Only parameters whose library configuration has compensations are touched; after the
            // first failure, the rest are skipped.
            foreach (KeyValuePair<Parameter, ParameterConfiguration> parameter in SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.Where(x => x.Value.CompensationConfigurationList.Count > 0))
            {
                // Each parameter takes portLock separately, so other exchanges may run between
                // them.
                success = success && this.ApplyCompensation(sensor, parameter.Key, compensations);
            }
            return success;
        }

        public bool ApplyCompensation(Sensor sensor, Parameter parameter, Compensation compensations)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.ApplyCompensations(sensor.Address, parameter, compensations));
            }
        }

        public bool ReadCompensationsStates(Sensor sensor, ref IDictionary<Parameter, IDictionary<Compensation, bool>> compensationStates)
        {
            lock (this.portLock)
            {
                // The caller's maps are filled in place; their keys choose which parameters are
                // read.
                foreach (KeyValuePair<Parameter, IDictionary<Compensation, bool>> parameter in compensationStates)
                {
                    Compensation applied;
                    if (!this.Check(this.calibration.ReadCompensations(sensor.Address, parameter.Key, out applied)))
                    {
                        // Stops at the failing parameter; those already read keep their new
                        // values.
                        return false;
                    }
                    // Keys are copied so that values are written while iterating a separate list.
                    foreach (Compensation compensation in parameter.Value.Keys.ToList())
                    {
                        parameter.Value[compensation] = applied.Is(compensation);
                    }
                }
                return true;
            }
        }

        public bool ReadCompensationsValues(Sensor sensor, ref IDictionary<Compensation, float> compensationValues)
        {
            lock (this.portLock)
            {
                // Same in-place filling as above; on a failure, values read earlier stay written.
                foreach (Compensation compensation in compensationValues.Keys.ToList())
                {
                    float value;
                    if (!this.Check(this.calibration.GetCompensation(sensor.Address, compensation, out value)))
                    {
                        return false;
                    }
                    compensationValues[compensation] = value;
                }
                return true;
            }
        }

        #endregion

        #region User settings

        public bool GetUserSettings(Sensor sensor)
        {
            short[] settings;
            lock (this.portLock)
            {
                bool success = this.Check(this.calibration.GetUserSettings(sensor.Address, out settings));
                if (success)
                {
                    sensor.UpdateUserSettings(settings);
                }
                return success;
            }
        }

        public bool SetUserSetting(Sensor sensor, UserSetting setting, short value)
        {
            lock (this.portLock)
            {
                bool success = this.Check(this.calibration.SetUserSetting(sensor.Address, setting, value));
                if (success)
                {
                    sensor.UpdateUserSetting(setting, value);
                }
                return success;
            }
        }

        public bool SetSpecialFunction(Sensor sensor, SpecialFunction function)
        {
            lock (this.portLock)
            {
                // The function is sent as its byte value.
                return this.Check(this.calibration.SetSpecialFunction(sensor.Address, (byte)function));
            }
        }

        /// <summary>
        /// Polls the sensor until its cleaner stops (the flag tends to 0 while cleaning and to 1 once
        /// done); waited tells whether it was still running.
        /// </summary>
        public bool WaitCleaner(Sensor sensor, out bool waited)
        {
            bool success = false;
            bool running = false;
            IProgressable progressForm = FactoryProvider.ViewFactory.CreateDefaultProgressForm();
            progressForm.SetTitle(Translate.Cleaner_SensorCleanerInProgress);
            ProgressManager progressManager = new ProgressManager(progressForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            progressManager.Maximum = CleanerTimeout / CleanerPollingPeriod;
            progressManager.Run(() =>
            {
                progressManager.UpdateMessage(Translate.Cleaner_SensorCleanerRunningMessage);
                for (int i = 0; i < progressManager.Maximum; i++)
                {
                    float state;
                    lock (this.portLock)
                    {
                        // Only the read holds portLock; the sleep below does not.
                        success = this.Check(this.calibration.IsCleanerRunning(sensor.Address, out state));
                    }
                    // A read failure ends at once with success false; a flag of 1 or more ends
                    // with success true.
                    if (!success || state >= 1)
                    {
                        return;
                    }
                    // Set once any poll sees the cleaner running, so waited is false when the
                    // first poll already reads 1 or more.
                    running = true;
                    progressManager.ReportProgress(i);
                    Thread.Sleep(CleanerPollingPeriod);
                }
                // Reached only after all 120 polls saw the cleaner running.
                success = false;
                this.OnError(new ErrorEventArgs(Translate.Cleaner_SensorCleanerRunningMessage, Severity.Warning, (int)eventID.CleanerTimeout));
            });
            waited = running;
            return success;
        }

        public bool GetAutoClean(Sensor sensor, out bool state)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.GetAutoClean(sensor.Address, out state));
            }
        }

        public bool SetAutoClean(Sensor sensor, bool state)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetAutoClean(sensor.Address, state));
            }
        }

        #endregion

        #region Calibration data

        public bool ResetCalibration(Sensor sensor)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.ResetCalibration(sensor.Address));
            }
        }

        public bool GetCalibrationInformation(Sensor sensor, Parameter parameter, int index, out string date, out string operatorName, out string siteName)
        {
            // Assigned first because, if the first read fails, && skips GetSiteName and this out
            // parameter would otherwise stay unassigned.
            siteName = string.Empty;
            lock (this.portLock)
            {
                return this.Check(this.calibration.GetCalibrationInformation(sensor.Address, ToLevel(index), parameter, out date, out operatorName))
                    && this.Check(this.calibration.GetSiteName(sensor.Address, ToLevel(index), out siteName));
            }
        }

        public bool GetDryWeightStatus(Sensor sensor, int index, Coefficient coefficient, out DryWeightStatus dryWeightStatus)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.GetDryWeightStatus(sensor.Address, ToLevel(index), coefficient, out dryWeightStatus));
            }
        }

        /// <summary>
        /// Gives the log index of the calibration in use, or 0 when none matches.
        /// </summary>
        public bool GetCurrentCalibrationIndex(Sensor sensor, Parameter parameter, out int index)
        {
            Level level;
            bool noMatching;
            lock (this.portLock)
            {
                bool success = this.Check(this.calibration.GetCurrentCalibrationLevel(sensor.Address, parameter, out level, out noMatching));
                // The level cast to int becomes the log index; no matching level gives 0. index is
                // set even when the read failed.
                index = noMatching ? 0 : (int)level;
                return success;
            }
        }

        public bool GetCurrentCalibrationResult(Sensor sensor, Coefficient coefficient, out float value, out CoefficientStatus status)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.GetCurrentCalibrationValue(sensor.Address, coefficient, out value, out status));
            }
        }

        public bool GetFactoryCalibrationResult(Sensor sensor, Coefficient coefficient, out float value)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.GetFactoryCalibrationValue(sensor.Address, coefficient, out value));
            }
        }

        public bool SetDefaultFactoryCoefficients(Sensor sensor, Parameter parameter)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetDefaultFactoryCoefficients(sensor.Address, parameter));
            }
        }

        public bool ValidateStep(Sensor sensor, Coefficient coefficient, Reference reference, float referenceValue)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.ValidateStep(sensor.Address, coefficient, reference, referenceValue));
            }
        }

        public bool ValidateCalibration(Sensor sensor, Parameter parameter, string operatorName)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.ValidateCalibration(sensor.Address, parameter, operatorName));
            }
        }

        public bool SetDryWeightStatus(Sensor sensor, Parameter parameter, DryWeightStatus dryWeightStatus)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetDryWeightStatus(sensor.Address, parameter, dryWeightStatus));
            }
        }

        public bool LoadCalibrationIndex(Sensor sensor, Parameter parameter, int index)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.LoadCalibration(sensor.Address, ToLevel(index), parameter));
            }
        }

        public bool SetElectronicZero(Sensor sensor, Reference reference, ElectronicZero state)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetElectronicZeroState(sensor.Address, reference, state));
            }
        }

        /// <summary>
        /// Reads one step of the calibration at the log index (0 = the calibration in progress);
        /// the description is the coefficient's information in the sensor library.
        /// </summary>
        public bool GetCalibrationResult(Sensor sensor, int index, Reference reference, Coefficient coefficient, out CalibrationResult calibrationResult)
        {
            float coefficientValue, grossValue, referenceValue;
            CoefficientStatus status;
            calibrationResult = null;
            lock (this.portLock)
            {
                // Only the device read holds portLock; the library lookup below runs outside it.
                if (!this.Check(this.calibration.GetCalibrationValues(sensor.Address, ToLevel(index), coefficient, out coefficientValue, out grossValue, reference, out referenceValue, out status)))
                {
                    return false;
                }
            }
            // Takes the first step, across every parameter and range, with this coefficient and
            // reference; null when none matches.
            string description = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.Values
                .SelectMany(x => x.RangeConfigurationList.Values).SelectMany(x => x.StepConfigurationList)
                .Where(x => x.CoefficientConfiguration.Coefficient == coefficient && x.ReferenceConfiguration.Reference == reference)
                .Select(x => x.CoefficientConfiguration.Information).FirstOrDefault();
            calibrationResult = new CalibrationResult(description, reference, coefficient, referenceValue, coefficientValue, grossValue, status);
            return true;
        }

        public bool SetSiteName(Sensor sensor, int index, string siteName)
        {
            lock (this.portLock)
            {
                return this.Check(this.calibration.SetSiteName(sensor.Address, ToLevel(index), siteName));
            }
        }

        public bool SetSiteIndex(Sensor sensor, int siteIndex)
        {
            lock (this.portLock)
            {
                // Goes through ToLevel too, so 0 selects the temporary level.
                return this.Check(this.calibration.SetTemporarySiteIndex(sensor.Address, ToLevel(siteIndex)));
            }
        }

        #endregion

        #region Firmware

        /// <summary>
        /// Each sensor keeps its Bootloader, so a new attempt resumes at the step that failed.
        /// </summary>
        public bool BootLoad(Sensor sensor, string filePath)
        {
            Bootloader bootloader;
            if (!this.bootloaders.TryGetValue(sensor, out bootloader))
            {
                bootloader = new Bootloader(this.calibration);
                // Subscribed once, when the Bootloader is created, so a retry does not report its
                // errors twice.
                bootloader.ErrorOccured += (x, y) => this.OnError(y);
                this.bootloaders.Add(sensor, bootloader);
            }

            lock (this.portLock)
            {
                if (!this.Check(bootloader.Bootload(sensor, filePath)))
                {
                    return false;
                }
                string serialNumber, modbusProtocol, description, firmware, hardware;
                int firmwareRevision;
                ushort measureDuration;
                string[] parameterUnits;
                // Reads the sensor information again after loading; only the firmware string is
                // kept.
                bool success = this.Check(this.calibration.GetSensorInformation(sensor.Address, out serialNumber, out modbusProtocol, out description, out firmware, out firmwareRevision, out hardware, out measureDuration, out parameterUnits));
                if (success)
                {
                    sensor.UpdateFirmware(firmware);
                }
                return success;
            }
        }

        #endregion

        /// <summary>
        /// Probes each address under a cancelable progress form, then raises SensorDetectedEvent
        /// for each sensor found and ConflictDetectedEvent for each address where replies collide.
        /// </summary>
        private bool ScanAddresses(IList<byte> addresses, IList<byte> identifiedAddresses)
        {
            List<Sensor> sensors = new List<Sensor>();
            List<byte> conflicts = new List<byte>();

            IProgressable progressForm = FactoryProvider.ViewFactory.CreateCancelableProgressForm();
            progressForm.SetTitle(Translate.Main_SensorDetectionInProgress);
            ProgressManager progressManager = new ProgressManager(progressForm);
            progressManager.ErrorOccurred += (x, y) => this.OnError(y);
            // At least 1, so the progress range is not empty even when every address is already
            // known.
            progressManager.Maximum = Math.Max(addresses.Count, 1);
            progressManager.Run(() =>
            {
                int i = 0;
                foreach (byte address in addresses)
                {
                    // Checked before each address; sensors and conflicts found before cancelling
                    // are still reported.
                    if (progressManager.IsCancelled)
                    {
                        break;
                    }
                    progressManager.UpdateMessage(Translate.Main_SensorDetectionAddressMessage + address);
                    bool detected, conflict;
                    lock (this.portLock)
                    {
                        this.calibration.Scan(address, out detected, out conflict);
                        // A conflict at an address excludes building a sensor there; a reply at an
                        // identified address is skipped.
                        if (conflict)
                        {
                            conflicts.Add(address);
                        }
                        else if (detected && !identifiedAddresses.Contains(address))
                        {
                            // The sensor is read within the same lock hold as the probe.
                            Sensor sensor = this.CreateSensor(address);
                            if (sensor != null)
                            {
                                // A sensor whose reads failed is dropped; Check has already
                                // reported its errors.
                                sensors.Add(sensor);
                            }
                        }
                    }
                    progressManager.ReportProgress(++i);
                }
            });

            // Raised after Run returns: sensors first, then conflicts.
            foreach (Sensor sensor in sensors)
            {
                if (SensorDetectedEvent != null)
                {
                    SensorDetectedEvent(this, new SensorEventArgs(sensor));
                }
            }
            foreach (byte address in conflicts)
            {
                if (ConflictDetectedEvent != null)
                {
                    ConflictDetectedEvent(this, new AddressEventArgs(address));
                }
            }
            // True if anything was found, even when it was only a conflict.
            return sensors.Count + conflicts.Count > 0;
        }

        /// <summary>
        /// Reads what a new Sensor holds: its information, its SDI-12 address, and the moving
        /// average and ranges at scan time. Returns null if a read fails.
        /// </summary>
        private Sensor CreateSensor(byte address)
        {
            string serialNumber, modbusProtocol, description, firmware, hardware;
            int firmwareRevision;
            ushort measureDuration, average;
            string[] parameterUnits;
            byte sdi12Address;
            IDictionary<Parameter, Range> ranges;

            // Each read runs only after the previous one succeeded; the library configuration is
            // found by the description the device reports, and its parameters choose which ranges
            // are read.
            if (this.Check(this.calibration.GetSensorInformation(address, out serialNumber, out modbusProtocol, out description, out firmware, out firmwareRevision, out hardware, out measureDuration, out parameterUnits))
                && this.Check(this.calibration.GetSdi12Address(address, out sdi12Address))
                && this.Check(this.calibration.GetPersistantConfig(address, SensorLibrary.LoadSensorConfiguration(description).ParameterConfigurationList.Keys.ToList(), out average, out ranges)))
            {
                return new Sensor(serialNumber, description, address, firmware, firmwareRevision, hardware, measureDuration, parameterUnits, sdi12Address, average, ranges);
            }
            return null;
        }

        private static Level ToLevel(int index)
        {
            // Index 0 stands for the calibration in progress, 1 to 10 for the log entries.
            return index == 0 ? Level.Temporary : (Level)index;
        }

        private bool Check(bool success)
        {
            // A failure without ErrorDetail is returned but not reported.
            if (!success && this.calibration.ErrorDetail != null)
            {
                this.OnError(this.calibration.ErrorDetail);
            }
            // Returns its input, so calls chain with &&.
            return success;
        }

        private void OnError(ErrorEventArgs error)
        {
            if (this.context != null)
            {
                // Post queues the event without waiting, so handlers run on the captured context,
                // possibly after the failing method has returned.
                this.context.Post(x => this.RaiseError(error), null);
            }
            else
            {
                this.RaiseError(error);
            }
        }

        private void RaiseError(ErrorEventArgs error)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, error);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose does nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The Calibration is released only when disposing is true.
                    this.calibration.Dispose();
                }
                this.disposed = true;
            }
        }
    }
}
