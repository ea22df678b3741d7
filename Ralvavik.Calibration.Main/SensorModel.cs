/*
 * Keeps the working state for one sensor under calibration and relays its commands to the shared
 * SensorManager. Edit must run first: it sets EditedSensor, prepares the sensor, builds the local
 * compensation tables and then asks the view to open. Later commands read or change those tables,
 * and the device is reached only through sensorManager. The view is told about editing, settings,
 * detail, close and error requests through the events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Common;

using Ralvavik.Resources;
using Ralvavik.Sensors;
using Ralvavik.Calibration;
using System.ComponentModel;

namespace Ralvavik.Calibration.Main
{
  class SensorModel : ISensorModel
  {
    SensorManager sensorManager;
    /// <summary>
    /// Compensation values held on the host side; SetCompensation changes them here and
    /// TakeMeasures sends them to the device.
    /// </summary>
    IDictionary<Compensation, float> compensationValues;
    /// <summary>
    /// For each parameter, whether each of its compensations is applied, filled by Edit and then
    /// read back from the sensor.
    /// </summary>
    IDictionary<Parameter, IDictionary<Compensation, bool>> compensationStates;
    /// <summary>
    /// The compensation set last accepted by the sensor; it changes only when ApplyCompensation
    /// succeeds.
    /// </summary>
    Compensation lastAppliedCompensations;

    #region ISensorModel Members

    public event EventHandler EditSensorRequested;
    public event EventHandler<SensorEventArgs> UserSettingsRequested;
    public event EventHandler<ParameterEventArgs> DetailParameterRequested;
    public event EventHandler CloseRequested;
    public event EventHandler<ErrorEventArgs> ErrorOccurred;
    public SensorModel(SensorManager sensorManager)
    {
      this.sensorManager = sensorManager;
    }

    public Sensor EditedSensor { get; private set; }

    /// <summary>
    /// The configuration is loaded again on each access, so EditedSensor must already be set by
    /// Edit.
    /// </summary>
    public IDictionary<Parameter, ParameterConfiguration> Parameters { get { return SensorLibrary.LoadSensorConfiguration(EditedSensor.StringId).ParameterConfigurationList; } }

    /// <summary>
    /// Merges the compensations of all parameters into one table, keeping the first configuration
    /// found for a key used by several parameters. For example, parameter A with {T, S} and
    /// parameter B with {T, P} give {T from A, S, P}.
    /// </summary>
    public IDictionary<Compensation, CompensationConfiguration> Compensations
    {
      get
      {
        IDictionary<Compensation, CompensationConfiguration> compensations = new Dictionary<Compensation, CompensationConfiguration>();

        foreach (var compensationList in Parameters.Values.Select(x => x.CompensationConfigurationList))
          foreach (KeyValuePair<Compensation, CompensationConfiguration> c in compensationList)
            if (!compensations.ContainsKey(c.Key))
              compensations.Add(c);

        return compensations;
      }
    }

    public string GetMeasureStatusInformation(Parameter parameter, MeasureStatus measureStatus)
    {
      return Tools.GetMeasureStatusInformation(EditedSensor, parameter, measureStatus);
    }
    
    /// <summary>
    /// Returns the success flag set inside the work passed to Run, and any step that fails stops
    /// the steps after it. The view request is posted through the AsyncOperation, so the handler
    /// runs on the synchronization context that was current when Edit began.
    /// </summary>
    public bool Edit(Sensor sensor)
    {
      bool success = false;

      EditedSensor = sensor;

      IProgressable progressForm = FactoryProvider.ViewFactory.CreateInitialisationProgressForm();

      progressForm.SetTitle(Translate.Main_LoadingSensorDetailMessage);

      ProgressManager progressManager = new ProgressManager(progressForm);
      progressManager.ErrorOccurred += (x, y) => { OnError(y); };
      AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
      progressManager.Run(() =>
      {
        progressManager.UpdateMessage(Translate.Main_InitialisationMessage);

        // The tables are rebuilt on each Edit, so nothing left from an earlier sensor carries
        // over.
        compensationValues = new Dictionary<Compensation, float>();

        compensationStates = new Dictionary<Parameter, IDictionary<Compensation, bool>>();

        lastAppliedCompensations = Compensation.None;

        progressManager.UpdateMessage(Translate.Main_SetMovingAverageMessage);
        // Sets the moving average to 1 and resets the calibration before anything is read, so the
        // values read next come from a sensor in a known state.
        success = sensorManager.SetMovingAverage(sensor, 1);

        if (success)
          success = sensorManager.ResetCalibration(sensor);

        if (success)
        {
          IDictionary<Parameter, ParameterConfiguration> parameterTypes = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList;

          foreach (KeyValuePair<Parameter, ParameterConfiguration> parameter in parameterTypes)
          {
            // Every compensation starts as not applied, and its value starts at the configured
            // default, until ReadCompensationsStates and ReadCompensationsValues load the sensor's
            // own values.
            IDictionary<Compensation, bool> parameterCompensationStates = new Dictionary<Compensation, bool>();

            foreach (KeyValuePair<Compensation, CompensationConfiguration> c in parameter.Value.CompensationConfigurationList)
              parameterCompensationStates.Add(c.Key, false);

            compensationStates.Add(parameter.Key, parameterCompensationStates);
          }

          foreach (KeyValuePair<Compensation, CompensationConfiguration> c in Compensations)
            compensationValues.Add(c.Key, c.Value.DefaultValue);

          ReadCompensationsStates();
          ReadCompensationsValues();

          progressManager.UpdateMessage(Translate.Main_RangeInitialisationMessage);
          // Only calibratable parameters with more than one range get a starting range: HIGH for
          // the two listed sensor identifiers and LOW for all others. The loop stops at the first
          // sensor refusal.
          foreach (KeyValuePair<Parameter, ParameterConfiguration> parameter in parameterTypes.Where(x => x.Value.IsCalibratable && x.Value.RangeConfigurationList.Count > 1))
          {
            if (sensor.StringId.Equals("CTZ/Salinity/Temp RALVAVIK") || sensor.StringId.Equals("pH / Redox / Temperature RALVAVIK"))
              success = ChangeRange(parameter.Key, Range.HIGH);
            else
              success = ChangeRange(parameter.Key, Range.LOW);

            if (!success)
              break;
          }

          if (success)
          {
            progressManager.UpdateMessage(Translate.Main_ViewInitialisationMessage);

            operation.Post(x => { if (EditSensorRequested != null) EditSensorRequested(this, EventArgs.Empty); }, null);
          }
        }
        
      });
      if (operation != null) { operation.OperationCompleted(); operation = null; }
      return success;
    }

    /// <summary>
    /// Applying Compensation.None takes all compensations off, and lastAppliedCompensations follows
    /// only if the sensor accepts it.
    /// </summary>
    bool DisapplyCompensations()
    {
      return ApplyCompensation(Compensation.None);
    }

    #region Commands

    public bool ApplyCompensation(Compensation compensations)
    {
      bool result = true;
      result = sensorManager.ApplyCompensation(EditedSensor, compensations);
      if (result)
        lastAppliedCompensations = compensations;
      return result;
    }

    public bool ReadCompensationsStates()
    {
      bool result = true;
      // The tables are passed by ref, so sensorManager may fill them in place or replace them.
      result = sensorManager.ReadCompensationsStates(EditedSensor, ref compensationStates);
      return result;
    }

    public bool ReadCompensationsValues()
    {
      return sensorManager.ReadCompensationsValues(EditedSensor, ref compensationValues);
    }

    public bool TakeMeasures()
    {
      // Measures with the last compensation set the sensor accepted and the current local values,
      // including any changed by SetCompensation that were never sent on their own.
      return sensorManager.TakeMeasures(EditedSensor, lastAppliedCompensations, compensationValues);
    }

    public bool GetMeasures()
    {
      return sensorManager.GetMeasures(EditedSensor);
    }

    public bool GetExtendedParameters()
    {
      return sensorManager.GetExtendedParameters(EditedSensor);
    }

    #endregion

    public bool SetCompensation(Compensation compensation, float value)
    {
      // Only the local table changes, and the indexer adds the key if it is missing; the sensor
      // sees the value at the next TakeMeasures.
      compensationValues[compensation] = value;
      return true;
    }

    public bool ChangeAddress(byte address)
    {
      return sensorManager.ChangeAddress(EditedSensor, address);
    }

    public bool SetSdi12Address(byte address)
    {
      return sensorManager.SetSdi12Address(EditedSensor, address);
    }

    public bool ChangeRange(Parameter parameter, Range range)
    {
      return sensorManager.ChangeRange(EditedSensor, parameter, range);
    }

    public float GetCompensation(Compensation compensation)
    {
      // Reads the local table only; the sensor is not asked.
      return compensationValues[compensation];
    }

    /// <summary>
    /// Returns true once any parameter has this compensation applied. TryGetValue gives false for a
    /// parameter that lacks it, and an empty table gives false.
    /// </summary>
    public bool IsApplyedToAtLeastOneParam(Compensation compensation)
    {
      bool isApplyed = false;
      foreach (KeyValuePair<Parameter, IDictionary<Compensation, bool>> parameterCompensations in compensationStates)
      {
        parameterCompensations.Value.TryGetValue(compensation, out isApplyed);

        if (isApplyed)
          break;
      }

      return isApplyed;
    }

    public void DetailParameter(Parameter parameter)
    {
      if (DetailParameterRequested != null)
        DetailParameterRequested(this, new ParameterEventArgs(parameter));
    }

    #endregion

    #region BootLoad

    #region Boot Functions

    public bool BootLoad(string filePath)
    {
      return sensorManager.BootLoad(EditedSensor, filePath);
    }

    public string ExtractFirmwareVersionFromFile(string filePath)
    {
      // On failure the error goes to ErrorOccurred as a warning with the firmware event ID, and an
      // empty string is returned instead of an exception.
      string result = string.Empty;

      try
      {
        result = A43Reader.ExtractFirmwareVersion(filePath);
      }
      catch (Exception ex)
      {
        OnError(ex.Message, (int)eventID.Error_Firmware_Vers_Extraction);
      }

      return result;
    }

    public string ExtractHardwareVersionFromFile(string filePath)
    {
      string result = string.Empty;

      try
      {
        result = A43Reader.ExtractHardwareVersion(filePath);
      }
      catch (Exception ex)
      {
        OnError(ex.Message, (int)eventID.Error_Hardware_Vers_Extraction);
      }

      return result;
    }

    public string ExtractDescriptionFromFile(string filePath)
    {
      string result = string.Empty;

      try
      {
        result = A43Reader.ExtractDescription(filePath);
      }
      catch (Exception ex)
      {
        OnError(ex.Message, (int)eventID.Error_Description_Extraction);
      }

      return result;
    }
    #endregion

    #endregion

    public void Close()
    {
      if (CloseRequested != null)
        CloseRequested(this, EventArgs.Empty);
    }

    /// <summary>
    /// Errors reported by code wrap the message with Warning severity; errors from ProgressManager
    /// arrive already built and go straight to the second overload.
    /// </summary>
    void OnError(string message, int EventID)
    {
      OnError(new ErrorEventArgs(message, Severity.Warning, EventID));
    }

    void OnError(ErrorEventArgs error)
    {
      if (ErrorOccurred != null)
        ErrorOccurred(this, error);
    }

    #region IDisposable Members

    public void Dispose()
    {
      this.Dispose(true);

      GC.SuppressFinalize(this);
    }

    #endregion

    #region IDisposable Members

    bool disposed = false;

    /// <summary>
    /// Only sets the flag, so repeated calls do nothing more.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        disposed = true;
      }
    }

    #region Refresh

    /// <summary>
    /// Raises EditSensorRequested at once on the calling thread, unlike Edit, which posts it.
    /// </summary>
    public void Refresh()
    {
      if (EditSensorRequested != null)
        EditSensorRequested(this, EventArgs.Empty);
    }

    #endregion

    #endregion

    #region UserSettings

    public void UserSettings()
    {
      // Passes the edited sensor along, so the settings view works on the same device.
      if (UserSettingsRequested != null)
        UserSettingsRequested(this, new SensorEventArgs(EditedSensor));
    }

    #endregion
  }
}
