/*
 * Creates every view and progress form that the calibration module uses. Callers code against the
 * interfaces only, so a different factory can supply other implementations. Three separate methods
 * return IProgressable, giving a default, a cancelable and an initialisation form behind the same
 * interface.
 */
using Ralvavik.Common;
using Ralvavik.Calibration;

namespace Ralvavik.Calibration.Main
{
    internal interface IViewFactory
    {
        IApplicationView CreateApplicationView();
        IMainView CreateMainView();
        IConnectionView CreateConnectionView();
        IProgressable CreateDefaultProgressForm();
        IProgressable CreateCancelableProgressForm();
        IProgressable CreateInitialisationProgressForm();
        ISensorView CreateSensorView();
        IUserSettingsView CreateUserSettingsView();
        IParameterView CreateParameterView();
        ILogView CreateLogView();
        IConflictView CreateConflictView();
        IParameterSelectionView CreateParameterSelectionView();
        IRealTimeView CreateRealTimeView();
        IStepView CreateStepView();
        ISummaryView CreateSummaryView();
        ICommandLog CreateCommandView();
        IModuleSelectionView CreateModuleSelectionView();
    }
}
