/*
 * Tracks the sensors and address conflicts reported by a SensorManager and turns user actions into
 * events for whoever listens to this model. Scan attaches handlers to the manager only for the
 * length of its call, so each detection is stored in Sensors or Conflicts and raised again as this
 * model's own event. Most actions first rebuild SelectedSensors from serial numbers matched
 * against Sensors, then raise a request event. Config also re-announces the known sensors and
 * emits rows comparing scanned and stored configuration through AddSensorDetailEvent. LoadConfig
 * calls SetInitialPersistentConfig for each selected sensor and, when every call returns true,
 * re-runs Config.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvavik.Sensors;
using Ralvavik.Resources;
using Ralvavik.Common;

namespace Ralvavik.Calibration.Main
{
    internal class MainModel : IMainModel
    {
        private SensorManager sensorManager;
        /// <summary>
        /// Makes Dispose run its work once; a second call skips the unsubscribe.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Filled in arrival order during Scan; an address reported twice is stored twice.
        /// </summary>
        public IList<byte> Conflicts { get; private set; }
        public IList<Sensor> Sensors { get; private set; }
        /// <summary>
        /// Holds the same objects as Sensors, so the Contains check in Config compares references;
        /// an unknown serial number leaves a null entry.
        /// </summary>
        public IList<Sensor> SelectedSensors { get; private set; }

        #region Events
        public event EventHandler InitialiseRequested;
        public event EventHandler RefreshRequested;
        public event EventHandler CloseRequested;
        public event EventHandler<SensorEventArgs> SensorDetectedEvent;
        public event EventHandler<AddressEventArgs> ConflictDetectedEvent;
        public event EventHandler<SensorEventArgs> DetailSensorRequested;
        public event EventHandler<ConfigDescEventArgs> AddSensorDetailEvent;
        public event EventHandler ResolveConflictRequested;
        public event EventHandler RealTimeRequested;
        public event EventHandler CalibrationRequested;
        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;
        #endregion Events

        #region Constructors
        public MainModel(SensorManager sensorManager)
        {
            this.Sensors = new List<Sensor>();
            this.Conflicts = new List<byte>();
            this.SelectedSensors = new List<Sensor>();

            this.sensorManager = sensorManager;
        }
        #endregion Constructors

        #region IModel Members
        private void SubscribeEvents()
        {
            sensorManager.SensorDetectedEvent += new EventHandler<SensorEventArgs>(sensorManager_SensorDetectedEvent);
            sensorManager.ConflictDetectedEvent += new EventHandler<AddressEventArgs>(sensorManager_ConflictDetectedEvent);
        }

        /// <summary>
        /// The new delegates are built from the same target and method, so they compare equal to
        /// the ones added and the handlers really come off; removing a handler that is not attached
        /// does nothing, which lets Dispose call this after Scan already has.
        /// </summary>
        private void UnsubscribeEvents()
        {
            sensorManager.SensorDetectedEvent -= new EventHandler<SensorEventArgs>(sensorManager_SensorDetectedEvent);
            sensorManager.ConflictDetectedEvent -= new EventHandler<AddressEventArgs>(sensorManager_ConflictDetectedEvent);
        }

        public void Initialise()
        {
            if (InitialiseRequested != null)
            {
                InitialiseRequested(this, EventArgs.Empty);
            }
        }

        public void Refresh()
        {
            if (RefreshRequested != null)
            {
                RefreshRequested(this, EventArgs.Empty);
            }
        }

        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A null sensor leaves the selection and events untouched; otherwise the selection is
        /// narrowed to the sensor with that serial number in Sensors before the request is raised,
        /// so handlers can read SelectedSensors.
        /// </summary>
        public void DetailSensor(Sensor sensor)
        {
            if (sensor != null)
                SetSelectedSensorList(new List<string>() { sensor.SerialNumber });

            if (sensor != null && DetailSensorRequested != null)
            {
                DetailSensorRequested(this, new SensorEventArgs(sensor));
            }
        }

        public void Scan()
        {
            // Subscribing only around the call means detections arriving outside Scan are not
            // recorded here.
            SubscribeEvents();

            try
            {
                sensorManager.Scan();
            }
            catch (Exception ex)
            {
                // With no ErrorOccurred subscriber the exception is dropped and Scan still returns
                // normally; otherwise the inner exception's message, when present, is reported
                // instead of the outer one.
                if (ErrorOccurred != null)
                {
                    string message = ex.Message;
                    if (ex.InnerException != null)
                    {
                        message = ex.InnerException.Message;
                    }
                    ErrorOccurred(this, new Common.ErrorEventArgs(message, Severity.Error, (int)eventID.ScanFailed));
                }
            }

            // Runs after success and after a caught failure alike, detaching the handlers again.
            UnsubscribeEvents();
        }

        public void Config(IEnumerable<string> serialNumberList)
        {
            // Snapshot, because AddSensor below appends to Sensors and enumerating the live list
            // while it changes would throw.
            List<Sensor> sensorList = new List<Sensor>(Sensors);

            // The selection is built from the current Sensors before InitialiseRequested fires and
            // before the sensors are re-announced.
            SetSelectedSensorList(serialNumberList);

            Initialise();

            foreach (Sensor sensor in sensorList)
            {
                // Every sensor is re-announced through SensorDetectedEvent, selected or not; only
                // selected ones get detail rows.
                AddSensor(sensor);
                if (SelectedSensors.Contains(sensor))
                {
                    bool isConfig = false;
                    ushort movingAverage;
                    IDictionary<Parameter, Range> rangeList;

                    IDictionary<Parameter, ParameterConfiguration> mappingList = 
                        SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList;

                    // Rows are emitted only when this returns true; otherwise the selected sensor
                    // gets no detail rows at all.
                    isConfig = sensorManager.GetCurrentPersistentConfig(sensor, out movingAverage, out rangeList);

                    if (isConfig)
                    {
                        // Each row has three cells: label, value found at scan, value returned by
                        // GetCurrentPersistentConfig; the header row leaves the label cell empty.
                        AddSensorDetail(new List<string> { "", Translate.Main_ScanConf, Translate.Main_CurrentConf });
                        string description = Translate.UI_SetMovingAverage;
                        string scanConfig = sensor.InitialAverage.ToString();
                        string diskConfig = movingAverage.ToString();

                        AddSensorDetail(new List<string> { description, scanConfig, diskConfig });

                        foreach (KeyValuePair<Parameter, Range> initialRange in sensor.InitialRange)
                        {
                            try
                            {
                                IDictionary<Range, RangeConfiguration> parameterList =
                                    mappingList[initialRange.Key].RangeConfigurationList;

                                // Example: Firmware 3 and revision 7 give "3.07", which
                                // Version.Parse reads as 3.7.
                                string firmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");

                                // Picks the newest name entry not newer than the firmware: with
                                // keys 1.0, 3.5 and 4.0 and firmware 3.7, key 3.5 is used. If
                                // every key is newer, Max throws and the catch below fills the
                                // row.
                                Version key = mappingList[initialRange.Key].NameList.
                                    Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);

                                description = mappingList[initialRange.Key].NameList[key];
                                // A default Range value is shown as Auto rather than looked up in
                                // the range table.
                                if (initialRange.Value.Equals(default(Range)))
                                    scanConfig = "Auto";
                                else
                                    scanConfig = parameterList[initialRange.Value].Comment;

                                // First throws when the stored configuration has no entry for this
                                // parameter; that, like a missing mapping or range, ends in the
                                // catch.
                                Range diskConfigRange = rangeList.Where(x => x.Key == initialRange.Key).First().Value;
                                if (diskConfigRange.Equals(default(Range)))
                                    diskConfig = "Auto";
                                else
                                    diskConfig = parameterList[diskConfigRange].Comment;

                            }
                            catch (Exception ex)
                            {
                                // A failing parameter still produces a row, with the exception
                                // message as its label and empty values, so the remaining
                                // parameters are still listed.
                                description = ex.Message;
                                scanConfig = "";
                                diskConfig = "";
                            }

                            AddSensorDetail(new List<string> { description, scanConfig, diskConfig });
                        }
                    }
                }
            }
        }

        public void LoadConfig(IEnumerable<string> serialNumberList)
        {
            // Starts true and is ANDed with each result, so it stays true only if every call
            // returns true, or if no sensor is selected.
            bool isError = true;

            SetSelectedSensorList(serialNumberList);

            foreach (Sensor sensor in SelectedSensors)
            {
                // &= does not short-circuit, so every selected sensor is still passed to the
                // manager after a false result.
                isError &= sensorManager.SetInitialPersistentConfig(sensor);
            }

            if (isError)
            {
                Config(serialNumberList);
            }
        }

        public void ResolveConflict()
        {
            if (ResolveConflictRequested != null)
            {
                ResolveConflictRequested(this, EventArgs.Empty);
            }
        }

        public void RealTime(IEnumerable<string> serialNumberList)
        {
            SetSelectedSensorList(serialNumberList);

            if (RealTimeRequested != null)
            {
                RealTimeRequested(this, EventArgs.Empty);
            }
        }

        public void Calibrate(IEnumerable<string> serialNumberList)
        {
            SetSelectedSensorList(serialNumberList);

            if (CalibrationRequested != null)
            {
                CalibrationRequested(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// The previous selection is discarded first; an unknown serial number adds null, and a
        /// repeated one adds the same sensor twice.
        /// </summary>
        private void SetSelectedSensorList(IEnumerable<string> serialNumberList)
        {
            this.SelectedSensors.Clear();

            foreach (string serialNumber in serialNumberList)
            {
                this.SelectedSensors.Add(this.Sensors.Where(x => x.SerialNumber == serialNumber).FirstOrDefault());
            }
        }

        /// <summary>
        /// Storing before raising lets SensorDetectedEvent handlers already find the sensor in
        /// Sensors.
        /// </summary>
        private void AddSensor(Sensor sensor)
        {
            this.Sensors.Add(sensor);

            if (SensorDetectedEvent != null)
            {
                SensorDetectedEvent(this, new SensorEventArgs(sensor));
            }
        }

        private void AddConflict(byte address)
        {
            Conflicts.Add(address);

            if (ConflictDetectedEvent != null)
            {
                ConflictDetectedEvent(this, new AddressEventArgs(address));
            }
        }

        private void AddSensorDetail(List<string> detail)
        {
            if (AddSensorDetailEvent != null)
            {
                AddSensorDetailEvent(this, new ConfigDescEventArgs(detail));
            }
        }


        /// <summary>
        /// Attached only while Scan runs; forwards the manager's detections into this model's lists
        /// and events.
        /// </summary>
        void sensorManager_SensorDetectedEvent(object sender, SensorEventArgs e)
        {
            AddSensor(e.Sensor);
        }

        void sensorManager_ConflictDetectedEvent(object sender, AddressEventArgs e)
        {
            AddConflict(e.Address);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With false nothing is detached and the instance is only marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    UnsubscribeEvents();
                }

                disposed = true;
            }
        }
    }
}
