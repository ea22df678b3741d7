/*
 * Gives a view the user-setting and special-function commands for one sensor, each passed to the
 * shared SensorManager. Edit sets EditedSensor, reads the current user settings from the device
 * under a progress form and, only if that read succeeds, posts a request to open the settings
 * view. The other commands, and the UserSettings and SpecialFunctions tables, use EditedSensor, so
 * Edit must come first.
 */
using System;
using System.Collections.Generic;
using Ralvavik.Common;

using Ralvavik.Resources;
using Ralvavik.Sensors;
using Ralvavik.Calibration;
using System.ComponentModel;

namespace Ralvavik.Calibration.Main
{
  class UserSettingsModel : IUserSettingsModel
  {
    SensorManager sensorManager;

    #region IUserSettingsModel Members

    public event EventHandler EditUserSettingsRequested;
    public event EventHandler CloseRequested;
    public event EventHandler<ErrorEventArgs> ErrorOccurred;

    public UserSettingsModel(SensorManager sensorManager)
    {
      this.sensorManager = sensorManager;
    }

    public Sensor EditedSensor { get; private set; }

    /// <summary>
    /// Each user setting maps to a list of version-keyed string pairs taken from the sensor
    /// configuration, which is loaded again on every access.
    /// </summary>
    public IDictionary<UserSetting, List<KeyValuePair<Version, KeyValuePair<string, string>>>> UserSettings { get { return SensorLibrary.LoadSensorConfiguration(EditedSensor.StringId).UserSettingList; } }

    /// <summary>
    /// Each special function maps to one version and string pair from the same configuration, also
    /// loaded again on each access.
    /// </summary>
    public IDictionary<SpecialFunction, KeyValuePair<Version, string>> SpecialFunctions { get { return SensorLibrary.LoadSensorConfiguration(EditedSensor.StringId).SpecialFunctionList; } }


    /// <summary>
    /// As in the calibration model, the result is the flag set inside the Run work. The open
    /// request is posted through the AsyncOperation, so its handler runs on the context that was
    /// current when Edit was called.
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
        progressManager.UpdateMessage("Reading user settings");
        success = GetUserSettings();

        if (success)
        {
          progressManager.UpdateMessage(Translate.Main_ViewInitialisationMessage);

          operation.Post(x => { if (EditUserSettingsRequested != null) EditUserSettingsRequested(this, EventArgs.Empty); }, null);
        }
      });

      if (operation != null) { operation.OperationCompleted(); operation = null; }
      return success;
    }

    #region Commands

    public bool GetUserSettings()
    {
      return sensorManager.GetUserSettings(EditedSensor);
    }
    
    /// <summary>
    /// The returned bool tells whether the exchange worked; the cleaner state comes back through
    /// state.
    /// </summary>
    public bool GetAutoClean(out bool state)
    {
      return sensorManager.GetAutoClean(EditedSensor, out state);
    }
    
    public bool SetSpecialFunction(SpecialFunction function)
    {
      return sensorManager.SetSpecialFunction(EditedSensor, function);
    }

    public bool SetUserSetting(UserSetting setting, short value)
    {
      return sensorManager.SetUserSetting(EditedSensor, setting, value);
    }
    
    public bool SetAutoClean(bool state)
    {
      return sensorManager.SetAutoClean(EditedSensor, state);
    }
    
    /// <summary>
    /// The returned bool reports the exchange; waited carries what sensorManager reports about the
    /// wait.
    /// </summary>
    public bool WaitCleaner(out bool waited)
    {
      return sensorManager.WaitCleaner(EditedSensor, out waited);
    }


    #endregion

    #endregion

    public void Close()
    {
      if (CloseRequested != null)
        CloseRequested(this, EventArgs.Empty);
    }

    /// <summary>
    /// Wraps a message as a warning-level error with the given event ID.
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

    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {
        disposed = true;
      }
    }

    #endregion
  }
}
