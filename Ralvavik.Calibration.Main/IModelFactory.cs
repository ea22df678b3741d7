/*
 * Declares one creation method per model interface. Every method except the application and
 * module-selection ones takes the SensorManager the new model will work on, so a caller can hand
 * one manager to each model it builds.
 */
namespace Ralvavik.Calibration.Main
{
    interface IModelFactory
    {
        IApplicationModel CreateApplicationModel();

        IMainModel CreateMainModel(SensorManager sensorManager);

        IConnectionModel CreateConnectionModel(SensorManager sensorManager);

        ISensorModel CreateSensorModel(SensorManager sensorManager);

        IUserSettingsModel CreateUserSettingsModel(SensorManager sensorManager);

        IParameterModel CreateParameterModel(SensorManager sensorManager);

        ILogModel CreateLogModel(SensorManager sensorManager);

        IConflictModel CreateConflictModel(SensorManager sensorManager);

        IParameterSelectionModel CreateParameterSelectionModel(SensorManager sensorManager);

        IRealTimeModel CreateRealTimeModel(SensorManager sensorManager);

        IStepModel CreateStepModel(SensorManager sensorManager);

        ISummaryModel CreateSummaryModel(SensorManager sensorManager);

        /// <summary>
        /// The argument holds IModuleManager instances, not strings, so callers pass the loaded
        /// modules themselves.
        /// </summary>
        IModuleSelectionModel CreateModuleSelectionModel(System.Collections.Generic.IEnumerable<IModuleManager> moduleManagerNames);
    }
}
