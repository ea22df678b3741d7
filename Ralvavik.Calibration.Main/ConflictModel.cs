using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Encapsulates the data required by the ConflictView.
    /// </summary>
    internal class ConflictModel : IConflictModel
    {
        #region Fields

        /// <summary>
        /// The maximum serial bus address.
        /// </summary>
        private const byte MaximumAddress = 247;

        /// <summary>
        /// The minimum serial bus address.
        /// </summary>
        private const byte MinimumAddress = 1;

        private SensorManager sensorManager;
        private List<byte> addresses;
        private List<Sensor> sensorList;

        /// <summary>
        /// Track whether Dispose has been called.
        /// </summary>
        private bool disposed;
        #endregion Fields

        #region Events

        /// <summary>
        /// Raised when the close of views is requested
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised when the resolution is initialised
        /// </summary>
        public event EventHandler InitialiseResolutionRequested;

        /// <summary>
        /// Raised when a conflict is detected
        /// </summary>
        public event EventHandler<AddressEventArgs> ConflictDetectedEvent;

        /// <summary>
        /// Raised when a sensor is detected
        /// </summary>
        public event EventHandler<SensorEventArgs> SensorDetectedEvent;

        /// <summary>
        /// Raised when a sensor is scanned and addressed
        /// </summary>
        public event EventHandler<SensorEventArgs> SensorReaddressedEvent;
        #endregion Events

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the ConflictModel class.
        /// </summary>
        public ConflictModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
            sensorList = new List<Sensor>();
        }
       #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets the sensor list in a read-only form
        /// </summary>
        public ReadOnlyCollection<Sensor> SensorList
        {
            get { return sensorList.AsReadOnly(); }
        }
        
        /// <summary>
        /// Gets the serial number list in a read-only form
        /// </summary>
        public ReadOnlyCollection<string> SerialNumberList
        {
            get { return SensorLibrary.SerialNumberList; }
        }
        #endregion Properties

        /// <summary>
        /// Subscribe to all sensor manager events
        /// </summary>
        private void SubscribeEvents()
        {
            sensorManager.ConflictDetectedEvent += sensorManager_ConflictDetectedEvent;
            sensorManager.SensorDetectedEvent += sensorManager_SensorDetectedEvent;
        }

        /// <summary>
        /// Unsubscribe all sensor manager events
        /// </summary>
        private void UnsubscribeEvents()
        {
            sensorManager.ConflictDetectedEvent -= sensorManager_ConflictDetectedEvent;
            sensorManager.SensorDetectedEvent -= sensorManager_SensorDetectedEvent;
        }

        #region IConflictModel Implementation

        /// <summary>
        /// Initialises the view with the sensor list - to setup list of known addresses - and conflicts detected.
        /// </summary>
        /// <param name="sensors">The list of confirmed sensors.</param>
        /// <param name="conflicts">The list of conflicting sensors (sensors reporting the same address).</param>
        public void Initialise(IList<Sensor> sensors, IList<byte> conflicts)
        {
            // Known addresses are the confirmed sensors' addresses plus the conflicting ones.
            // Duplicates are kept.
            addresses = new List<byte>();
            addresses.AddRange(sensors.Select(x=> x.Address).ToList());
            addresses.AddRange(conflicts);

            // Sensors identified in an earlier resolution are forgotten.
            sensorList.Clear();

            if (InitialiseResolutionRequested != null)
            {
                InitialiseResolutionRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Scans for conflicts.
        /// </summary>
        public bool Detect()
        {
            // Handlers are attached only around Scan, so sensorList grows only from events raised
            // while Scan runs.
            SubscribeEvents();
            bool response = sensorManager.Scan(addresses, SensorList.Select(x => x.Address).ToList());
            UnsubscribeEvents();

            return response;
        }

        /// <summary>
        /// Resolves a conflict.
        /// </summary>
        /// <param name="address">The conflicting address.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool Resolve(byte address)
        {
            bool success = false;
            bool idenitified = false;

            //get a list of all sensors that respond (and identified sensors) so have addresses that can be changed
            IEnumerable<byte> responders = addresses.Union(SensorList.Select(x => x.Address));

            List<byte> availableAddresses = new List<byte>();
            // The free addresses are 1 to 247, minus every known or identified address. For
            // example, if addresses 1 and 5 are in use, 245 candidates remain, starting at 2.
            for (byte n = MinimumAddress; n <= MaximumAddress; n++)
            {
                if (!responders.Contains(n))
                {
                    availableAddresses.Add(n);
                }
            }

            // If no identified sensor has this address, nothing is changed and the method returns
            // false.
            Sensor sensor = sensorList.Where(x => x.Address == address).FirstOrDefault();

            if (sensor != null)
            {
                foreach (var replacementAddress in availableAddresses)
                {
                    //loop through available addresses and try replacing the conflicting address - when no more addresses
                    //left, is possible that the sensor identified does not respond (in this case scanSuccess/idenitified will return false).
                    success = sensorManager.ChangeAddress(sensor, replacementAddress, out idenitified);

                    // A change that succeeds without identifying the sensor moves on to the next
                    // free address. Identification or any failure stops the loop. If there are no
                    // free addresses, success stays false.
                    if (idenitified || !success)
                    {
                        break;
                    }
                }
            }

            if (success && idenitified)
            {
                if (SensorReaddressedEvent != null)
                {
                    SensorReaddressedEvent(this, new SensorEventArgs(sensor));
                }

                // The sensor's address is recorded as in use before rescanning, so the rescan
                // treats it as taken.
                addresses.Add(sensor.Address);                
                success = sensorManager.Scan(addresses, SensorList.Select(x => x.Address).ToList());
            }

            return success && idenitified;
        }

        /// <summary>
        /// Changes the sensors address
        /// </summary>
        /// <param name="serialNumber">The serial number of the sensor to be identified.</param>
        /// <param name="address">The new address for the sensor.</param>
        /// <returns>True if success, false otherwise.</returns>
        public bool ChangeAddress(string serialNumber, byte address)
        {
            bool success = sensorManager.ChangeAddress(serialNumber, address);

            // The identification check runs only if the address change succeeded.
            if (success)
            {
                success = sensorManager.CheckSensorIdentification(serialNumber, address);
            }

            // The address is recorded as in use only after both the change and the identification
            // succeed.
            if (success)
            {
                addresses.Add(address);
            }

            return success;
        }

        /// <summary>
        /// Raises the close of views event
        /// </summary>
        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }
        #endregion IConflictModel Implementation

        #region Event Handlers
        /// <summary>
        /// Handles the event raised when a sensor is identified.
        /// </summary>
        private void sensorManager_SensorDetectedEvent(object sender, SensorEventArgs e)
        {
            //forward onto the view for the complete list of identified sensors
            sensorList.Add(e.Sensor);

            if (SensorDetectedEvent != null)
            {
                SensorDetectedEvent(this, e);
            }
        }

        /// <summary>
        /// Handles the event raised when a sensor in conflict is identified.
        /// </summary>
        private void sensorManager_ConflictDetectedEvent(object sender, AddressEventArgs e)
        {
            if (ConflictDetectedEvent != null)
            {
                ConflictDetectedEvent(this, e);
            }
        }
        #endregion Event Handlers

        #region IDispose Implementation

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Removing handlers that were never added is a no-op, so this is valid even if
                    // Detect never ran.
                    UnsubscribeEvents();
                }
                disposed = true;
            }
        }
        #endregion IDispose Implementation
    }
}
