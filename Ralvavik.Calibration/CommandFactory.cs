using System.Reflection;
using Ralvavik.Calibration.Properties;
using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// Class CommandFactory - gets the correct command, depending on the <see cref="IProtocol"/>.
    /// </summary>
    internal class CommandFactory : ICommandFactory
    {
        /// <summary>
        /// The dot.
        /// </summary>
        private const string Dot = ".";
        /// <summary>
        /// The assembly name.
        /// </summary>
        private string assemblyName;
        /// <summary>
        /// The protocol assembly.
        /// </summary>
        private Assembly protocolAssembly;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandFactory" /> class.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        public CommandFactory(IProtocol protocol)
        {
            // The assembly name doubles as the namespace prefix of every command class, so each
            // full type name is built as "<AssemblyName>.<configured class name>".
            this.assemblyName = protocol.AssemblyName;
            // The protocol assembly is loaded once here and reused by every Create method; a
            // missing or unloadable assembly makes construction fail, so no factory exists for
            // that protocol.
            this.protocolAssembly = Assembly.Load(this.assemblyName);
        }

        /// <summary>
        /// Creates the identification command.
        /// </summary>
        /// <returns></returns>
        public IIdentificationCommand CreateIdentificationCommand()
        {
            // The class name comes from application settings, so a protocol assembly must contain
            // a public type whose full name is exactly the assembly name, a dot and this setting.
            var className = this.assemblyName + Dot + Settings.Default.IdentificationCommand;
            // CreateInstance returns null when no type of that name exists, and the cast then
            // passes null on; a type that exists but does not implement the interface makes the
            // cast throw InvalidCastException.
            return (IIdentificationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get measure duration command.
        /// </summary>
        /// <returns></returns>
        public IGetMeasureDurationCommand CreateGetMeasureDurationCommand()
        {
            // Every Create method follows the same pattern: the setting name matches the method
            // name, and the type must have a public parameterless constructor for CreateInstance
            // to build it.
            var className = this.assemblyName + Dot + Settings.Default.GetMeasureDurationCommand;
            return (IGetMeasureDurationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get sensor information command.
        /// </summary>
        /// <returns></returns>
        public IGetSensorInformationCommand CreateGetSensorInformationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetSensorInformationCommand;
            return (IGetSensorInformationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get extended sensor information command.
        /// </summary>
        /// <returns></returns>
        public IGetExtendedSensorInformationCommand CreateGetExtendedSensorInformationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetExtendedSensorInformationCommand;
            return (IGetExtendedSensorInformationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the broadcast take measure command.
        /// </summary>
        /// <returns></returns>
        public ICommand CreateBroadcastTakeMeasureCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastTakeMeasureCommand;
            return (ICommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get measure values command.
        /// </summary>
        /// <returns></returns>
        public IGetMeasureValuesCommand CreateGetMeasureValuesCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetMeasureValuesCommand;
            return (IGetMeasureValuesCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the is cleaner running command.
        /// </summary>
        /// <returns></returns>
        public IIsCleanerRunningCommand CreateIsCleanerRunningCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.IsCleanerRunningCommand;
            return (IIsCleanerRunningCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the take measures command.
        /// </summary>
        /// <returns></returns>
        public IBasicCommand CreateTakeMeasuresCommand()
        {
            // Several commands share IBasicCommand, so the return type alone does not tell them
            // apart; only the setting chosen here decides which class is built.
            var className = this.assemblyName + Dot + Settings.Default.TakeMeasuresCommand;
            return (IBasicCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set address command.
        /// </summary>
        /// <returns></returns>
        public ISetAddressCommand CreateSetAddressCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetAddressCommand;
            return (ISetAddressCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set special function command.
        /// </summary>
        /// <returns></returns>
        public ISetSpecialFunctionCommand CreateSetSpecialFunctionCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetSpecialFunctionCommand;
            return (ISetSpecialFunctionCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get user settings command.
        /// </summary>
        /// <returns></returns>
        public IGetUserSettingsCommand CreateGetUserSettingsCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetUserSettingsCommand;
            return (IGetUserSettingsCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set user setting command.
        /// </summary>
        /// <returns></returns>
        public ISetUserSettingCommand CreateSetUserSettingCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetUserSettingCommand;
            return (ISetUserSettingCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get calibration information command.
        /// </summary>
        /// <returns></returns>
        public IGetCalibrationInformationCommand CreateGetCalibrationInformationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetCalibrationInformationCommand;
            return (IGetCalibrationInformationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get coefficient value command.
        /// </summary>
        /// <returns></returns>
        public IGetLogValueCommand CreateGetCoefficientValueCommand()
        {
            // The coefficient value command is exposed through IGetLogValueCommand, the same
            // interface as the gross value command, so callers can treat both reads alike.
            var className = this.assemblyName + Dot + Settings.Default.GetCoefficientValueCommand;
            return (IGetLogValueCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get coefficient status command.
        /// </summary>
        /// <returns></returns>
        public IGetCoefficientStatusCommand CreateGetCoefficientStatusCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetCoefficientStatusCommand;
            return (IGetCoefficientStatusCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get reference value command.
        /// </summary>
        /// <returns></returns>
        public IGetReferenceValueCommand CreateGetReferenceValueCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetReferenceValueCommand;
            return (IGetReferenceValueCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get site name command.
        /// </summary>
        /// <returns></returns>
        public IGetSiteNameCommand CreateGetSiteNameCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetSiteNameCommand;
            return (IGetSiteNameCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get configuration command.
        /// </summary>
        /// <returns></returns>
        public IGetConfigurationCommand CreateGetConfigurationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetConfigurationCommand;
            return (IGetConfigurationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the load calibration command.
        /// </summary>
        /// <returns></returns>
        public ILoadCalibrationCommand CreateLoadCalibrationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.LoadCalibrationCommand;
            return (ILoadCalibrationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the apply compensations command.
        /// </summary>
        /// <returns></returns>
        public IApplyCompensationsCommand CreateApplyCompensationsCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.ApplyCompensationsCommand;
            return (IApplyCompensationsCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the read compensations states.
        /// </summary>
        /// <returns></returns>
        public IReadCompensationsStates CreateReadCompensationsStates()
        {
            // This setting is named ReadCompensationStatesCommand, not after the method, so a
            // rename must change both names to keep them lined up.
            var className = this.assemblyName + Dot + Settings.Default.ReadCompensationStatesCommand;
            return (IReadCompensationsStates)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the broadcast compensation command.
        /// </summary>
        /// <returns></returns>
        public IBroadcastCompensationCommand CreateBroadcastCompensationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastCompensationCommand;
            return (IBroadcastCompensationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set dry weight status command.
        /// </summary>
        /// <returns></returns>
        public ISetDryWeightStatusCommand CreateSetDryWeightStatusCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetDryWeightStatusCommand;
            return (ISetDryWeightStatusCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set range command.
        /// </summary>
        /// <returns></returns>
        public ISetRangeCommand CreateSetRangeCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetRangeCommand;
            return (ISetRangeCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set auto clean command.
        /// </summary>
        /// <returns></returns>
        public ISetAutoCleanCommand CreateSetAutoCleanCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetAutoCleanCommand;
            return (ISetAutoCleanCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set site name command.
        /// </summary>
        /// <returns></returns>
        public ISetSiteNameCommand CreateSetSiteNameCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetSiteNameCommand;
            return (ISetSiteNameCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set moving average command.
        /// </summary>
        /// <returns></returns>
        public ISetMovingAverage CreateSetMovingAverageCommand()
        {
            // These settings carry no "Command" suffix, unlike the others; the configured name has
            // to match exactly.
            var className = this.assemblyName + Dot + Settings.Default.SetMovingAverage;
            return (ISetMovingAverage)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get moving average command.
        /// </summary>
        /// <returns></returns>
        public IGetMovingAverage CreateGetMovingAverageCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetMovingAverage;
            return (IGetMovingAverage)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set default factory coefficients command.
        /// </summary>
        /// <returns></returns>
        public ISetDefaultFactoryCoefficientsCommand CreateSetDefaultFactoryCoefficientsCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetDefaultFactoryCoefficientsCommand;
            return (ISetDefaultFactoryCoefficientsCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set temporary site index command.
        /// </summary>
        /// <returns></returns>
        public ISetTemporarySiteIndexCommand CreateSetTemporarySiteIndexCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetTemporarySiteIndexCommand;
            return (ISetTemporarySiteIndexCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the reset temporary coefficient command.
        /// </summary>
        /// <returns></returns>
        public IBasicCommand CreateResetTemporaryCoefficientCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.ResetTemporaryCoefficientCommand;
            return (IBasicCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the validate calibration command.
        /// </summary>
        /// <returns></returns>
        public IValidateCalibrationCommand CreateValidateCalibrationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.ValidateCalibrationCommand;
            return (IValidateCalibrationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get temporary coefficients command.
        /// </summary>
        /// <returns></returns>
        public IGetTemporaryCoefficientsCommand CreateGetTemporaryCoefficientsCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetTemporaryCoefficientsCommand;
            return (IGetTemporaryCoefficientsCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set reference command.
        /// </summary>
        /// <returns></returns>
        public ISetReferenceCommand CreateSetReferenceCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetReferenceCommand;
            return (ISetReferenceCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set temporary coefficient command.
        /// </summary>
        /// <returns></returns>
        public ISetTemporaryCoefficientCommand CreateSetTemporaryCoefficientCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetTemporaryCoefficientCommand;
            return (ISetTemporaryCoefficientCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get compensation command.
        /// </summary>
        /// <returns></returns>
        public IGetCompensationCommand CreateGetCompensationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetCompensationCommand;
            return (IGetCompensationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set compensation command.
        /// </summary>
        /// <returns></returns>
        public ISetCompensationCommand CreateSetCompensationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.SetCompensationCommand;
            return (ISetCompensationCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get current calibration value command.
        /// </summary>
        /// <returns></returns>
        public IGetCurrentCalibrationValueCommand CreateGetCurrentCalibrationValueCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetCurrentCalibrationValueCommand;
            return (IGetCurrentCalibrationValueCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get current calibration status command.
        /// </summary>
        /// <returns></returns>
        public IGetCurrentCalibrationStatusCommand CreateGetCurrentCalibrationStatusCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetCurrentCalibrationStatusCommand;
            return (IGetCurrentCalibrationStatusCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get factory coefficient value command.
        /// </summary>
        /// <returns></returns>
        public IGetFactoryCoefficientValueCommand CreateGetFactoryCoefficientValueCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetFactoryCoefficientValueCommand;
            return (IGetFactoryCoefficientValueCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Broadcast commands are separate classes from their addressed counterparts, so a protocol
        /// assembly must provide both kinds for broadcast operations to work.
        /// </summary>
        public IBroadcastChangeAddressCommand CreateBroadcastChangeAddressCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastChangeAddressCommand;
            return (IBroadcastChangeAddressCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the take measure command.
        /// </summary>
        /// <returns></returns>
        public ITakeMeasureCommand CreateTakeMeasureCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.TakeMeasureCommand;
            return (ITakeMeasureCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the set SDI12 address command.
        /// </summary>
        /// <returns>The command that should be sent.</returns>
        public ISetAddressCommand CreateSetSdi12AddressCommand()
        {
            // The SDI12 address setter shares ISetAddressCommand with the plain address setter;
            // only the setting decides which protocol class is built.
            var className = this.assemblyName + Dot + Settings.Default.SetSdi12AddressCommand;
            return (ISetAddressCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// Creates the get SDI12 address command
        /// </summary>
        /// <returns>The command that should be sent.</returns>
        public IGetSdi12AddressCommand CreateGetSdi12AddressCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetSdi12AddressCommand;
            return (IGetSdi12AddressCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBasicCommand CreateResetTemporaryCalibrationCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.ResetTemporaryCalibrationCommand;
            return (IBasicCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// The bootload commands follow the settings naming exactly; the order in which they are
        /// sent over a firmware update is decided by the caller, not here.
        /// </summary>
        public IBasicCommand CreateInitialiseBootloadCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.InitialiseBootloadCommand;
            return (IBasicCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBasicCommand CreateFinaliseBootloadCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.FinaliseBootloadCommand;
            return (IBasicCommand)this.protocolAssembly.CreateInstance(className);
        }

        public ICheckBootloadHeaderCommand CreateCheckBootloadHeaderCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.CheckBootloadHeaderCommand;
            return (ICheckBootloadHeaderCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IWriteBootLineCommand CreateWriteBootLineCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.WriteBootLineCommand;
            return (IWriteBootLineCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IWriteApplicationLineCommand CreateWriteApplicationLineCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.WriteApplicationLineCommand;
            return (IWriteApplicationLineCommand)this.protocolAssembly.CreateInstance(className);
        }

        /// <summary>
        /// The gross value command also returns IGetLogValueCommand, so the coefficient value and
        /// gross value setting names must point to classes that both implement it.
        /// </summary>
        public IGetLogValueCommand CreateGetGrossValueCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetGrossValueCommand;
            return (IGetLogValueCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBroadcastLineCommand CreateBroadcastWriteBootLineCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastWriteBootLineCommand;
            return (IBroadcastLineCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBroadcastLineCommand CreateBroadcastWriteApplicationLineCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastWriteApplicationLineCommand;
            return (IBroadcastLineCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBroadcastCommand CreateBroadcastInitialiseBootloadCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastInitialiseBootloadCommand;
            return (IBroadcastCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBroadcastCommand CreateBroadcastFinaliseBootloadCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastFinaliseBootloadCommand;
            return (IBroadcastCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IBroadcastCheckBootloadHeaderCommand CreateBroadcastCheckBootloadHeaderCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.BroadcastCheckBootloadHeaderCommand;
            return (IBroadcastCheckBootloadHeaderCommand)this.protocolAssembly.CreateInstance(className);
        }

        public IGetExtendedParametersValuesCommand CreateGetExtendedParametersValuesCommand()
        {
            var className = this.assemblyName + Dot + Settings.Default.GetExtendedParametersValuesCommand;
            return (IGetExtendedParametersValuesCommand)this.protocolAssembly.CreateInstance(className);
        }
    }
}
