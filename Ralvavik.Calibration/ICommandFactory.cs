using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// Creates the commands of a protocol.
    /// </summary>
    public interface ICommandFactory
    {
        /// <summary>
        /// Creates the identification command.
        /// </summary>
        IIdentificationCommand CreateIdentificationCommand();

        /// <summary>
        /// Creates the get measure duration command.
        /// </summary>
        IGetMeasureDurationCommand CreateGetMeasureDurationCommand();

        /// <summary>
        /// Creates the get sensor information command.
        /// </summary>
        IGetSensorInformationCommand CreateGetSensorInformationCommand();

        /// <summary>
        /// Creates the get extended sensor information command.
        /// </summary>
        IGetExtendedSensorInformationCommand CreateGetExtendedSensorInformationCommand();

        /// <summary>
        /// Creates the broadcast take measure command.
        /// </summary>
        ICommand CreateBroadcastTakeMeasureCommand();

        /// <summary>
        /// Creates the get measure values command.
        /// </summary>
        IGetMeasureValuesCommand CreateGetMeasureValuesCommand();

        /// <summary>
        /// Creates the is cleaner running command.
        /// </summary>
        IIsCleanerRunningCommand CreateIsCleanerRunningCommand();

        /// <summary>
        /// Creates the take measures command.
        /// </summary>
        IBasicCommand CreateTakeMeasuresCommand();

        /// <summary>
        /// Creates the set address command.
        /// </summary>
        ISetAddressCommand CreateSetAddressCommand();

        /// <summary>
        /// Creates the set special function command.
        /// </summary>
        ISetSpecialFunctionCommand CreateSetSpecialFunctionCommand();

        /// <summary>
        /// Creates the get user settings command.
        /// </summary>
        IGetUserSettingsCommand CreateGetUserSettingsCommand();

        /// <summary>
        /// Creates the set user setting command.
        /// </summary>
        ISetUserSettingCommand CreateSetUserSettingCommand();

        /// <summary>
        /// Creates the get calibration information command.
        /// </summary>
        IGetCalibrationInformationCommand CreateGetCalibrationInformationCommand();

        /// <summary>
        /// Creates the get coefficient value command.
        /// </summary>
        IGetLogValueCommand CreateGetCoefficientValueCommand();

        /// <summary>
        /// Creates the get coefficient status command.
        /// </summary>
        IGetCoefficientStatusCommand CreateGetCoefficientStatusCommand();

        /// <summary>
        /// Creates the get reference value command.
        /// </summary>
        IGetReferenceValueCommand CreateGetReferenceValueCommand();

        /// <summary>
        /// Creates the get site name command.
        /// </summary>
        IGetSiteNameCommand CreateGetSiteNameCommand();

        /// <summary>
        /// Creates the get configuration command.
        /// </summary>
        IGetConfigurationCommand CreateGetConfigurationCommand();

        /// <summary>
        /// Creates the load calibration command.
        /// </summary>
        ILoadCalibrationCommand CreateLoadCalibrationCommand();

        /// <summary>
        /// Creates the apply compensations command.
        /// </summary>
        IApplyCompensationsCommand CreateApplyCompensationsCommand();

        /// <summary>
        /// Creates the read compensations states command.
        /// </summary>
        IReadCompensationsStates CreateReadCompensationsStates();

        /// <summary>
        /// Creates the broadcast compensation command.
        /// </summary>
        IBroadcastCompensationCommand CreateBroadcastCompensationCommand();

        /// <summary>
        /// Creates the set dry weight status command.
        /// </summary>
        ISetDryWeightStatusCommand CreateSetDryWeightStatusCommand();

        /// <summary>
        /// Creates the set range command.
        /// </summary>
        ISetRangeCommand CreateSetRangeCommand();

        /// <summary>
        /// Creates the set auto clean command.
        /// </summary>
        ISetAutoCleanCommand CreateSetAutoCleanCommand();

        /// <summary>
        /// Creates the set site name command.
        /// </summary>
        ISetSiteNameCommand CreateSetSiteNameCommand();

        /// <summary>
        /// Creates the set moving average command.
        /// </summary>
        ISetMovingAverage CreateSetMovingAverageCommand();

        /// <summary>
        /// Creates the get moving average command.
        /// </summary>
        IGetMovingAverage CreateGetMovingAverageCommand();

        /// <summary>
        /// Creates the set default factory coefficients command.
        /// </summary>
        ISetDefaultFactoryCoefficientsCommand CreateSetDefaultFactoryCoefficientsCommand();

        /// <summary>
        /// Creates the set temporary site index command.
        /// </summary>
        ISetTemporarySiteIndexCommand CreateSetTemporarySiteIndexCommand();

        /// <summary>
        /// Creates the reset temporary coefficient command.
        /// </summary>
        IBasicCommand CreateResetTemporaryCoefficientCommand();

        /// <summary>
        /// Creates the validate calibration command.
        /// </summary>
        IValidateCalibrationCommand CreateValidateCalibrationCommand();

        /// <summary>
        /// Creates the get temporary coefficients command.
        /// </summary>
        IGetTemporaryCoefficientsCommand CreateGetTemporaryCoefficientsCommand();

        /// <summary>
        /// Creates the set reference command.
        /// </summary>
        ISetReferenceCommand CreateSetReferenceCommand();

        /// <summary>
        /// Creates the set temporary coefficient command.
        /// </summary>
        ISetTemporaryCoefficientCommand CreateSetTemporaryCoefficientCommand();

        /// <summary>
        /// Creates the get compensation command.
        /// </summary>
        IGetCompensationCommand CreateGetCompensationCommand();

        /// <summary>
        /// Creates the set compensation command.
        /// </summary>
        ISetCompensationCommand CreateSetCompensationCommand();

        /// <summary>
        /// Creates the get current calibration value command.
        /// </summary>
        IGetCurrentCalibrationValueCommand CreateGetCurrentCalibrationValueCommand();

        /// <summary>
        /// Creates the get current calibration status command.
        /// </summary>
        IGetCurrentCalibrationStatusCommand CreateGetCurrentCalibrationStatusCommand();

        /// <summary>
        /// Creates the get factory coefficient value command.
        /// </summary>
        IGetFactoryCoefficientValueCommand CreateGetFactoryCoefficientValueCommand();

        /// <summary>
        /// Creates the broadcast change address command.
        /// </summary>
        IBroadcastChangeAddressCommand CreateBroadcastChangeAddressCommand();

        /// <summary>
        /// Creates the take measure command.
        /// </summary>
        ITakeMeasureCommand CreateTakeMeasureCommand();

        /// <summary>
        /// Creates the set sdi12 address command.
        /// </summary>
        ISetAddressCommand CreateSetSdi12AddressCommand();

        /// <summary>
        /// Creates the get sdi12 address command.
        /// </summary>
        IGetSdi12AddressCommand CreateGetSdi12AddressCommand();

        /// <summary>
        /// Creates the reset temporary calibration command.
        /// </summary>
        IBasicCommand CreateResetTemporaryCalibrationCommand();

        /// <summary>
        /// Creates the initialise bootload command.
        /// </summary>
        IBasicCommand CreateInitialiseBootloadCommand();

        /// <summary>
        /// Creates the finalise bootload command.
        /// </summary>
        IBasicCommand CreateFinaliseBootloadCommand();

        /// <summary>
        /// Creates the check bootload header command.
        /// </summary>
        ICheckBootloadHeaderCommand CreateCheckBootloadHeaderCommand();

        /// <summary>
        /// Creates the write boot line command.
        /// </summary>
        IWriteBootLineCommand CreateWriteBootLineCommand();

        /// <summary>
        /// Creates the write application line command.
        /// </summary>
        IWriteApplicationLineCommand CreateWriteApplicationLineCommand();

        /// <summary>
        /// Creates the get gross value command.
        /// </summary>
        IGetLogValueCommand CreateGetGrossValueCommand();

        /// <summary>
        /// Creates the broadcast write boot line command.
        /// </summary>
        IBroadcastLineCommand CreateBroadcastWriteBootLineCommand();

        /// <summary>
        /// Creates the broadcast write application line command.
        /// </summary>
        IBroadcastLineCommand CreateBroadcastWriteApplicationLineCommand();

        /// <summary>
        /// Creates the broadcast initialise bootload command.
        /// </summary>
        IBroadcastCommand CreateBroadcastInitialiseBootloadCommand();

        /// <summary>
        /// Creates the broadcast finalise bootload command.
        /// </summary>
        IBroadcastCommand CreateBroadcastFinaliseBootloadCommand();

        /// <summary>
        /// Creates the broadcast check bootload header command.
        /// </summary>
        IBroadcastCheckBootloadHeaderCommand CreateBroadcastCheckBootloadHeaderCommand();

        /// <summary>
        /// Creates the get extended parameters values command.
        /// </summary>
        IGetExtendedParametersValuesCommand CreateGetExtendedParametersValuesCommand();
    }
}
