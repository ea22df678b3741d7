namespace Ralvavik.Calibration
{
    using System;
    using System.Collections.Generic;
    using Ralvavik.Communication;
    using Ralvavik.Common;
    using System.IO.Ports;

    /// <summary>
    /// Calibration commands.
    /// </summary>
    internal class CalibrationCommands : IDisposable
    {
        #region PORT ATTRIBUTES.

        /// <summary>
        /// Default serial port speed.
        /// </summary>
        private const int BaudRateDefault = 9600;

        /// <summary>
        /// Size of byte of data.
        /// </summary>
        private const int DataBitsDefault = 8;

        /// <summary>
        /// The Stop bits constant.
        /// </summary>
        private const StopBits StopBitsDefault = StopBits.Two;

        /// <summary>
        /// The Parity constant.
        /// </summary>
        private const Parity ParityDefault = Parity.None;

        /// <summary>
        /// The maximum time awaiting an answer while sending a command (in milliseconds).
        /// </summary>
        private const int CommandTimeout = 5000;

        #endregion

        #region CALIBRATION COMMANDS.

        /// <summary>
        /// If there is an important error.
        /// </summary>
        private bool error;

        /// <summary>
        /// If the calibration commands object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Maximum address.
        /// </summary>
        private int maximumAddress;

        /// <summary>
        /// Minimum address.
        /// </summary>
        private int minimumAddress;

        /// <summary>
        /// The interface used to send commands to the sensor.
        /// </summary>
        private IPortAdapter portAdapter;

        // Commands
        private IIdentificationCommand identificationCommand;
        private IGetSensorInformationCommand getSensorInformationCommand;
        private IGetExtendedSensorInformationCommand getExtendedSensorInformationCommand;
        private IGetMeasureDurationCommand getMeasureDurationCommand;
        private IBasicCommand takeMeasuresCommand;
        private ITakeMeasureCommand takeMeasureCommand;
        private ICommand broadcastTakeMeasureCommand;
        private IIsCleanerRunningCommand isCleanerRunningCommand;
        private IGetMeasureValuesCommand getMeasureValuesCommand;
        private ISetAddressCommand setAddressCommand;
        private ISetAddressCommand setSdi12AddressCommand;
        private ISetSpecialFunctionCommand setSpecialFunctionCommand;
        private ISetUserSettingCommand setUserSettingCommand;
        private IGetUserSettingsCommand getUserSettingsCommand;
        private IGetCalibrationInformationCommand getCalibrationInformationCommand;
        private IGetLogValueCommand getCoefficientValueCommand;
        private IGetLogValueCommand getGrossValueCommand;
        private IGetCoefficientStatusCommand getCoefficientStatusCommand;
        private IGetReferenceValueCommand getReferenceValueCommand;
        private IGetSiteNameCommand getSiteNameCommand;
        private IGetConfigurationCommand getConfigurationCommand;
        private ILoadCalibrationCommand loadCalibrationCommand;
        private IApplyCompensationsCommand applyCompensationsCommand;
        private IReadCompensationsStates readCompensationsStatesCommand;
        private IBroadcastCompensationCommand broadcastCompensationCommand;
        private ISetDryWeightStatusCommand setDryWeightStatusCommand;
        private ISetRangeCommand setRangeCommand;
        private ISetAutoCleanCommand setAutoCleanCommand;
        private ISetSiteNameCommand setSiteNameCommand;
        private ISetMovingAverage setMovingAverage;
        private IGetMovingAverage getMovingAverage;
        private ISetDefaultFactoryCoefficientsCommand setDefaultFactoryCoefficientsCommand;
        private ISetTemporarySiteIndexCommand setTemporarySiteIndexCommand;
        private IBasicCommand resetTemporaryCoefficientCommand;
        private IValidateCalibrationCommand validateCalibrationCommand;
        private ISetReferenceCommand setReferenceCommand;
        private IGetTemporaryCoefficientsCommand getTemporaryCoefficientsCommand;
        private ISetTemporaryCoefficientCommand setTemporaryCoefficientCommand;
        private IGetCompensationCommand getCompensationCommand;
        private ISetCompensationCommand setCompensationCommand;
        private IGetCurrentCalibrationStatusCommand getCurrentCalibrationStatusCommand;
        private IGetCurrentCalibrationValueCommand getCurrentCalibrationValueCommand;
        private IGetFactoryCoefficientValueCommand getFactoryCoefficientValueCommand;
        private IBroadcastChangeAddressCommand broadcastChangeAddressCommand;
        private IGetSdi12AddressCommand getSdi12AddressCommand;
        private IBasicCommand resetTemporaryCalibrationCommand;
        private IBasicCommand initialiseBootloadCommand;
        private IBasicCommand finaliseBootloadCommand;
        private ICheckBootloadHeaderCommand checkBootloadHeaderCommand;
        private IWriteApplicationLineCommand writeApplicationLineCommand;
        private IWriteBootLineCommand writeBootLineCommand;
        private IBroadcastCommand broadcastInitialiseBootloadCommand;
        private IBroadcastCommand broadcastFinaliseBootloadCommand;
        private IBroadcastLineCommand broadcastWriteApplicationLineCommand;
        private IBroadcastLineCommand broadcastWriteBootLineCommand;
        private IBroadcastCheckBootloadHeaderCommand broadcastCheckBootloadHeaderCommand;
        private IGetExtendedParametersValuesCommand getExtendedParametersValuesCommand;

        #endregion

        #region CALIBRATION COMMANDS EVENT: ERROR MESSAGES.
        /// <summary>
        /// Event used to inform errors.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurredEvent;
        #endregion

        #region CONSTRUCTOR.

        /// <summary>
        /// Initialises a new instance of the CalibrationCommands class.
        /// </summary>
        public CalibrationCommands()
        {
            // Every instance replaces the process-wide factories on FactoryProvider, so a second
            // CalibrationCommands rebinds them for any other code that reads FactoryProvider. The
            // protocol created here is always Modbus.
            FactoryProvider.PortAdapterFactory = new PortAdapterFactory();
            FactoryProvider.ProtocolFactory = new ProtocolFactory();
            IProtocol protocol = FactoryProvider.ProtocolFactory.CreateProtocol(Protocol.Modbus);
            FactoryProvider.CommandFactory = new CommandFactory(protocol);

            // The valid address range comes from the Modbus protocol object, not from constants
            // here. SensorIdentification and ChangeAddress check against it.
            this.error = false;
            this.disposed = false;
            this.maximumAddress = protocol.MaximumAddress;
            this.minimumAddress = protocol.MinimumAddress;
            // Each command object is created once and reused by every call. Encode overwrites what
            // the previous call put into it, and each send overwrites its decoded properties. That
            // is why every method reads its results right after its own send. Calls interleaved
            // from two threads would mix one call's request with another call's reply.
            this.identificationCommand = FactoryProvider.CommandFactory.CreateIdentificationCommand();
            this.getSensorInformationCommand = FactoryProvider.CommandFactory.CreateGetSensorInformationCommand();
            this.getExtendedSensorInformationCommand = FactoryProvider.CommandFactory.CreateGetExtendedSensorInformationCommand();
            this.getMeasureDurationCommand = FactoryProvider.CommandFactory.CreateGetMeasureDurationCommand();
            this.broadcastTakeMeasureCommand = FactoryProvider.CommandFactory.CreateBroadcastTakeMeasureCommand();
            this.getMeasureValuesCommand = FactoryProvider.CommandFactory.CreateGetMeasureValuesCommand();
            this.isCleanerRunningCommand = FactoryProvider.CommandFactory.CreateIsCleanerRunningCommand();
            this.takeMeasuresCommand = FactoryProvider.CommandFactory.CreateTakeMeasuresCommand();
            this.takeMeasureCommand = FactoryProvider.CommandFactory.CreateTakeMeasureCommand();
            this.setAddressCommand = FactoryProvider.CommandFactory.CreateSetAddressCommand();
            this.setSdi12AddressCommand = FactoryProvider.CommandFactory.CreateSetSdi12AddressCommand();
            this.setSpecialFunctionCommand = FactoryProvider.CommandFactory.CreateSetSpecialFunctionCommand();
            this.setUserSettingCommand = FactoryProvider.CommandFactory.CreateSetUserSettingCommand();
            this.getUserSettingsCommand = FactoryProvider.CommandFactory.CreateGetUserSettingsCommand();
            this.getCalibrationInformationCommand = FactoryProvider.CommandFactory.CreateGetCalibrationInformationCommand();
            this.getCoefficientValueCommand = FactoryProvider.CommandFactory.CreateGetCoefficientValueCommand();
            this.getGrossValueCommand = FactoryProvider.CommandFactory.CreateGetGrossValueCommand();
            this.getCoefficientStatusCommand = FactoryProvider.CommandFactory.CreateGetCoefficientStatusCommand();
            this.getReferenceValueCommand = FactoryProvider.CommandFactory.CreateGetReferenceValueCommand();
            this.getSiteNameCommand = FactoryProvider.CommandFactory.CreateGetSiteNameCommand();
            this.getConfigurationCommand = FactoryProvider.CommandFactory.CreateGetConfigurationCommand();
            this.loadCalibrationCommand = FactoryProvider.CommandFactory.CreateLoadCalibrationCommand();
            this.applyCompensationsCommand = FactoryProvider.CommandFactory.CreateApplyCompensationsCommand();
            this.readCompensationsStatesCommand = FactoryProvider.CommandFactory.CreateReadCompensationsStates();
            this.broadcastCompensationCommand = FactoryProvider.CommandFactory.CreateBroadcastCompensationCommand();
            this.setDryWeightStatusCommand = FactoryProvider.CommandFactory.CreateSetDryWeightStatusCommand();
            this.setRangeCommand = FactoryProvider.CommandFactory.CreateSetRangeCommand();
            this.setAutoCleanCommand = FactoryProvider.CommandFactory.CreateSetAutoCleanCommand();
            this.setSiteNameCommand = FactoryProvider.CommandFactory.CreateSetSiteNameCommand();
            this.setMovingAverage = FactoryProvider.CommandFactory.CreateSetMovingAverageCommand();
            this.getMovingAverage = FactoryProvider.CommandFactory.CreateGetMovingAverageCommand();
            this.setDefaultFactoryCoefficientsCommand = FactoryProvider.CommandFactory.CreateSetDefaultFactoryCoefficientsCommand();
            this.setTemporarySiteIndexCommand = FactoryProvider.CommandFactory.CreateSetTemporarySiteIndexCommand();
            this.resetTemporaryCoefficientCommand = FactoryProvider.CommandFactory.CreateResetTemporaryCoefficientCommand();
            this.validateCalibrationCommand = FactoryProvider.CommandFactory.CreateValidateCalibrationCommand();
            this.setReferenceCommand = FactoryProvider.CommandFactory.CreateSetReferenceCommand();
            this.getTemporaryCoefficientsCommand = FactoryProvider.CommandFactory.CreateGetTemporaryCoefficientsCommand();
            this.setTemporaryCoefficientCommand = FactoryProvider.CommandFactory.CreateSetTemporaryCoefficientCommand();
            this.getCompensationCommand = FactoryProvider.CommandFactory.CreateGetCompensationCommand();
            this.setCompensationCommand = FactoryProvider.CommandFactory.CreateSetCompensationCommand();
            this.getCurrentCalibrationStatusCommand = FactoryProvider.CommandFactory.CreateGetCurrentCalibrationStatusCommand();
            this.getCurrentCalibrationValueCommand = FactoryProvider.CommandFactory.CreateGetCurrentCalibrationValueCommand();
            this.getFactoryCoefficientValueCommand = FactoryProvider.CommandFactory.CreateGetFactoryCoefficientValueCommand();
            this.broadcastChangeAddressCommand = FactoryProvider.CommandFactory.CreateBroadcastChangeAddressCommand();
            this.getSdi12AddressCommand = FactoryProvider.CommandFactory.CreateGetSdi12AddressCommand();
            this.resetTemporaryCalibrationCommand = FactoryProvider.CommandFactory.CreateResetTemporaryCalibrationCommand();
            this.initialiseBootloadCommand = FactoryProvider.CommandFactory.CreateInitialiseBootloadCommand();
            this.finaliseBootloadCommand = FactoryProvider.CommandFactory.CreateFinaliseBootloadCommand();
            this.checkBootloadHeaderCommand = FactoryProvider.CommandFactory.CreateCheckBootloadHeaderCommand();
            this.writeApplicationLineCommand = FactoryProvider.CommandFactory.CreateWriteApplicationLineCommand();
            this.writeBootLineCommand = FactoryProvider.CommandFactory.CreateWriteBootLineCommand();
            this.broadcastInitialiseBootloadCommand = FactoryProvider.CommandFactory.CreateBroadcastInitialiseBootloadCommand();
            this.broadcastFinaliseBootloadCommand = FactoryProvider.CommandFactory.CreateBroadcastFinaliseBootloadCommand();
            this.broadcastWriteApplicationLineCommand = FactoryProvider.CommandFactory.CreateBroadcastWriteApplicationLineCommand();
            this.broadcastWriteBootLineCommand = FactoryProvider.CommandFactory.CreateBroadcastWriteBootLineCommand();
            this.broadcastCheckBootloadHeaderCommand = FactoryProvider.CommandFactory.CreateBroadcastCheckBootloadHeaderCommand();
            this.getExtendedParametersValuesCommand = FactoryProvider.CommandFactory.CreateGetExtendedParametersValuesCommand();
        }
        #endregion

        #region SUBSCRIBING UNSUBSCRIBING.
        /// <summary>
        /// Subscribes as a listener to events of interest.
        /// </summary>
        private void SubscribeEvents()
        {
            // This handler is the only path by which a port-level error reaches this.error.
            // SendCommand and BroadcastCommand report failure solely through that flag, so without
            // the subscription every send would report success.
            this.portAdapter.ErrorEvent += new EventHandler<ErrorEventArgs>(this.command_ErrorEvent);
        }

        /// <summary>
        /// Unsuscribes as a listener to events of interest.
        /// </summary>
        private void UnsuscribeEvents()
        {
            // This can run on an adapter that never had the handler attached, because removing an
            // absent delegate is a no-op.
            this.portAdapter.ErrorEvent -= new EventHandler<ErrorEventArgs>(this.command_ErrorEvent);
        }
        #endregion

        #region CONNECTION.
        /// <summary>
        /// Gets if the port adapter is connected.
        /// </summary>
        /// <returns>If the port is connected.</returns>
        public bool IsConnected
        {
            // The null check lets this be read before Connect and after Disconnect, which sets the
            // adapter to null.
            get { return this.portAdapter != null && this.portAdapter.IsConnected; }
        }

        /// <summary>
        /// Opens the port.
        /// </summary>
        /// <param name="port">The port to open.</param>
        /// <param name="portName">The port name.</param>
        /// <param name="removeEcho">Removes the echo bytes while sending a command.</param>
        /// <returns>If the port is open.</returns>
        public bool Connect(Port port, string portName, bool removeEcho)
        {
            bool opened = false;
            // The flag is cleared first so a failure here is published, even if an earlier error
            // left the flag set.
            this.error = false;

            // When the port is already connected, true is returned without touching it. A
            // different port, port name or echo setting is ignored until Disconnect is called.
            if (this.portAdapter != null && this.portAdapter.IsConnected)
            {
                opened = true;       // It was already open.
            }
            else
            {
                try
                {
                    // An adapter left by an earlier failed Open is released before it is replaced.
                    if (this.portAdapter != null)
                    {
                        this.UnsuscribeEvents();
                        this.portAdapter.Dispose();
                    }
                    // The line settings are always 9600 baud, 8 data bits, no parity and two stop
                    // bits. Only ChangePortBaudrate alters the speed afterwards.
                    this.portAdapter = FactoryProvider.PortAdapterFactory.CreatePortAdapter(port, portName, BaudRateDefault, DataBitsDefault, StopBitsDefault, ParityDefault, removeEcho);
                    // Removing a handler that was never added does nothing. Unsubscribing before
                    // subscribing keeps exactly one handler attached, so a single port error is
                    // not reported twice.
                    this.UnsuscribeEvents();
                    this.SubscribeEvents();
                    // Subscribing before Open lets errors raised while opening reach OnError.
                    opened = this.portAdapter.Open();
                }
                catch (Exception ex)
                {
                    // Any exception from creating or opening the adapter is published as a port
                    // error, and false is returned.
                    this.OnError(ex.Message, Error.PortError, Severity.Error, eventID.Error_Open_Com);
                }
            }
            return opened;
        }

        /// <summary>
        /// Closes the port.
        /// </summary>
        /// <returns>If the port was closed.</returns>
        public bool Disconnect()
        {
            bool closed = false;
            // The flag is cleared so that a failure while closing is published even after an
            // earlier error.
            this.error = false;
            // Closing a port that is absent or already closed counts as success.
            if (this.portAdapter == null || !this.portAdapter.IsConnected)
            {
                closed = true;      // It was not open.
            }
            else
            {
                try
                {
                    // If Close or Dispose throws, the error is published and false is returned.
                    // Dispose runs even when Close throws.
                    try
                    {
                        closed = this.portAdapter.Close();
                    }
                    finally
                    {
                        this.portAdapter.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    this.OnError(ex.Message, Error.PortError, Severity.Error, eventID.Error_Disconnection);
                }
                finally
                {
                    // This runs even when Close or Dispose throws. Afterwards the instance never
                    // keeps the old adapter, and IsConnected reads false.
                    this.UnsuscribeEvents();
                    this.portAdapter = null;
                }
            }
            return closed;
        }

        /// <summary>
        /// Changes the serial port speed.
        /// </summary>
        /// <param name="baudrate">The baudrate to be modified to.</param>
        /// <returns>If the baudrate was changed.</returns>
        public bool ChangePortBaudrate(int baudrate)
        {
            bool changed = false;
            // Without an open port nothing is sent, no error event is raised, and false is
            // returned.
            if (this.portAdapter != null && this.portAdapter.IsConnected)
            {
                changed = this.portAdapter.ChangeBaudrate(baudrate);
            }
            return changed;
        }
        #endregion

        #region SENSOR IDENTIFICATION.
        /// <summary>
        /// Identifies the sensor that is connected.
        /// </summary>
        /// <param name="sensorAddress">The connected sensor address.</param>
        /// <param name="sensorDetected">If the sensos was found on the specified address.</param>
        /// <returns>If the command was sent.</returns>
        public bool SensorIdentification(byte sensorAddress, out bool sensorDetected)
        {
            sensorDetected = false;
            // The address is compared as an int against the range taken from the protocol. Outside
            // it nothing is sent, a warning is published and false is returned.
            if (sensorAddress < this.minimumAddress || sensorAddress > this.maximumAddress)
            {
                this.OnError(Ralvavik.Resources.Translate.Calibration_AddressOutOfRange, Error.OutOfRange, Severity.Warning, eventID.AddressOutOfBoundaries);
                return false;
            }

            this.identificationCommand.Encode(sensorAddress);
            bool commandSent = this.SendCommand(this.identificationCommand);
            if (commandSent)
            {
                string sensorDescription = this.identificationCommand.Description;
                // The return value only means the exchange ended without an error event. The
                // sensor counts as detected only when the description is neither null nor empty.
                // So a true return with sensorDetected false means no description came back from
                // that address.
                sensorDetected = sensorDescription != null && sensorDescription != string.Empty;
            }
            return commandSent;
        }

        /// <summary>
        /// Gets the measure duration of the sensor sepcified.
        /// </summary>
        /// <param name="sensorAddress">The sensor the polling period wants to identify.</param>
        /// <param name="measureDuration">The sensor measure duration in milliseconds.</param>
        /// <returns>If the command was send.</returns>
        public bool GetMeasureDuration(byte sensorAddress, out ushort measureDuration)
        {
            // Unlike SensorIdentification, the address is not checked against the protocol range,
            // so any byte is encoded and sent.
            measureDuration = 0;
            this.getMeasureDurationCommand.Encode(sensorAddress);
            bool commandSent = this.SendCommand(this.getMeasureDurationCommand);
            if (commandSent)
            {
                measureDuration = this.getMeasureDurationCommand.MeasureDuration;
            }
            return commandSent;
        }

        /// <summary>
        /// Gets the Sensor Information.
        /// </summary>
        /// <param name="sensorAddress">The sensor the polling period wants to identify.</param>
        /// <param name="serialNumber">The sensor serial number.</param>
        /// <param name="modbusProtocol">The modbus protocol version.</param>
        /// <param name="description">The sensor description.</param>
        /// <param name="firmware">The sensor firmware version.</param>
        /// <param name="hardware">The sensor hardware version.</param>
        /// <param name="parameterUnits">The sensor measure units.</param>
        /// <returns>If the command was send.</returns>
        public bool GetSensorInformation(byte sensorAddress, out string serialNumber, out string modbusProtocol, out string description, out string firmware, out string hardware, out string[] parameterUnits)
        {
            serialNumber = string.Empty;
            modbusProtocol = string.Empty;
            description = string.Empty;
            firmware = string.Empty;
            hardware = string.Empty;
            // On failure the scalar outputs hold empty strings, but the five unit entries stay
            // null. Index 0 is the temperature unit and indexes 1 to 4 are parameters 1 to 4.
            parameterUnits = new string[5];

            this.getSensorInformationCommand.Encode(sensorAddress);
            bool commandSent = this.SendCommand(this.getSensorInformationCommand);
            if (commandSent)
            {
                modbusProtocol = this.getSensorInformationCommand.ModbusProtocol;
                serialNumber = this.getSensorInformationCommand.SerialNumber;
                description = this.getSensorInformationCommand.Description;
                firmware = this.getSensorInformationCommand.FirmwareVersion;
                hardware = this.getSensorInformationCommand.HardwareVersion;
                parameterUnits[0] = this.getSensorInformationCommand.TemperatureUnit;
                parameterUnits[1] = this.getSensorInformationCommand.Parameter1Unit;
                parameterUnits[2] = this.getSensorInformationCommand.Parameter2Unit;
                parameterUnits[3] = this.getSensorInformationCommand.Parameter3Unit;
                parameterUnits[4] = this.getSensorInformationCommand.Parameter4Unit;
            }
            return commandSent;
        }

        /// <summary>
        /// Gets the Extended Sensor Information.
        /// </summary>
        /// <param name="sensorAddress">The sensor the polling period wants to identify.</param>
        /// <param name="firmwareRevision">The sensor firmware revision.</param>
        /// <returns>If the command was send.</returns>
        public bool GetExtendedSensorInformation(byte sensorAddress, out int firmwareRevision)
        {
            // On failure the revision is 0.
            firmwareRevision = 0;

            this.getExtendedSensorInformationCommand.Encode(sensorAddress);
            bool commandSent = this.SendCommand(this.getExtendedSensorInformationCommand);
            if (commandSent)
            {
                firmwareRevision = this.getExtendedSensorInformationCommand.SoftwareRevision;
            }
            return commandSent;
        }
        #endregion

        #region BROADCAST COMMANDS.
        /// <summary>
        /// Takes a measure from all sensors being the power at the time of the command.
        /// </summary>
        /// <returns>If the command was sent.</returns>
        public bool BroadcastTakeMeasure()
        {
            // The return only reflects whether an error event was raised while sending. The bool
            // carries nothing about which sensors acted on the command.
            return this.BroadcastCommand(this.broadcastTakeMeasureCommand);
        }

        /// <summary>
        /// Applies the compensation to all sensors that have the same parameter.
        /// </summary>
        /// <param name="compensation">The compensation desired to be applied.</param>
        /// <param name="value">The value of the compensation.</param>
        /// <returns>Return true if the sensors received the command.</returns>
        public bool BroadcastCompensation(Compensation compensation, float value)
        {
            // All broadcasts of this kind encode into one shared command object, so each call
            // replaces the previous call's content.
            this.broadcastCompensationCommand.Encode(compensation, value);
            return this.BroadcastCommand(this.broadcastCompensationCommand);
        }

        /// <summary>
        /// Changes the address of a sensor using its serial number.
        /// </summary>
        /// <param name="serialNumber">Serial number of the sensor.</param>
        /// <param name="newAddress">New sensor's address.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool BroadcastChangeAddress(string serialNumber, byte newAddress)
        {
            // The target sensor is chosen by serial number, not by address. newAddress is not
            // checked against the protocol range here, unlike in ChangeAddress.
            this.broadcastChangeAddressCommand.Encode(serialNumber, newAddress);
            return this.BroadcastCommand(this.broadcastChangeAddressCommand);
        }

        /// <summary>
        /// Starts the bootloading procedure in all sensors connected.
        /// </summary>
        /// <returns>Whether the sensor was prepared to receive the new firmware.</returns>
        public bool BroadcastInitialiseBootload()
        {
            this.broadcastInitialiseBootloadCommand.Encode();
            return this.BroadcastCommand(this.broadcastInitialiseBootloadCommand);
        }

        /// <summary>
        /// Ends the bootload proccess on the sensor.
        /// </summary>
        /// <returns>Whether the command was sent.</returns>
        public bool BroadcastFinaliseBootload()
        {
            this.broadcastFinaliseBootloadCommand.Encode();
            return this.BroadcastCommand(this.broadcastFinaliseBootloadCommand);
        }

        /// <summary>
        /// Checks the bootload header in all sensors connected.
        /// </summary>
        /// <param name="lines">The lines corresponding to the boot header.</param>
        /// <returns>Whether the sensor was ready to load the new firmware.</returns>
        public bool BroadcastCheckBootloadHeader(IEnumerable<string> lines)
        {
            this.broadcastCheckBootloadHeaderCommand.Encode(lines);
            return this.BroadcastCommand(this.broadcastCheckBootloadHeaderCommand);
        }

        /// <summary>
        /// Writes an application line in all sensors connected.
        /// </summary>
        /// <param name="line">The line to be written.</param>
        /// <returns>Wheter the command was sent.</returns>
        public bool BroadcastWriteApplicationLine(string line)
        {
            this.broadcastWriteApplicationLineCommand.Encode(line);
            return this.BroadcastCommand(this.broadcastWriteApplicationLineCommand);
        }

        /// <summary>
        /// Writes a boot line in all sensors connected.
        /// </summary>
        /// <param name="line">The line to be written.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool BroadcastWriteBootLine(string line)
        {
            this.broadcastWriteBootLineCommand.Encode(line);
            return this.BroadcastCommand(this.broadcastWriteBootLineCommand);
        }
        #endregion

        #region MEASURED VALUES.

        /// <summary>
        /// Gets the measure values of the specified sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address to get the measure values from.</param>
        /// <param name="measureValues">The measure values of the sensor. The ones not supported by the sensor will be -1.</param>
        /// <param name="measureStatus">The status of the measure, if it's saved in the sensor log or not.</param>
        /// <returns>If the command was send.</returns>
        public bool GetMeasureValues(byte sensorAddress, out float[] measureValues, out MeasureStatus[] measureStatus)
        {
            // On failure all five values stay at -1 and every status stays OutOfRangeError. A real
            // reading of -1 looks the same, so only the return value separates the two.
            float notSupported = -1;
            measureStatus = new MeasureStatus[] { MeasureStatus.OutOfRangeError, MeasureStatus.OutOfRangeError, MeasureStatus.OutOfRangeError, MeasureStatus.OutOfRangeError, MeasureStatus.OutOfRangeError };
            measureValues = new float[] { notSupported, notSupported, notSupported, notSupported, notSupported };

            this.getMeasureValuesCommand.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getMeasureValuesCommand);
            if (sent)
            {
                // Index 0 is temperature and indexes 1 to 4 are parameters 1 to 4, the same order
                // as the units in GetSensorInformation.
                measureStatus[0] = this.getMeasureValuesCommand.TemperatureStatus;
                measureStatus[1] = this.getMeasureValuesCommand.Parameter1Status;
                measureStatus[2] = this.getMeasureValuesCommand.Parameter2Status;
                measureStatus[3] = this.getMeasureValuesCommand.Parameter3Status;
                measureStatus[4] = this.getMeasureValuesCommand.Parameter4Status;

                measureValues[0] = this.getMeasureValuesCommand.TemperatureValue;
                measureValues[1] = this.getMeasureValuesCommand.Parameter1Value;
                measureValues[2] = this.getMeasureValuesCommand.Parameter2Value;
                measureValues[3] = this.getMeasureValuesCommand.Parameter3Value;
                measureValues[4] = this.getMeasureValuesCommand.Parameter4Value;
            }
            return sent;
        }

        /// <summary>
        /// Checks if a Plato 1000C is cleaning.
        /// </summary>
        /// <param name="addressWithCleaner">The sensor.</param>
        /// <param name="running">If the sensor is cleaning.</param>
        /// <returns>If the command was sent.</returns>
        public bool IsCleanerRunning(byte addressWithCleaner, out float running)
        {
            // On failure running stays 0.
            running = 0f;
            this.isCleanerRunningCommand.Encode(addressWithCleaner);

            bool sent = this.SendCommand(this.isCleanerRunningCommand);
            if (sent)
            {
                running = this.isCleanerRunningCommand.Running;
            }
            return sent;
        }

        /// <summary>
        /// Makes the sensor to take and save measure values.
        /// </summary>
        /// <param name="sensorAddress">The sensor to retrieve measures from.</param>
        /// <returns>If the command was sent.</returns>
        public bool TakeMeasures(byte sensorAddress)
        {
            this.takeMeasuresCommand.Encode(sensorAddress);
            return this.SendCommand(this.takeMeasuresCommand);
        }

        /// <summary>
        /// Makes the sensor to take and save measure values of a specific parameter.
        /// </summary>
        /// <param name="sensorAddress">The sensor to retrieve measures from.</param>
        /// <param name="parameter">The parameter to be measured.</param>
        /// <returns>If the command was sent.</returns>
        public bool TakeMeasure(byte sensorAddress, Parameter parameter)
        {
            this.takeMeasureCommand.Encode(sensorAddress, parameter);
            return this.SendCommand(this.takeMeasureCommand);
        }
        #endregion

        #region ADDRESS CHANGES.

        /// <summary>
        /// Adds a special function to perform: Plato1000C start cleaning.
        /// </summary>
        /// <param name="sensorAddress">The address of the sensor.</param>
        /// <param name="function">The function to be performed.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetSpecialFunction(byte sensorAddress, byte function)
        {
            this.setSpecialFunctionCommand.Encode(sensorAddress, function);
            return this.SendCommand(this.setSpecialFunctionCommand);
        }

        /// <summary>
        /// Adds an user setting to the sensor.
        /// </summary>
        /// <param name="sensorAddress">The address of the sensor.</param>
        /// <param name="setting">The setting to be stablished.</param>
        /// <param name="value">The value of the setting.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetUserSetting(byte sensorAddress, UserSetting setting, short value)
        {
            this.setUserSettingCommand.Encode(sensorAddress, setting, value);
            return this.SendCommand(this.setUserSettingCommand);
        }

        /// <summary>
        /// Gets the user settings.
        /// </summary>
        /// <param name="sensorAddress">The address of the sensor.</param>
        /// <param name="settings">The actual user settings state.</param>
        /// <returns>The command was sent.</returns>
        public bool GetUserSettings(byte sensorAddress, out short[] settings)
        {
            // On failure the caller gets five zeros. On success the array is the one the command
            // exposes, so its length is whatever the command supplies.
            settings = new short[5];
            this.getUserSettingsCommand.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getUserSettingsCommand);
            if (sent)
            {
                settings = this.getUserSettingsCommand.Settings;
            }
            return sent;
        }

        /// <summary>
        /// Changes the address of a sensor using its current address.
        /// </summary>
        /// <param name="currentAddress">The current address of the sensor.</param>
        /// <param name="newAddress">New sensor's address.</param>
        /// <returns>If the command was sent.</returns>
        public bool ChangeAddress(byte currentAddress, byte newAddress)
        {

            // Only the new address is checked against the protocol range; the current address is
            // sent as given. An out-of-range new address publishes a warning with its own event
            // id, and nothing is sent.
            if (newAddress < this.minimumAddress || newAddress > this.maximumAddress)
            {
                this.OnError(Ralvavik.Resources.Translate.Calibration_AddressOutOfRange, Error.OutOfRange, Severity.Warning, eventID.AddOutOfBoundChange);
                return false;
            }

            this.setAddressCommand.Encode(currentAddress, newAddress);
            return this.SendCommand(this.setAddressCommand);
        }

        /// <summary>
        /// Changes the SDI-12 protocol address of a Plato1000C.
        /// </summary>
        /// <param name="currentAddress">The current SDI-12 protocol address of the sensor.</param>
        /// <param name="newAddress">New sensor's SDI-12 protocol address.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool SetSdi12Address(byte currentAddress, byte newAddress)
        {
            this.setSdi12AddressCommand.Encode(currentAddress, newAddress);
            return this.SendCommand(this.setSdi12AddressCommand);
        }

        /// <summary>
        /// Gets the SDI-12 protocol address.
        /// </summary>
        /// <param name="sensorAddress">The address of the sensor.</param>
        /// <param name="sdi12Address">The SDI-12 protocol address of the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetSdi12Address(byte sensorAddress, out byte? sdi12Address)
        {
            // On failure the nullable holds 0, not null. A failed read therefore looks like SDI-12
            // address 0 unless the return value is checked.
            sdi12Address = 0;
            this.getSdi12AddressCommand.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getSdi12AddressCommand);
            if (sent)
            {
                sdi12Address = this.getSdi12AddressCommand.Address;
            }
            return sent;
        }
        #endregion

        #region INFO COMMANDS.

        /// <summary>
        /// Gets parameters of calibration of a selected level and parameter.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="parameter">The sensors' parameter to get calibration information from.</param>
        /// <param name="operatorName">The calibration operator's name.</param>
        /// <param name="date">The last calibration's date.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool GetCalibrationInformation(byte sensorAddress, Level level, Parameter parameter, out string operatorName, out string date)
        {
            operatorName = string.Empty;
            date = string.Empty;
            this.getCalibrationInformationCommand.Encode(sensorAddress, level, parameter);
            bool sent = this.SendCommand(this.getCalibrationInformationCommand);
            if (sent)
            {
                operatorName = this.getCalibrationInformationCommand.OperatorName;
                date = this.getCalibrationInformationCommand.Date;
            }
            return sent;
        }

        /// <summary>
        /// Gets parameters of calibration for a current parameter.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="parameter">The sensors' parameter to get calibration information from.</param>
        /// <param name="operatorName">The calibration operator's name.</param>
        /// <param name="date">The last calibration's date.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCurrentCalibrationInformation(byte sensorAddress, Parameter parameter, out string operatorName, out string date)
        {
            operatorName = string.Empty;
            date = string.Empty;
            // This shares one command object with GetCalibrationInformation, through an Encode
            // overload without a level. Whichever method ran last determines what OperatorName and
            // Date hold.
            this.getCalibrationInformationCommand.Encode(sensorAddress, parameter);
            bool sent = this.SendCommand(this.getCalibrationInformationCommand);
            if (sent)
            {
                operatorName = this.getCalibrationInformationCommand.OperatorName;
                date = this.getCalibrationInformationCommand.Date;
            }
            return sent;
        }

        /// <summary>
        /// Gets the coefficient value.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="coefficient">The coefficient to read the value from.</param>
        /// <param name="value">The coefficient value.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCoefficientValue(byte sensorAddress, Level level, Coefficient coefficient, out float value)
        {
            // On failure the value is 0, which can also be a genuine coefficient, so the return
            // value decides.
            value = 0f;

            this.getCoefficientValueCommand.Encode(sensorAddress, level, coefficient);
            bool sent = this.SendCommand(this.getCoefficientValueCommand);
            if (sent)
            {
                value = this.getCoefficientValueCommand.Value;
            }
            return sent;
        }

        /// <summary>
        /// Gets the gross coefficient value.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="coefficient">The coefficient to read the value from.</param>
        /// <param name="value">The gross coefficient value.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetGrossValue(byte sensorAddress, Level level, Coefficient coefficient, out float value)
        {
            // On failure the value is 0, which can also be a genuine gross value, so the return
            // value decides.
            value = 0f;

            this.getGrossValueCommand.Encode(sensorAddress, level, coefficient);
            bool sent = this.SendCommand(this.getGrossValueCommand);
            if (sent)
            {
                value = this.getGrossValueCommand.Value;
            }
            return sent;
        }

        /// <summary>
        /// Gets the reference coefficient value.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="reference">The reference type to be obtained.</param>
        /// <param name="value">The reference value.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetReferenceValue(byte sensorAddress, Level level, Reference reference, out float value)
        {
            // On failure the value is 0, which can also be a genuine reference value, so the
            // return value decides.
            value = 0f;

            this.getReferenceValueCommand.Encode(sensorAddress, level, reference);
            bool sent = this.SendCommand(this.getReferenceValueCommand);
            if (sent)
            {
                value = this.getReferenceValueCommand.Value;
            }
            return sent;
        }

        /// <summary>
        /// Gets the coefficient status.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="coefficient">The coefficient to read the status from.</param>
        /// <param name="status">The coefficient status.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCoefficientStatus(byte sensorAddress, Level level, Coefficient coefficient, out CoefficientStatus status)
        {
            // On failure the status reads Ok. A failed read must be judged by the return value,
            // never by this status.
            status = CoefficientStatus.Ok;

            this.getCoefficientStatusCommand.Encode(sensorAddress, level, coefficient);
            bool sent = this.SendCommand(this.getCoefficientStatusCommand);
            if (sent)
            {
                status = this.getCoefficientStatusCommand.Status;
            }
            return sent;
        }

        /// <summary>
        /// Gets the site name.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="siteName">The site name.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetSiteName(byte sensorAddress, Level level, out string siteName)
        {
            // On failure the site name is an empty string.
            siteName = string.Empty;

            this.getSiteNameCommand.Encode(sensorAddress, level);
            bool sent = this.SendCommand(this.getSiteNameCommand);
            if (sent)
            {
                siteName = this.getSiteNameCommand.SiteName;
            }
            return sent;
        }

        /// <summary>
        /// Gets the sensor configuration.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="parameter">The sensors' parameter to get configuration information from.</param>
        /// <param name="configuration">The sensor configuration.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetConfiguration(byte sensorAddress, Parameter parameter, out ushort configuration)
        {
            // On failure the configuration is 0.
            configuration = 0;

            this.getConfigurationCommand.Encode(sensorAddress, parameter);
            bool sent = this.SendCommand(this.getConfigurationCommand);
            if (sent)
            {
                configuration = this.getConfigurationCommand.Configuration;
            }
            return sent;
        }
        #endregion

        #region CALIBRATION.

        /// <summary>
        /// Loads the calibration of the level provided and sets it to the sensor.
        /// </summary>
        /// <param name="sensorAddress">The address of the sensor the command is sent to.</param>
        /// <param name="level">The level of the calibration to load.</param>
        /// <param name="parameter">The parameter to load (used for sensors that have multiple parameters).</param>
        /// <returns>Whether the command has been sent to the sensor.</returns>
        public bool LoadCalibration(byte sensorAddress, Level level, Parameter parameter)
        {
            this.loadCalibrationCommand.Encode(sensorAddress, level, parameter);
            return this.SendCommand(this.loadCalibrationCommand);
        }
        #endregion

        #region COMPENSATION FUNCTIONS

        /// <summary>
        /// Applies the compensations to the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address to apply the compensation to.</param>
        /// <param name="parameter">The respective parameter to be compensate.</param>
        /// <param name="compensation">The respective compensation to be applied.</param>
        /// <param name="configuration">The compensation configuration.</param>
        /// <returns>If the command was sent.</returns>
        public bool ApplyCompensations(byte sensorAddress, Parameter parameter, Compensation compensation, ushort configuration)
        {
            this.applyCompensationsCommand.Encode(sensorAddress, parameter, compensation, configuration);
            return this.SendCommand(this.applyCompensationsCommand);
        }

        /// <summary>
        /// Gets the compensations configuration.
        /// </summary>
        /// <param name="sensorAddress">The sensor to get the information from.</param>
        /// <param name="parameter">The parameter to read the information from.</param>
        /// <param name="compensations">The actual compensations.</param>
        /// <returns>If the command was sent.</returns>
        public bool ReadCompensationsState(byte sensorAddress, Parameter parameter, out Compensation compensations)
        {
            // On failure the compensations read None, which cannot be told apart from a sensor
            // with no compensation active except by the return value.
            this.readCompensationsStatesCommand.Encode(sensorAddress, parameter);

            bool sent = this.SendCommand(this.readCompensationsStatesCommand);
            if (sent)
            {
                compensations = this.readCompensationsStatesCommand.CompensationsStates;
                return sent;
            }

            compensations = Compensation.None;
            return sent;
        }

        /// <summary>
        /// Sets the dry weight mode to the parameter specified.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="parameter">The parameter to apply dry weight to.</param>
        /// <param name="dryWeightStatus">The dry weight status of the parameter.</param>
        /// <param name="configuration">The configuration of the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetDryWeightStatus(byte sensorAddress, Parameter parameter, DryWeightStatus dryWeightStatus, ushort configuration)
        {
            this.setDryWeightStatusCommand.Encode(sensorAddress, parameter, dryWeightStatus, configuration);
            return this.SendCommand(this.setDryWeightStatusCommand);
        }

        /// <summary>
        /// Sets the range of the parameter specified.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="parameter">The parameter to set range to.</param>
        /// <param name="range">The range of the parameter.</param>
        /// <param name="configuration">The configuration of the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetRange(byte sensorAddress, Parameter parameter, Range range, ushort configuration)
        {
            this.setRangeCommand.Encode(sensorAddress, parameter, range, configuration);
            return this.SendCommand(this.setRangeCommand);
        }

        /// <summary>
        /// Sets the auto clean of density of the sensor (if its a Plato1000C).
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="state">The state of the auto clean functionality.</param>
        /// <param name="configuration">The configuration of the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetAutoClean(byte sensorAddress, bool state, ushort configuration)
        {
            this.setAutoCleanCommand.Encode(sensorAddress, state, configuration);
            return this.SendCommand(this.setAutoCleanCommand);
        }
        #endregion

        #region SETTING VALUE COMMANDS.

        /// <summary>
        /// Sets the coefficients of factory constants to the default value, without saving to the log.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="parameter">The parameter of the coefficient to be reset.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetDefaultFactoryCoefficients(byte sensorAddress, Parameter parameter)
        {
            this.setDefaultFactoryCoefficientsCommand.Encode(sensorAddress, parameter);
            return this.SendCommand(this.setDefaultFactoryCoefficientsCommand);
        }

        /// <summary>
        /// Sets the site name.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="level">The calibration level the information is destined to.</param>
        /// <param name="siteName">The site name</param>
        /// <returns>If the command was sent.</returns>
        public bool SetSiteName(byte sensorAddress, Level level, string siteName)
        {
            this.setSiteNameCommand.Encode(sensorAddress, level, siteName);
            return this.SendCommand(this.setSiteNameCommand);
        }

        /// <summary>
        /// Sets the moving average.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="value">The moving average</param>
        /// <returns>If the command was sent.</returns>
        public bool SetMovingAverage(byte sensorAddress, ushort value)
        {
            this.setMovingAverage.Encode(sensorAddress, value);
            return this.SendCommand(this.setMovingAverage);
        }

        /// <summary>
        /// Gets the moving average.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="value">The moving average of the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetMovingAverage(byte sensorAddress, out ushort value)
        {
            // On failure the moving average is 0.
            value = 0;
            this.getMovingAverage.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getMovingAverage);
            if (sent)
            {
                value = this.getMovingAverage.Value;
            }
            return sent;
        }
        #endregion

        #region TEMPORARY COMPONENTS.

        /// <summary>
        /// Sets the temporary index of the calibration level desired.
        /// </summary>
        /// <param name="sensorAddress">The sensor to set the site index to.</param>
        /// <param name="level">The calibration level to be active.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool SetTemporarySiteIndex(byte sensorAddress, Level level)
        {
            this.setTemporarySiteIndexCommand.Encode(sensorAddress, level);
            return this.SendCommand(this.setTemporarySiteIndexCommand);
        }

        /// <summary>
        /// Resets the temporary coefficients.
        /// </summary>
        /// <param name="sensorAddress">The sensor to reset the temporary coefficients.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool ResetTemporaryCoefficient(byte sensorAddress)
        {
            this.resetTemporaryCoefficientCommand.Encode(sensorAddress);
            return this.SendCommand(this.resetTemporaryCoefficientCommand);
        }

        /// <summary>
        /// Resets the temporary coefficients and the site temporary index.
        /// </summary>
        /// <param name="sensorAddress">The sensor to reset the temporary coefficients and site temporary index.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool ResetTemporaryCalibration(byte sensorAddress)
        {
            this.resetTemporaryCalibrationCommand.Encode(sensorAddress);
            return this.SendCommand(this.resetTemporaryCalibrationCommand);
        }

        /// <summary>
        /// Validates the calibration on the sensor being the active calibration level.
        /// </summary>
        /// <param name="sensorAddress">The sensor to make the calibration pass to be the active site index.</param>
        /// <param name="parameter">The parameter of the calibration.</param>
        /// <param name="operatorName">The operator that made the calibration.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool ValidateCalibration(byte sensorAddress, Parameter parameter, string operatorName)
        {
            // The validation time is this PC's local clock at the moment of the call, not a time
            // from the sensor.
            this.validateCalibrationCommand.Encode(sensorAddress, parameter, operatorName, DateTime.Now);
            return this.SendCommand(this.validateCalibrationCommand);
        }

        /// <summary>
        /// Gets the temporary coefficients of the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor to get the temporary components from.</param>
        /// <param name="temporaryCoefficients">The temporary coefficients activated in the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetTemporaryCoefficients(byte sensorAddress, out uint temporaryCoefficients)
        {
            // On failure the temporary coefficients value is 0.
            temporaryCoefficients = 0;
            this.getTemporaryCoefficientsCommand.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getTemporaryCoefficientsCommand);
            if (sent)
            {
                temporaryCoefficients = this.getTemporaryCoefficientsCommand.TemporaryCoefficients;
            }
            return sent;
        }

        /// <summary>
        /// Sets the temporary coefficients of the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor to set the temporary coefficients.</param>
        /// <param name="coefficient">The coefficient to set the temporary value.</param>
        /// <param name="activate">If to activate or deactivate the temporary coefficient.</param>
        /// <param name="temporaryCoefficients">The activated/desactivated temporary coefficients set to the sensor.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetTemporaryCoefficient(byte sensorAddress, Coefficient coefficient, bool activate, uint temporaryCoefficients)
        {
            this.setTemporaryCoefficientCommand.Encode(sensorAddress, coefficient, activate, temporaryCoefficients);
            return this.SendCommand(this.setTemporaryCoefficientCommand);
        }

        /// <summary>
        /// Sets the reference of a parameter.
        /// </summary>
        /// <param name="sensorAddress">The sensor to set the reference.</param>
        /// <param name="reference">The reference to set.</param>
        /// <param name="value">The value of the reference.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetReference(byte sensorAddress, Reference reference, float value)
        {
            this.setReferenceCommand.Encode(sensorAddress, reference, value);
            return this.SendCommand(this.setReferenceCommand);
        }
        #endregion

        #region GET/SET TEMPORARY COMPENSATIONS AND FLOATS.

        /// <summary>
        /// Gets the temporary compensations desired.
        /// </summary>
        /// <param name="sensorAddress">The sensor to set the compensation.</param>
        /// <param name="compensation">The temporary compensation to get.</param>
        /// <param name="value">The temporary compensation value.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCompensation(byte sensorAddress, Compensation compensation, out float value)
        {
            // On failure the value is 0, which can also be a genuine compensation value, so the
            // return value decides.
            value = 0f;
            this.getCompensationCommand.Encode(sensorAddress, compensation);
            bool sent = this.SendCommand(this.getCompensationCommand);
            if (sent)
            {
                value = this.getCompensationCommand.Value;
            }
            return sent;
        }

        /// <summary>
        /// Sets the temporary compensations desired.
        /// </summary>
        /// <param name="sensorAddress">The sensor to set the compensation.</param>
        /// <param name="compensation">The temporary compensation to set.</param>
        /// <param name="value">The temporary compensation value.</param>
        /// <returns>If the command was sent.</returns>
        public bool SetCompensation(byte sensorAddress, Compensation compensation, float value)
        {
            this.setCompensationCommand.Encode(sensorAddress, compensation, value);
            return this.SendCommand(this.setCompensationCommand);
        }

        /// <summary>
        /// Gets the coefficient value in the set temporary calibration.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="coefficient">The coefficient to read the value from.</param>
        /// <param name="value">The coefficient value of the addressed coefficient in the set calibration.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCurrentCalibrationValue(byte sensorAddress, Coefficient coefficient, out float value)
        {
            // On failure the value is 0, which can also be a genuine coefficient value, so the
            // return value decides.
            value = 0f;
            this.getCurrentCalibrationValueCommand.Encode(sensorAddress, coefficient);

            bool sent = this.SendCommand(this.getCurrentCalibrationValueCommand);
            if (sent)
            {
                value = this.getCurrentCalibrationValueCommand.Value;
            }
            return sent;
        }

        /// <summary>
        /// Gets the coefficient status of the current calibration.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the information.</param>
        /// <param name="coefficient">The coefficient to read the status from.</param>
        /// <param name="coefficientStatus">The actual value of the coefficient</param>
        /// <returns>If the command was sent.</returns>
        public bool GetCurrentCalibrationStatus(byte sensorAddress, Coefficient coefficient, out CoefficientStatus coefficientStatus)
        {
            // As in GetCoefficientStatus, a failed read leaves the status at Ok, so only the
            // return value shows the failure.
            coefficientStatus = CoefficientStatus.Ok;

            this.getCurrentCalibrationStatusCommand.Encode(sensorAddress, coefficient);
            bool result = this.SendCommand(this.getCurrentCalibrationStatusCommand);
            if (result)
            {
                coefficientStatus = this.getCurrentCalibrationStatusCommand.Status;
            }
            return result;
        }

        /// <summary>
        /// Gets the factory coefficient value of the actual temporary calibration site.
        /// </summary>
        /// <param name="sensorAddress">The sensor from which to read the temporary factory coefficient value.</param>
        /// <param name="coefficient">The coefficient to read the value from.</param>
        /// <param name="value">The factory coefficient value of the addressed coefficient in the set temporary calibration site.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetFactoryCalibrationValue(byte sensorAddress, Coefficient coefficient, out float value)
        {
            // On failure the value is 0, which can also be a genuine factory value, so the return
            // value decides.
            value = 0f;
            this.getFactoryCoefficientValueCommand.Encode(sensorAddress, coefficient);

            bool sent = this.SendCommand(this.getFactoryCoefficientValueCommand);
            if (sent)
            {
                value = this.getFactoryCoefficientValueCommand.Value;
            }
            return sent;
        }
        #endregion

        #region INTELLIGENT DEVICE MANAGEMENT COMMANDS.

        /// <summary>
        /// Sends the header of a new application software to the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="headerLines">The header application lines to be written.</param>
        /// <returns>Whether the bootload can be performed.</returns>
        public bool CheckBootloadHeader(byte sensorAddress, IEnumerable<string> headerLines)
        {
            this.checkBootloadHeaderCommand.Encode(sensorAddress, headerLines);
            return this.SendCommand(this.checkBootloadHeaderCommand);
        }

        /// <summary>
        /// Writes the calibration lines of the boot section of the application binary file to the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <param name="line">The application line to be written.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool WriteBootLine(byte sensorAddress, string line)
        {
            this.writeBootLineCommand.Encode(sensorAddress, line);
            return this.SendCommand(this.writeBootLineCommand);
        }

        /// <summary>
        /// Write the calibration lines of the application section of the binary application file to the sensor.
        /// </summary>
        /// <param name="line">The application line to be written.</param>
        /// <param name="lastLine">Determines if the line to be written is the one that finalises the bootload procedure.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool WriteApplicationLine(string line, out bool lastLine)
        {
            // Encode takes only the line, so no sensor address is given here. lastLine stays false
            // on failure, so a loop waiting for it should also stop on a false return.
            lastLine = false;
            this.writeApplicationLineCommand.Encode(line);
            bool sent = this.SendCommand(this.writeApplicationLineCommand);
            if (sent)
            {
                lastLine = this.writeApplicationLineCommand.LastLine;
            }
            return sent;
        }

        /// <summary>
        /// Starts the bootloading procedure in the sensors connected.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <returns>Whether the sensor was prepared to receive the new firmware.</returns>
        public bool InitialiseBootload(byte sensorAddress)
        {
            this.initialiseBootloadCommand.Encode(sensorAddress);
            return this.SendCommand(this.initialiseBootloadCommand);
        }

        /// <summary>
        /// Ends the bootload proccess on the sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address.</param>
        /// <returns>Whether the command was sent.</returns>
        public bool FinaliseBootload(byte sensorAddress)
        {
            this.finaliseBootloadCommand.Encode(sensorAddress);
            return this.SendCommand(this.finaliseBootloadCommand);
        }
        #endregion

        #region EXTENDED PARAMETERS

        /// <summary>
        /// Gets the measure values of the specified sensor.
        /// </summary>
        /// <param name="sensorAddress">The sensor address to get the measure values from.</param>
        /// <param name="Values">The measure values of all parameters of the sensor. The ones not supported by the sensor will be -1.</param>
        /// <param name="Status">The status of the parameters' values, if it's saved in the sensor log or not.</param>
        /// <returns>If the command was sent.</returns>
        public bool GetExtendedParametersValues(byte sensorAddress, out float[] Values, out MeasureStatus[] Status)
        {
            // On failure the caller gets 16 entries of -1 and OutOfRangeError. On success both
            // arrays are replaced by the ones the command exposes, so their length is whatever the
            // command supplies rather than 16.
            float notSupported = -1;
            Status = new MeasureStatus[16];
            Values = new float[16];
            for (int i = 0; i < 16; i++)
            {
                Status[i] = MeasureStatus.OutOfRangeError;
                Values[i] = notSupported;
            }

            this.getExtendedParametersValuesCommand.Encode(sensorAddress);
            bool sent = this.SendCommand(this.getExtendedParametersValuesCommand);
            if (sent)
            {
                Status = this.getExtendedParametersValuesCommand.Status;
                Values = this.getExtendedParametersValuesCommand.Values;
            }
            return sent;
        }
        #endregion

        #region ERROR EVENT HANDLING.

        /// <summary>
        /// Listen to port errors.
        /// </summary>
        /// <param name="sender">The sender of the error.</param>
        /// <param name="e">The error in string format.</param>
        private void command_ErrorEvent(object sender, ErrorEventArgs e)
        {
            // The int id from the adapter is cast to eventID without a range check, so an id
            // outside the enum passes through unchanged.
            this.OnError(e.Message, e.Error, e.Severity, (eventID)e.IDMessage);
        }

        /// <summary>
        /// Publishes the error through the Error Event.
        /// </summary>
        /// <param name="message">The error message.</param>
        private void OnError(string message, Error error, Severity severity, eventID IDMessage)
        {
            // Only the first error since the flag was last cleared is published. Later errors are
            // dropped until SendCommand, BroadcastCommand, Connect or Disconnect clears the flag
            // again.
            if (!this.error)
            {
                // Copying the handler to a local means a handler removed on another thread between
                // the null check and the call cannot cause a NullReferenceException.
                EventHandler<ErrorEventArgs> handlerError = this.ErrorOccurredEvent;

                if (handlerError != null)
                {
                    handlerError.Invoke(this, new ErrorEventArgs(message, error, severity, (int)IDMessage));
                }
                // The flag is set only after the handler returns. If a handler throws, the flag
                // stays clear and the exception reaches the caller of the send.
                this.error = true;
            }
        }
        #endregion

        #region SENDING COMMANDS: WRITE.

        /// <summary>
        /// Sends a command to the device.
        /// </summary>
        /// <param name="command">The command to be sent.</param>
        /// <returns>If the command was sent to the sensor.</returns>
        private bool SendCommand(ICommand command)
        {
            // The flag is cleared first. Otherwise an error left from an earlier call would fail
            // this send and would also keep OnError silent for a new failure.
            this.error = false;
            if ((this.portAdapter == null) || !this.portAdapter.IsConnected)
            {
                this.OnError(Ralvavik.Resources.Translate.Calibration_PortDisconnected, Error.OutOfRange, Severity.Error, eventID.Error_WriteCommand);
            }
            else
            {
                // Success hinges on the adapter raising ErrorEvent before this call returns. That
                // event sets this.error through command_ErrorEvent and OnError. An error raised
                // after the call returns is not seen by this send.
                this.portAdapter.SendCommand(command);
            }
            return !this.error;
        }

        /// <summary>
        /// Sends a command to the sensors.
        /// </summary>
        /// <param name="command">The command to be sent.</param>
        /// <returns>If the command was sent.</returns>
        private bool BroadcastCommand(ICommand command)
        {
            // The flag is cleared for the same reason as in SendCommand: a stale error would fail
            // this broadcast and silence its own error.
            this.error = false;
            if ((this.portAdapter == null) || !this.portAdapter.IsConnected)
            {
                this.OnError(Ralvavik.Resources.Translate.Calibration_PortDisconnected, Error.OutOfRange, Severity.Error, eventID.Error_WriteCommand);
            }
            else
            {
                this.portAdapter.SendCommand(command);
            }
            // True whenever no error event arrived during the send. No reply values are read for a
            // broadcast.
            return !this.error;
        }
        #endregion

        #region DISPOSAL ALGORITHM.

        /// <summary>
        /// Cleans up all the resources this object is using.
        /// It will perform the same as calling Dispose().
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleans up all the resources this object is using.
        /// </summary>
        /// <param name="disposing">True if disposing, false if the resources were already disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Now closing the port and disposing it.
                    this.Disconnect();
                    // Disconnect returns early, without disposing anything, when the adapter
                    // exists but is not connected. This block disposes such an adapter and drops
                    // the reference.
                    if (this.portAdapter != null)
                    {
                        this.portAdapter.Dispose();
                        this.portAdapter = null;
                    }
                }
                this.disposed = true;
            }
        }
        #endregion
    }
}
