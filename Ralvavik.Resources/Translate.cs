namespace Ralvavik.Resources
{
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Xml;

    /// <summary>
    /// The class for the localisation of the application
    /// </summary>
    public static class Translate
    {
        /// <summary>
        /// The current culture information
        /// </summary>
        public static readonly System.Globalization.CultureInfo CultureInfo = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// Gets the string associated to the string id.
        /// </summary>
        /// <param name="stringId">The string identifier.</param>
        /// <returns>string corresponding to the string identifier.</returns>
        public static string GetString(string stringId)
        {
            // The method returns this value unchanged when no element carries the key, so a
            // missing translation shows up as an empty string, not an exception.
            string translatedString = string.Empty;

            // Open the XML Document
            using (XmlTextReader sReader = new XmlTextReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Ralvavik.Resources.Properties.Settings.Default.LanguageDirectory + Path.DirectorySeparatorChar + CultureInfo.Name + Path.DirectorySeparatorChar + Ralvavik.Resources.Properties.Settings.Default.ResourcesFileName))
            {
                // Clearing the resolver means no external DTD or entity is fetched while the
                // language file is read, so the file must stand alone without outside references.
                sReader.XmlResolver = null;

                // search string in XML Document
                while (sReader.Read())
                {
                    // Any element at any depth matches if its Id attribute, named by the setting,
                    // equals the key exactly, case included. GetAttribute gives null when the
                    // attribute is absent, so a null stringId matches the first element that has
                    // no Id attribute.
                    if ((sReader.NodeType == XmlNodeType.Element) && (sReader.GetAttribute(Ralvavik.Resources.Properties.Settings.Default.Id) == stringId))
                    {
                        // This reads the element's text and moves past it. An element written as
                        // empty gives "", and an element that holds child elements makes the
                        // reader throw instead of returning text.
                        translatedString = sReader.ReadElementContentAsString();
                        // The scan stops at the first match, so if a key appears twice in a file,
                        // the earlier one in document order wins.
                        break;
                    }
                }

                // close the XML Document
                sReader.Close();
            }

            // The file is opened, scanned and closed on every call, so the cost grows with the
            // file's size and nothing is cached between calls. A missing file or folder for the
            // culture surfaces as an exception from the reader, not an empty string.
            return translatedString;
        }

        /// <summary>
        /// Gets the Calibration_AddressOutOfRange string in current culture.
        /// </summary>
        public static string Calibration_AddressOutOfRange
        {
            // Each accessor below calls GetString afresh, so read the property once into a local
            // when it is used many times in a loop or while filling a grid.
            get { return GetString("Calibration_AddressOutOfRange"); }
        }
                
        /// <summary>
        /// Gets the Calibration_CanNotChangeAddress string in current culture.
        /// </summary>
        public static string Calibration_CanNotChangeAddress
        {
            // The key must match an Id attribute in the language file exactly, case included; if
            // it doesn't, the caller gets an empty message.
            get { return GetString("Calibration_CanNotChangeAddress"); }
        }

        /// <summary>
        /// Gets the Calibration_CanNotLoadTemporaryCalibration string in current culture.
        /// </summary>
        public static string Calibration_CanNotLoadTemporaryCalibration
        {
            // The lookup uses the culture captured when the class was first touched, so changing
            // the thread culture later does not change this text.
            get { return GetString("Calibration_CanNotLoadTemporaryCalibration"); }
        }

        /// <summary>
        /// Gets the Calibration_CanNotUseTemporaryCoefficients string in current culture.
        /// </summary>
        public static string Calibration_CanNotUseTemporaryCoefficients
        {
            // If the key is absent from the file, the result is empty, not null, so callers can
            // concatenate it without a null check.
            get { return GetString("Calibration_CanNotUseTemporaryCoefficients"); }
        }

        /// <summary>
        /// Gets the Calibration_CompensationNotAllowed string in current culture.
        /// </summary>
        public static string Calibration_CompensationNotAllowed
        {
            // The key string and the property name match here; keep them paired when renaming.
            get { return GetString("Calibration_CompensationNotAllowed"); }
        }

        /// <summary>
        /// Gets the Calibration_IndexOutOfRange string in current culture.
        /// </summary>
        public static string Calibration_IndexOutOfRange
        {
            // A rename of this key must be made in every culture's language file, or those
            // cultures get an empty text.
            get { return GetString("Calibration_IndexOutOfRange"); }
        }
        
        /// <summary>
        /// Gets the Calibration_PortDisconnected string in current culture.
        /// </summary>
        public static string Calibration_PortDisconnected
        {
            // The file is reopened and scanned on each get.
            get { return GetString("Calibration_PortDisconnected"); }
        }

        /// <summary>
        /// Gets the  Calibration_DefaultRangeDescription  string in current culture.
        /// </summary>
        public static string Calibration_DefaultRangeDescription
        {
            // If this key is listed twice in a file, the first one wins.
            get { return GetString("Calibration_DefaultRangeDescription"); }
        }

        /// <summary>
        /// Gets the Calibration_DryWeightStatusPostponed string in current culture.
        /// </summary>
        public static string Calibration_DryWeightStatusPostponed
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Calibration_DryWeightStatusPostponed"); }
        }

        /// <summary>
        /// Gets the Calibration_DryWeightStatusSet string in current culture.
        /// </summary>
        public static string Calibration_DryWeightStatusSet
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Calibration_DryWeightStatusSet"); }
        }
        
        /// <summary>
        /// Gets the Calibration_DryWeightStatusDefault string in current culture.
        /// </summary>
        public static string Calibration_DryWeightStatusDefault
        {
            // The file is reread for each call.
            get { return GetString("Calibration_DryWeightStatusDefault"); }
        }

        /// <summary>
        /// Gets the Calibration_SerialPortName string in current culture.
        /// </summary>
        public static string Calibration_SerialPortName
        {
            // The text comes from the culture folder fixed when the class was first used.
            get { return GetString("Calibration_SerialPortName"); }
        }

        /// <summary>
        /// Gets the Calibration_USBPortName string in current culture.
        /// </summary>
        public static string Calibration_USBPortName
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Calibration_USBPortName"); }
        }
        
        /// <summary>
        /// Gets the Communication_CommandDecodeError string in current culture.
        /// </summary>
        public static string Communication_CommandDecodeError
        {
            // Looked up by exact key; a typo gives an empty message rather than an error.
            get { return GetString("Communication_CommandDecodeError"); }
        }

        /// <summary>
        /// Gets the Communication_CommandQueueCountOverflow string in current culture.
        /// </summary>
        public static string Communication_CommandQueueCountOverflow
        {
            // The file is reread for each call.
            get { return GetString("Communication_CommandQueueCountOverflow"); }
        }

        /// <summary>
        /// Gets the Communication_PollingThreadCanNotBeStarted string in current culture.
        /// </summary>
        public static string Communication_PollingThreadCanNotBeStarted
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Communication_PollingThreadCanNotBeStarted"); }
        }

        /// <summary>
        /// Gets the Communication_PollingThreadCanNotBeStopped string in current culture.
        /// </summary>
        public static string Communication_PollingThreadCanNotBeStopped
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Communication_PollingThreadCanNotBeStopped"); }
        }

        /// <summary>
        /// Gets the Communication_PortNotSupported string in current culture.
        /// </summary>
        public static string Communication_PortNotSupported
        {
            // The file is reread for each call.
            get { return GetString("Communication_PortNotSupported"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortCloseError string in current culture.
        /// </summary>
        public static string Communication_SerialPortCloseError
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Communication_SerialPortCloseError"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortDataReceivedError string in current culture.
        /// </summary>
        public static string Communication_SerialPortDataReceivedError
        {
            // This may be called from a serial data handler thread; the culture used is still the
            // one captured at class initialisation, not that thread's.
            get { return GetString("Communication_SerialPortDataReceivedError"); }
        }
                
        /// <summary>
        /// Gets the Communication_SerialPortErrorOccurred string in current culture.
        /// </summary>
        public static string Communication_SerialPortErrorOccurred
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Communication_SerialPortErrorOccurred"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortOpenError string in current culture.
        /// </summary>
        public static string Communication_SerialPortOpenError
        {
            // The file is reread for each call.
            get { return GetString("Communication_SerialPortOpenError"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortOutOfRangeInputBuffer string in current culture.
        /// </summary>
        public static string Communication_SerialPortOutOfRangeInputBuffer
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Communication_SerialPortOutOfRangeInputBuffer"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortWriteCommandFailed string in current culture.
        /// </summary>
        public static string Communication_SerialPortWriteCommandFailed
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Communication_SerialPortWriteCommandFailed"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortWriteCommandTimeOut string in current culture.
        /// </summary>
        public static string Communication_SerialPortWriteCommandTimeOut
        {
            // The file is reread for each call.
            get { return GetString("Communication_SerialPortWriteCommandTimeOut"); }
        }

        /// <summary>
        /// Gets the Communication_SerialPortIncompleteData string in current culture.
        /// </summary>
        public static string Communication_SerialPortIncompleteData
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Communication_SerialPortIncompleteData"); }
        }

        /// <summary>
        /// Gets the Modbus_CommandCrcError string in current culture.
        /// </summary>
        public static string Modbus_CommandCrcError
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Modbus_CommandCrcError"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionAcknowledgement string in current culture.
        /// </summary>
        public static string Modbus_ExceptionAcknowledgement
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Modbus_ExceptionAcknowledgement"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionIncorrectAddress string in current culture.
        /// </summary>
        public static string Modbus_ExceptionIncorrectAddress
        {
            // The file is reread for each call.
            get { return GetString("Modbus_ExceptionIncorrectAddress"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionIncorrectData string in current culture.
        /// </summary>
        public static string Modbus_ExceptionIncorrectData
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Modbus_ExceptionIncorrectData"); }
        }
        
        /// <summary>
        /// Gets the Modbus_ExceptionModuleNotReady string in current culture.
        /// </summary>
        public static string Modbus_ExceptionModuleNotReady
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Modbus_ExceptionModuleNotReady"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionNoAcknowledgement string in current culture.
        /// </summary>
        public static string Modbus_ExceptionNoAcknowledgement
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Modbus_ExceptionNoAcknowledgement"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionOverlap string in current culture.
        /// </summary>
        public static string Modbus_ExceptionOverlap
        {
            // The file is reread for each call.
            get { return GetString("Modbus_ExceptionOverlap"); }
        }

        /// <summary>
        /// Gets the Modbus_ExceptionUnknownFunction string in current culture.
        /// </summary>
        public static string Modbus_ExceptionUnknownFunction
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Modbus_ExceptionUnknownFunction"); }
        }
                
        /// <summary>
        /// Gets the Modbus_ExceptionWritingFailed string in current culture.
        /// </summary>
        public static string Modbus_ExceptionWritingFailed
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Modbus_ExceptionWritingFailed"); }
        }
        
        /// <summary>
        /// Gets the Main_DetectionFailed string in current culture.
        /// </summary>
        public static string Main_DetectionFailed
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_DetectionFailed"); }
        }
        
        /// <summary>
        /// Gets the Main_SensorTypeNotSupported string in current culture.
        /// </summary>
        public static string Main_SensorTypeNotSupported
        {
            // The file is reread for each call.
            get { return GetString("Main_SensorTypeNotSupported"); }
        }
            
        /// <summary>
        /// Gets the Main_SensorDetectionInProgress string in current culture.
        /// </summary>
        public static string Main_SensorDetectionInProgress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_SensorDetectionInProgress"); }
        }

        /// <summary>
        /// Gets the Main_SensorDetectionAddressMessage string in current culture.
        /// </summary>
        public static string Main_SensorDetectionAddressMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_SensorDetectionAddressMessage"); }
        }

        /// <summary>
        /// Gets the Main_DateParsingError string in current culture.
        /// </summary>
        public static string Main_DateParsingError
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_DateParsingError"); }
        }

        /// <summary>
        /// Gets the Main_LoadingCalibrationLogInProgress string in current culture.
        /// </summary>
        public static string  Main_LoadingCalibrationLogInProgress
        {
            // The file is reread for each call.
            get { return GetString("Main_LoadingCalibrationLogInProgress"); }
        }

        /// <summary>
        /// Gets the Main_LoadingCalibrationIndexMessage string in current culture.
        /// </summary>
        public static string Main_LoadingCalibrationIndexMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_LoadingCalibrationIndexMessage"); }
        }

        /// <summary>
        /// Gets the Main_ConflictResolutionFailed string in current culture.
        /// </summary>
        public static string Main_ConflictResolutionFailed
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_ConflictResolutionFailed"); }
        }
        
        /// <summary>
        /// Gets the Main_ActionFailedCheckInputs string in current culture.
        /// </summary>
        public static string Main_ActionFailedCheckInputs
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_ActionFailedCheckInputs"); }
        }

        /// <summary>
        /// Gets the Main_LoadingRealTimeMessage string in current culture.
        /// </summary>
        public static string Main_LoadingRealTimeMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_LoadingRealTimeMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingSensorLibrariesMessage string in current culture.
        /// </summary>
        public static string Main_LoadingSensorLibrariesMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_LoadingSensorLibrariesMessage"); }
        }

        /// <summary>
        /// Gets the Main_SensorInitialisationMessage string in current culture.
        /// </summary>
        public static string Main_SensorInitialisationMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_SensorInitialisationMessage"); }
        }
                
        /// <summary>
        /// Gets the Main_ViewInitialisationMessage string in current culture.
        /// </summary>
        public static string Main_ViewInitialisationMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_ViewInitialisationMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingSensorDetailMessage string in current culture.
        /// </summary>
        public static string Main_LoadingSensorDetailMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_LoadingSensorDetailMessage"); }
        }

        /// <summary>
        /// Gets the Main_InitialisationMessage string in current culture.
        /// </summary>
        public static string Main_InitialisationMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_InitialisationMessage"); }
        }

        /// <summary>
        /// Gets the Main_SetMovingAverageMessage string in current culture.
        /// </summary>
        public static string Main_SetMovingAverageMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_SetMovingAverageMessage"); }
        }

        /// <summary>
        /// Gets the Main_DisapplyCompensationsMessage string in current culture.
        /// </summary>
        public static string Main_DisapplyCompensationsMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_DisapplyCompensationsMessage"); }
        }
                
        /// <summary>
        /// Gets the Main_RangeInitialisationMessage string in current culture.
        /// </summary>
        public static string Main_RangeInitialisationMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_RangeInitialisationMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingParameterDetailMessage string in current culture.
        /// </summary>
        public static string Main_LoadingParameterDetailMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_LoadingParameterDetailMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingCurrentCalibrationMessage string in current culture.
        /// </summary>
        public static string Main_LoadingCurrentCalibrationMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_LoadingCurrentCalibrationMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingCalibrationLogIndexMessage string in current culture.
        /// </summary>
        public static string Main_LoadingCalibrationLogIndexMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_LoadingCalibrationLogIndexMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingLogDetailMessage string in current culture.
        /// </summary>
        public static string Main_LoadingLogDetailMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_LoadingLogDetailMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingDryWeightStatusMessage string in current culture.
        /// </summary>
        public static string Main_LoadingDryWeightStatusMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_LoadingDryWeightStatusMessage"); }
        }

        /// <summary>
        /// Gets the Main_LoadingCalibrationResultsMessage string in current culture.
        /// </summary>
        public static string Main_LoadingCalibrationResultsMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_LoadingCalibrationResultsMessage"); }
        }
                
        /// <summary>
        /// Gets the Main_CalibrationLogError string in current culture.
        /// </summary>
        public static string Main_CalibrationLogError
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_CalibrationLogError"); }
        }

        /// <summary>
        /// Gets the Main_LoadingParameterSelectionMessage string in current culture.
        /// </summary>
        public static string Main_LoadingParameterSelectionMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_LoadingParameterSelectionMessage"); }
        }

        /// <summary>
        /// Gets the Main_ConfirmValidationWithUnstableMeasure string in current culture.
        /// </summary>
        public static string Main_ConfirmValidationWithUnstableMeasure
        {
            // If the key is missing, this returns an empty string, so a confirmation prompt would
            // show blank text.
            get { return GetString("Main_ConfirmValidationWithUnstableMeasure"); }
        }

        /// <summary>
        /// Gets the Main_ConfirmValidationWithIncorrectMeasure string in current culture.
        /// </summary>
        public static string Main_ConfirmValidationWithIncorrectMeasure
        {
            // If the key is missing, this returns an empty string, so a confirmation prompt would
            // show blank text.
            get { return GetString("Main_ConfirmValidationWithIncorrectMeasure"); }
        }

        /// <summary>
        /// Gets the Main_CheckConnectionWarning string in current culture.
        /// </summary>
        public static string Main_CheckConnectionWarning
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_CheckConnectionWarning"); }
        }

        /// <summary>
        /// Gets the Main_ContinuePostponedCalibration string in current culture.
        /// </summary>
        public static string Main_ContinuePostponedCalibration
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_ContinuePostponedCalibration"); }
        }
                
        /// <summary>
        /// Gets the Main_PostponedCalibrationQuestion string in current culture.
        /// </summary>
        public static string Main_PostponedCalibrationQuestion
        {
            // The file is reread for each call.
            get { return GetString("Main_PostponedCalibrationQuestion"); }
        }

        /// <summary>
        /// Gets the Main_ActionSuccessfull string in current culture.
        /// </summary>
        public static string Main_ActionSuccessfull
        {
            // The key is spelled "Successfull" as it stands; the language files must use the same
            // spelling.
            get { return GetString("Main_ActionSuccessfull"); }
        }

        /// <summary>
        /// Gets the Main_OptionalStepQuestion string in current culture.
        /// </summary>
        public static string Main_OptionalStepQuestion
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_OptionalStepQuestion"); }
        }

        /// <summary>
        /// Gets the Main_NoStepFirmware string in current culture.
        /// </summary>
        public static string Main_NoStepFirmware
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_NoStepFirmware"); }
        }

        /// <summary>
        /// Gets the Main_SiteAlreadyInUseInformation  string in current culture.
        /// </summary>
        public static string Main_SiteAlreadyInUseInformation
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_SiteAlreadyInUseInformation"); }
        }

        /// <summary>
        /// Gets the Main_StepValidatedMessage  string in current culture.
        /// </summary>
        public static string Main_StepValidatedMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_StepValidatedMessage"); }
        }

        /// <summary>
        /// Gets the Main_BootLoadDescriptionWarning  string in current culture.
        /// </summary>
        public static string Main_BootLoadDescriptionWarning
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_BootLoadDescriptionWarning"); }
        }

        /// <summary>
        /// Gets the Main_BootLoadFirmwareWarning  string in current culture.
        /// </summary>
        public static string Main_BootLoadFirmwareWarning
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_BootLoadFirmwareWarning"); }
        }

        /// <summary>
        /// Gets the Main_BootLoadHardwareWarning  string in current culture.
        /// </summary>
        public static string Main_BootLoadHardwareWarning
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_BootLoadHardwareWarning"); }
        }

        /// <summary>
        /// Gets the Main_DoYouWantToContinue  string in current culture.
        /// </summary>
        public static string Main_DoYouWantToContinue
        {
            // The file is reread for each call.
            get { return GetString("Main_DoYouWantToContinue"); }
        }

        /// <summary>
        /// Gets the Main_BootLoadInProgress  string in current culture.
        /// </summary>
        public static string Main_BootLoadInProgress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_BootLoadInProgress"); }
        }

        /// <summary>
        /// Gets the Main_SendBootloadHeaderMessage  string in current culture.
        /// </summary>
        public static string Main_SendBootloadHeaderMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_SendBootloadHeaderMessage"); }
        }

        /// <summary>
        /// Gets the Main_SendBootLinesMessage   string in current culture.
        /// </summary>
        public static string Main_SendBootLinesMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_SendBootLinesMessage"); }
        }

        /// <summary>
        /// Gets the Main_SendEraseMemoryMessage   string in current culture.
        /// </summary>
        public static string Main_SendEraseMemoryMessage
        {
            // The file is reread for each call.
            get { return GetString("Main_SendEraseMemoryMessage"); }
        }

        /// <summary>
        /// Gets the Main_SendApplicationLinesMessage   string in current culture.
        /// </summary>
        public static string Main_SendApplicationLinesMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_SendApplicationLinesMessage"); }
        }

        /// <summary>
        /// Gets the Main_SendResetBootLoadMessage   string in current culture.
        /// </summary>
        public static string Main_SendResetBootLoadMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_SendResetBootLoadMessage"); }
        }  

        /// <summary>
        /// Gets the Main_BootloadConfirmationMessage  string in current culture.
        /// </summary>
        public static string Main_BootloadConfirmationMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_BootloadConfirmationMessage"); }
        }

        /// <summary>
        /// Gets the Main_AnotherInstanceIsRunning string in current culture.
        /// </summary>
        public static string Main_AnotherInstanceIsRunning
        {
            // The file is reread for each call.
            get { return GetString("Main_AnotherInstanceIsRunning"); }
        }

        /// <summary>
        /// Gets the Main_NoAvailableLangages string in current culture.
        /// </summary>
        public static string Main_NoAvailableLangages
        {
            // The key is spelled "Langages" as it stands; the language files must match that
            // spelling exactly.
            get { return GetString("Main_NoAvailableLangages"); }
        }

        /// <summary>
        /// Gets the Sensor_CanNotGetMeasures  string in current culture.
        /// </summary>
        public static string Sensor_CanNotGetMeasures
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Sensor_CanNotGetMeasures"); }
        }

        /// <summary>
        /// Gets the Sensor_CalibrationLogString string in current culture.
        /// </summary>
        public static string Sensor_CalibrationLogString
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Sensor_CalibrationLogString"); }
        }

        /// <summary>
        /// Gets the Sensor_CalibrationSiteString string in current culture.
        /// </summary>
        public static string Sensor_CalibrationSiteString
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Sensor_CalibrationSiteString"); }
        }

        /// <summary>
        /// Gets the Sensor_PhCommonRange string in current culture.
        /// </summary>
        public static string Sensor_PhCommonRange
        {
            // The file is reread for each call.
            get { return GetString("Sensor_PhCommonRange"); }
        }

        /// <summary>
        /// Gets the RD_RDModuleName string in current culture.
        /// </summary>
        public static string RD_RDModuleName
         {
            // The key here is "RDModule_RDModuleName", not the property name; renaming either side
            // breaks the lookup, and a mismatch only shows up as an empty string.
            get { return GetString("RDModule_RDModuleName"); }
        }

        /// <summary>
        /// Gets the Bootload_BootloadModuleName  string in current culture.
        /// </summary>
        public static string Bootload_BootloadModuleName
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Bootload_BootloadModuleName"); }
        }

        /// <summary>
        /// Gets the Bootload_BootloadFailed string in current culture.
        /// </summary>
        public static string Bootload_BootloadFailed
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Bootload_BootloadFailed"); }
        }

        /// <summary>
        /// Gets the Translation_TranslationModuleName string in current culture.
        /// </summary>
        public static string Translation_TranslationModuleName
        {
            // The key here is "TranslationModule_TranslationModuleName", not the property name;
            // keep it in step with the Id attribute in every language file.
            get { return GetString("TranslationModule_TranslationModuleName"); }
        }

        /// <summary>
        /// Gets the UI_ApplicationName string in current culture.
        /// </summary>
        public static string UI_ApplicationName
        {
            // If the key is missing, this returns an empty string, which would leave a window
            // title blank.
            get { return GetString("UI_ApplicationName"); }
        }

        /// <summary>
        /// Gets the UI_RestartToApplyChanges string in current culture.
        /// </summary>
        public static string UI_RestartToApplyChanges
        {
            // The culture is fixed when the class is first used, so a language change takes effect
            // only in a new process.
            get { return GetString("UI_RestartToApplyChanges"); }
        }

        /// <summary>
        /// Gets the UI_InformationCaption string in current culture.
        /// </summary>
        public static string UI_InformationCaption
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_InformationCaption"); }
        }

        /// <summary>
        /// Gets the UI_FileMenuStrip in current culture.
        /// </summary>
        public static string UI_FileMenuStrip
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_FileMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_QuitMenuStrip in current culture.
        /// </summary>
        public static string UI_QuitMenuStrip
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_QuitMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_HelpMenuStrip in current culture.
        /// </summary>
        public static string UI_HelpMenuStrip
        {
            // The file is reread for each call.
            get { return GetString("UI_HelpMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_LangageMenuStrip in current culture.
        /// </summary>
        public static string UI_LangageMenuStrip
        {
            // The key is spelled "Langage" as it stands; the language files must match that
            // spelling.
            get { return GetString("UI_LangageMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_ConnectButton in current culture.
        /// </summary>
        public static string UI_ConnectButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ConnectButton"); }
        }

        /// <summary>
        /// Gets the UI_DisconnectButton in current culture.
        /// </summary>
        public static string UI_DisconnectButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_DisconnectButton"); }
        }

        /// <summary>
        /// Gets the UI_PortLabel in current culture.
        /// </summary>
        public static string UI_PortLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_PortLabel"); }
        }

        /// <summary>
        /// Gets the UI_ConnectionLabel in current culture.
        /// </summary>
        public static string UI_ConnectionLabel
        {
            // The file is reread for each call.
            get { return GetString("UI_ConnectionLabel"); }
        }
        
        /// <summary>
        /// Gets the UI_RemoveEchoCheckBox in current culture.
        /// </summary>
        public static string UI_RemoveEchoCheckBox
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_RemoveEchoCheckBox"); }
        }

        /// <summary>
        /// Gets the UI_EmptyFieldError in current culture.
        /// </summary>
        public static string UI_EmptyFieldError
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_EmptyFieldError"); }
        }


        /// <summary>
        /// Gets the UI_CriticalErrorCaption in current culture.
        /// </summary>
        public static string UI_CriticalErrorCaption
        {
            // If the key is missing, this returns an empty string, and the dialog gets a blank
            // caption.
            get { return GetString("UI_CriticalErrorCaption"); }
        }

        /// <summary>
        /// Gets the UI_ErrorCaption in current culture.
        /// </summary>
        public static string UI_ErrorCaption
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ErrorCaption"); }
        }

        /// <summary>
        /// Gets the UI_WarningCaption in current culture.
        /// </summary>
        public static string UI_WarningCaption
        {
            // The file is reread for each call.
            get { return GetString("UI_WarningCaption"); }
        }


        /// <summary>
        /// Gets the UI_BackButton in current culture.
        /// </summary>
        public static string UI_BackButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_BackButton"); }
        }

        /// <summary>
        /// Gets the UI_CalibrateButton in current culture.
        /// </summary>
        public static string UI_CalibrateButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_CalibrateButton"); }
        }

        /// <summary>
        /// Gets the UI_ScanButton in current culture.
        /// </summary>
        public static string UI_ScanButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ScanButton"); }
        }

        /// <summary>
        /// Gets the UI_ConfigButton  string in current culture.
        /// </summary>
        public static string UI_ConfigButton
        {
            // The file is reread for each call.
            get { return GetString("UI_ConfigButton"); }
        }

        /// <summary>
        /// Gets the UI_ConfigLoadButton  string in current culture.
        /// </summary>
        public static string UI_ConfigLoadButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ConfigLoadButton"); }
        }

        /// <summary>
        /// Gets the UI_ConflictDetectedLabel string in current culture.
        /// </summary>
        public static string UI_ConflictDetectedLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ConflictDetectedLabel"); }
        }

        /// <summary>
        /// Gets the UI_NextButton string in current culture.
        /// </summary>
        public static string UI_NextButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_NextButton"); }
        }

        /// <summary>
        /// Gets the UI_SerialNumberHeader string in current culture.
        /// </summary>
        public static string UI_SerialNumberHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_SerialNumberHeader"); }
        }

        /// <summary>
        /// Gets the UI_AddressHeader string in current culture.
        /// </summary>
        public static string UI_AddressHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_AddressHeader"); }
        }

        /// <summary>
        /// Gets the UI_DescriptionHeader string in current culture.
        /// </summary>
        public static string UI_DescriptionHeader
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_DescriptionHeader"); }
        }

        /// <summary>
        /// Gets the UI_DetailHeader string in current culture.
        /// </summary>
        public static string UI_DetailHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_DetailHeader"); }
        }

        /// <summary>
        /// Gets the UI_ConfigStatutHeader string in current culture.
        /// </summary>
        public static string UI_ConfigStatutHeader
        {
            // The key is spelled "Statut" as it stands; the language files must use the same
            // spelling.
            get { return GetString("UI_ConfigStatutHeader"); }
        }

        /// <summary>
        /// Gets the UI_flagModified string in current culture.
        /// </summary>
        public static string UI_flagModified
        {
            // The key starts with a lower-case "flag", and the match is case-sensitive.
            get { return GetString("UI_flagModified"); }
        }

        /// <summary>
        /// Gets the UI_flagScanned string in current culture.
        /// </summary>
        public static string UI_flagScanned
        {
            // The key starts with a lower-case "flag", and the match is case-sensitive.
            get { return GetString("UI_flagScanned"); }
        }

        /// <summary>
        /// Gets the UI_CancelButton string in current culture.
        /// </summary>
        public static string UI_CancelButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CancelButton"); }
        }

        /// <summary>
        /// Gets the UI_FirmwareVersionLabel string in current culture.
        /// </summary>
        public static string UI_FirmwareVersionLabel
        {
            // The file is reread for each call.
            get { return GetString("UI_FirmwareVersionLabel"); }
        }

        /// <summary>
        /// Gets the UI_HardwareVersionLabel string in current culture.
        /// </summary>
        public static string UI_HardwareVersionLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_HardwareVersionLabel"); }
        }

        /// <summary>
        /// Gets the UI_ParameterHeader string in current culture.
        /// </summary>
        public static string UI_ParameterHeader
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ParameterHeader"); }
        }

        /// <summary>
        /// Gets the UI_ValueHeader string in current culture.
        /// </summary>
        public static string UI_ValueHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ValueHeader"); }
        }

        /// <summary>
        /// Gets the UI_UnitHeader string in current culture.
        /// </summary>
        public static string UI_UnitHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_UnitHeader"); }
        }

        /// <summary>
        /// Gets the UI_StatusHeader in current culture.
        /// </summary>
        public static string UI_StatusHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_StatusHeader"); }
        }

        /// <summary>
        /// Gets the UI_IncorrectFormat string in current culture.
        /// </summary>
        public static string UI_IncorrectFormat
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_IncorrectFormat"); }
        }

        /// <summary>
        /// Gets the UI_ResetCoefficientsButton string in current culture.
        /// </summary>
        public static string UI_ResetCoefficientsButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ResetCoefficientsButton"); }
        }

        /// <summary>
        /// Gets the UI_DateHeader string in current culture.
        /// </summary>
        public static string UI_DateHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_DateHeader"); }
        }

        /// <summary>
        /// Gets the UI_OperatorNameHeader string in current culture.
        /// </summary>
        public static string UI_OperatorNameHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_OperatorNameHeader"); }
        }

        /// <summary>
        /// Gets the UI_SiteNameHeader string in current culture.
        /// </summary>
        public static string UI_SiteNameHeader
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_SiteNameHeader"); }
        }

        /// <summary>
        /// Gets the UI_OkButton string in current culture.
        /// </summary>
        public static string UI_OkButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_OkButton"); }
        }

        /// <summary>
        /// Gets the UI_RangeHeader string in current culture.
        /// </summary>
        public static string UI_RangeHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_RangeHeader"); }
        }

        /// <summary>
        /// Gets the UI_OffsetHeader string in current culture.
        /// </summary>
        public static string UI_OffsetHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_OffsetHeader"); }
        }

        /// <summary>
        /// Gets the UI_GradientHeader string in current culture.
        /// </summary>
        public static string UI_GradientHeader
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_GradientHeader"); }
        }

        /// <summary>
        /// Gets the UI_CurrentCalibration string in current culture.
        /// </summary>
        public static string UI_CurrentCalibration
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CurrentCalibration"); }
        }

        /// <summary>
        /// Gets the UI_DryWeightStatusPending string in current culture.
        /// </summary>
        public static string UI_DryWeightStatusPending
        {
            // The file is reread for each call.
            get { return GetString("UI_DryWeightStatusPending"); }
        }

        /// <summary>
        /// Gets the UI_DefaultCoefficient string in current culture.
        /// </summary>
        public static string UI_DefaultCoefficient
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_DefaultCoefficient"); }
        }
        
        /// <summary>
        /// Gets the UI_CoefficientFromLog string in current culture.
        /// </summary>
        public static string UI_CoefficientFromLog
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_CoefficientFromLog"); }
        }

        /// <summary>
        /// Gets the UI_IsCalibrated string in current culture.
        /// </summary>
        public static string UI_IsCalibrated
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_IsCalibrated"); }
        }

        /// <summary>
        /// Gets the UI_OutOfRange string in current culture.
        /// </summary>
        public static string UI_OutOfRange
        {
            // The file is reread for each call.
            get { return GetString("UI_OutOfRange"); }
        }

        /// <summary>
        /// Gets the UI_CoefficientOk string in current culture.
        /// </summary>
        public static string UI_CoefficientOk
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CoefficientOk"); }
        }

        /// <summary>
        /// Gets the UI_ReferenceHeader string in current culture.
        /// </summary>        
        public static string UI_ReferenceHeader
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ReferenceHeader"); }
        }

        /// <summary>
        /// Gets the UI_AutoRangeDescription string in current culture.
        /// </summary>
        public static string UI_AutoRangeDescription
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_AutoRangeDescription"); }
        }

        /// <summary>
        /// Gets the UI_LoadCalibrationLog string in current culture.
        /// </summary>
        public static string UI_LoadCalibrationLog
        {
            // The file is reread for each call.
            get { return GetString("UI_LoadCalibrationLog"); }
        }

        /// <summary>
        /// Gets the UI_ApplyCompensation string in current culture.
        /// </summary>
        public static string UI_ApplyCompensation
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ApplyCompensation"); }
        }
        
        /// <summary>
        /// Gets the UI_ConflictResolutionLabel string in current culture.
        /// </summary>
        public static string UI_ConflictResolutionLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ConflictResolutionLabel"); }
        }

        /// <summary>
        /// Gets the UI_DetectButton string in current culture.
        /// </summary>
        public static string UI_DetectButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_DetectButton"); }
        }

        /// <summary>
        /// Gets the UI_ConflictAtAddressErrorMessage string in current culture.
        /// </summary>
        public static string UI_ConflictAtAddressErrorMessage
        {
            // The file is reread for each call.
            get { return GetString("UI_ConflictAtAddressErrorMessage"); }
        }

        /// <summary>
        /// Gets the UI_ConflictResolutionInProgress string in current culture.
        /// </summary>
        public static string UI_ConflictResolutionInProgress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ConflictResolutionInProgress"); }
        }

        /// <summary>
        /// Gets the UI_SensorDetectedAtAddressMessage string in current culture.
        /// </summary>
        public static string UI_SensorDetectedAtAddressMessage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_SensorDetectedAtAddressMessage"); }
        }
        
        /// <summary>
        /// Gets the UI_SensorReaddressedMessage string in current culture.
        /// </summary>
        public static string UI_SensorReaddressedMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_SensorReaddressedMessage"); }
        }

        /// <summary>
        /// Gets the UI_ConflictResolutionInitialInstruction string in current culture.
        /// </summary>
        public static string UI_ConflictResolutionInitialInstruction
        {
            // The file is reread for each call.
            get { return GetString("UI_ConflictResolutionInitialInstruction"); }
        }

        /// <summary>
        /// Gets the UI_PlugAnotherSensorOrQuitMessage string in current culture.
        /// </summary>
        public static string UI_PlugAnotherSensorOrQuitMessage
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_PlugAnotherSensorOrQuitMessage"); }
        }

        /// <summary>
        /// Gets the UI_FillInSerialNumber string in current culture.
        /// </summary>
        public static string UI_FillInSerialNumber
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_FillInSerialNumber"); }
        }

        /// <summary>
        /// Gets the UI_AssignToAddress string in current culture.
        /// </summary>
        public static string UI_AssignToAddress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_AssignToAddress"); }
        }

        /// <summary>
        /// Gets the UI_AutomaticResolutionButton string in current culture.
        /// </summary>
        public static string UI_AutomaticResolutionButton
        {
            // The file is reread for each call.
            get { return GetString("UI_AutomaticResolutionButton"); }
        }

        /// <summary>
        /// Gets the UI_ManualResolutionButton string in current culture.
        /// </summary>
        public static string UI_ManualResolutionButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ManualResolutionButton"); }
        }

        /// <summary>
        /// Gets the UI_RealTimeButton string in current culture.
        /// </summary>
        public static string UI_RealTimeButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_RealTimeButton"); }
        }

        /// <summary>
        /// Gets the UI_VisibilityHeader string in current culture.
        /// </summary>
        public static string UI_VisibilityHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_VisibilityHeader"); }
        }

        /// <summary>
        /// Gets the UI_ValidateCompensation string in current culture.
        /// </summary>
        public static string UI_ValidateCompensation
        {
            // The file is reread for each call.
            get { return GetString("UI_ValidateCompensation"); }
        }

        /// <summary>
        /// Gets the UI_ValidateChangeAddress string in current culture.
        /// </summary>
        public static string UI_ValidateChangeAddress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ValidateChangeAddress"); }
        }

        /// <summary>
        /// Gets the UI_SelectRangeLabel string in current culture.
        /// </summary>
        public static string UI_SelectRangeLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_SelectRangeLabel"); }
        }

        /// <summary>
        /// Gets the UI_NameOrRenameSiteLabel string in current culture.
        /// </summary>
        public static string UI_NameOrRenameSiteLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_NameOrRenameSiteLabel"); }
        }

        /// <summary>
        /// Gets the UI_SelectSiteLabel string in current culture.
        /// </summary>
        public static string UI_SelectSiteLabel
        {
            // The file is reread for each call.
            get { return GetString("UI_SelectSiteLabel"); }
        }

        /// <summary>
        /// Gets the UI_EmptyInputError string in current culture.
        /// </summary>
        public static string UI_EmptyInputError
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_EmptyInputError"); }
        }

        /// <summary>
        /// Gets the UI_NoButton string in current culture.
        /// </summary>
        public static string UI_NoButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_NoButton"); }
        }

        /// <summary>
        /// Gets the UI_YesButton string in current culture.
        /// </summary>
        public static string UI_YesButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_YesButton"); }
        }

        /// <summary>
        /// Gets the UI_StabilityHeader string in currentculture.
        /// </summary>
        public static string UI_StabilityHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_StabilityHeader"); }
        }

        /// <summary>
        /// Gets the UI_CalibratedCoefficientLabel string in current culture.
        /// </summary>
        public static string UI_CalibratedCoefficientLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CalibratedCoefficientLabel"); }
        }

        /// <summary>
        /// Gets the UI_ReferenceValueLabel string in current culture.
        /// </summary>
        public static string UI_ReferenceValueLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ReferenceValueLabel"); }
        }

        /// <summary>
        /// Gets the UI_RemoveEchoInformation string in current culture.
        /// </summary>
        public static string UI_RemoveEchoInformation
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_RemoveEchoInformation"); }
        }

        /// <summary>
        /// Gets the UI_ExternalCompensation string in current culture.
        /// </summary>
        public static string UI_ExternalCompensation
        {
            // The file is reread for each call.
            get { return GetString("UI_ExternalCompensation"); }
        }

        /// <summary>
        /// Gets the UI_StepTitle string in current culture.
        /// </summary>
        public static string UI_StepTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_StepTitle"); }
        }

        /// <summary>
        /// Gets the UI_ParameterCalibrationTitle string in current culture.
        /// </summary>
        public static string UI_ParameterCalibrationTitle
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ParameterCalibrationTitle"); }
        }
                
        /// <summary>
        /// Gets the UI_SensorDetailTitle string in current culture.
        /// </summary>
        public static string UI_SensorDetailTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_SensorDetailTitle"); }
        }

        /// <summary>
        /// Gets the UI_ParameterDetailTitle string in current culture.
        /// </summary>
        public static string UI_ParameterDetailTitle
        {
            // The file is reread for each call.
            get { return GetString("UI_ParameterDetailTitle"); }
        }

        /// <summary>
        /// Gets the UI_RealTimeTitle string in current culture.
        /// </summary>
        public static string UI_RealTimeTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_RealTimeTitle"); }
        }

        /// <summary>
        /// Gets the UI_ParameterSelectionTitle string in current culture.
        /// </summary>
        public static string UI_ParameterSelectionTitle
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ParameterSelectionTitle"); }
        }

        /// <summary>
        /// Gets the UI_LogDetailForParameterTitle string in current culture.
        /// </summary>
        public static string UI_LogDetailForParameterTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_LogDetailForParameterTitle"); }
        }
                
        /// <summary>
        /// Gets the UI_ConflictResolutionTitle string in current culture.
        /// </summary>
        public static string UI_ConflictResolutionTitle
        {
            // The file is reread for each call.
            get { return GetString("UI_ConflictResolutionTitle"); }
        }

        /// <summary>
        /// Gets the UI_CoefficientHeader string in current culture.
        /// </summary>
        public static string UI_CoefficientHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CoefficientHeader"); }
        }

        /// <summary>
        /// Gets the UI_Sdi12AddressLabel string in current culture.
        /// </summary>
        public static string UI_Sdi12AddressLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_Sdi12AddressLabel"); }
        }

        /// <summary>
        /// Gets the UI_SiteStateLabel string in current culture.
        /// </summary>
        public static string UI_SiteStateLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_SiteStateLabel"); }
        }
        
        /// <summary>
        /// Gets the UI_RejectCalibrationButton string in current culture.
        /// </summary>
        public static string UI_RejectCalibrationButton
        {
            // The file is reread for each call.
            get { return GetString("UI_RejectCalibrationButton"); }
        }

        /// <summary>
        /// Gets the UI_ValidateCalibrationButton string in current culture.
        /// </summary>
        public static string UI_ValidateCalibrationButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ValidateCalibrationButton"); }
        }

        /// <summary>
        /// Gets the UI_SummaryForSensor string in current culture.
        /// </summary>
        public static string UI_SummaryForSensor
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_SummaryForSensor"); }
        }
        
        /// <summary>
        /// Gets the UI_CalibrationDescriptionHeader string in current culture.
        /// </summary>
        public static string UI_CalibrationDescriptionHeader
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CalibrationDescriptionHeader"); }
        }

        /// <summary>
        /// Gets the UI_AutoCleanTitle string in current culture.
        /// </summary>
        public static string UI_AutoCleanTitle
        {
            // The file is reread for each call.
            get { return GetString("UI_AutoCleanTitle"); }
        }

        /// <summary>
        /// Gets the UI_AutoCleanCheckBox string in current culture.
        /// </summary>
        public static string UI_AutoCleanCheckBox
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_AutoCleanCheckBox"); }
        }

        /// <summary>
        /// Gets the UI_SetMovingAverage string in current culture.
        /// </summary>
        public static string UI_SetMovingAverage
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_SetMovingAverage"); }
        }

        /// <summary>
        /// Gets the Main_ScanConf in current culture.
        /// </summary>
        public static string Main_ScanConf
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_ScanConf"); }
        }

        /// <summary>
        /// Gets the Main_CurrentConf in current culture.
        /// </summary>
        public static string Main_CurrentConf
        {
            // The file is reread for each call.
            get { return GetString("Main_CurrentConf"); }
        }

        /// <summary>
        /// Gets the UI_MeasureControlLabel string in current culture.
        /// </summary>
        public static string UI_MeasureControlLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_MeasureControlLabel"); }
        }

         /// <summary>
        /// Gets the UI_BootLoadNewFirmware string in current culture.
        /// </summary>
        public static string UI_BootLoadNewFirmware
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_BootLoadNewFirmware"); }
        }

        /// <summary>
        /// Gets the UI_AboutBoxMenuStrip in current culture.
        /// </summary>
        public static string UI_AboutBoxMenuStrip
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_AboutBoxMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_SoftwareVersionLabel in current culture.
        /// </summary>
        public static string UI_SoftwareVersionLabel
        {
            // The file is reread for each call.
            get { return GetString("UI_SoftwareVersionLabel"); }
        }

        /// <summary>
        /// Gets the UI_CopyrightLabel in current culture.
        /// </summary>
        public static string UI_CopyrightLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CopyrightLabel"); }
        }

        /// <summary>
        /// Gets the UI_ContactName in current culture.
        /// </summary>
        public static string UI_ContactName
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ContactName"); }
        }

        /// <summary>
        /// Gets the UI_WebSiteAddress in current culture.
        /// </summary>
        public static string UI_WebSiteAddress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_WebSiteAddress"); }
        }

        /// <summary>
        /// Gets the UI_DocumentationMenuStrip in current culture.
        /// </summary>
        public static string UI_DocumentationMenuStrip
        {
            // The file is reread for each call.
            get { return GetString("UI_DocumentationMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_HelpFileNotFound in current culture.
        /// </summary>
        public static string UI_HelpFileNotFound
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_HelpFileNotFound"); }
        }

        /// <summary>
        /// Gets the UI_StartButton in current culture.
        /// </summary>
        public static string UI_StartButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_StartButton"); }
        }

        /// <summary>
        /// Gets the UI_StopButton in current culture.
        /// </summary>
        public static string UI_StopButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_StopButton"); }
        }

        /// <summary>
        /// Gets the UI_CommandViewTitle in current culture.
        /// </summary>
        public static string UI_CommandViewTitle
        {
            // The file is reread for each call.
            get { return GetString("UI_CommandViewTitle"); }
        }

        /// <summary>
        /// Gets the UI_CloseButton in current culture.
        /// </summary>
        public static string UI_CloseButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CloseButton"); }
        }

        /// <summary>
        /// Gets the UI_ClearButton  in current culture.
        /// </summary>
        public static string UI_ClearButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ClearButton"); }
        }
        
        /// <summary>
        /// Gets the UI_ToolsMenuStrip in current culture.
        /// </summary>
        public static string UI_ToolsMenuStrip
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ToolsMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_CommandLogsMenuStrip in current culture.
        /// </summary>
        public static string UI_CommandLogsMenuStrip
        {
            // The file is reread for each call.
            get { return GetString("UI_CommandLogsMenuStrip"); }
        }

        /// <summary>
        /// Gets the UI_SaveLogButton in current culture.
        /// </summary>
        public static string UI_SaveLogButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_SaveLogButton"); }
        }

        /// <summary>
        /// Gets the UI_DisplayCommandsLabel in current culture.
        /// </summary>
        public static string UI_DisplayCommandsLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_DisplayCommandsLabel"); }
        }
                
        /// <summary>
        /// Gets the UI_DisplayErrorsLabel in current culture.
        /// </summary>
        public static string UI_DisplayErrorsLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_DisplayErrorsLabel"); }
        }

        /// <summary>
        /// Gets the UI_DisplayResponsesLabel in current culture.
        /// </summary>
        public static string UI_DisplayResponsesLabel
        {
            // The file is reread for each call.
            get { return GetString("UI_DisplayResponsesLabel"); }
        }

        /// <summary>
        /// Gets the UI_ModbusAddressLabel in current culture.
        /// </summary>
        public static string UI_ModbusAddressLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ModbusAddressLabel"); }
        }

        /// <summary>
        /// Gets the UI_RefreshMeasuresButton in current culture.
        /// </summary>
        public static string UI_RefreshMeasuresButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_RefreshMeasuresButton"); }
        }
        
        /// <summary>
        /// Gets the UI_RefreshSettingsButton in current culture.
        /// </summary>
        public static string UI_RefreshSettingsButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_RefreshSettingsButton"); }
        }

        /// <summary>
        /// Gets the UI_SensorUserSettings in current culture.
        /// </summary>
        public static string UI_SensorUserSettings
        {
            // The file is reread for each call.
            get { return GetString("UI_SensorUserSettings"); }
        }
                
        /// <summary>
        /// Gets the UI_RefreshRateLabel in current culture.
        /// </summary>
        public static string UI_RefreshRateLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_RefreshRateLabel"); }
        }
                
        /// <summary>
        /// Gets the UI_StartLogButton in current culture.
        /// </summary>
        public static string UI_StartLogButton
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_StartLogButton"); }
        }
                
        /// <summary>
        /// Gets the UI_StopLogButton in current culture.
        /// </summary>
        public static string UI_StopLogButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_StopLogButton"); }
        }

        /// <summary>
        /// Gets the UI_GrossValueHeader in current culture.
        /// </summary>
        public static string UI_GrossValueHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_GrossValueHeader"); }
        }

        /// <summary>
        /// Gets the UI_ModulesToolStrip in current culture.
        /// </summary>
        public static string UI_ModulesToolStrip
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ModulesToolStrip"); }
        }

        /// <summary>
        /// Gets the UI_ModuleSelectionTitle in current culture.
        /// </summary>
        public static string UI_ModuleSelectionTitle
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ModuleSelectionTitle"); }
        }

        /// <summary>
        /// Gets the UI_ResourceFileSelectionTitle in current culture.
        /// </summary>
        public static string UI_ResourceFileSelectionTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ResourceFileSelectionTitle"); }
        }

        /// <summary>
        /// Gets the UI_CsvFileSelectionTitle in current culture.
        /// </summary>
        public static string UI_CsvFileSelectionTitle
        {
            // The file is reread for each call.
            get { return GetString("UI_CsvFileSelectionTitle"); }
        }
                
        /// <summary>
        /// Gets the UI_FileDoesNotExistWarning in current culture.
        /// </summary>
        public static string UI_FileDoesNotExistWarning
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_FileDoesNotExistWarning"); }
        }

        /// <summary>
        /// Gets the Main_GenerateResourceFileActionSuccessful string in current culture.
        /// </summary>
        public static string Main_GenerateResourceFileActionSuccessful
        {
            // The key must be the exact Id attribute value.
            get { return GetString("Main_GenerateResourceFileActionSuccessful"); }
        }

        /// <summary>
        /// Gets the Main_GenerateCsvFileActionSuccessful string in current culture.
        /// </summary>
        public static string Main_GenerateCsvFileActionSuccessful
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Main_GenerateCsvFileActionSuccessful"); }
        }

        /// <summary>
        /// Gets the UI_CreateExcelFileGroupBox string in current culture.
        /// </summary>
        public static string UI_CreateExcelFileGroupBox
        {
            // The file is reread for each call.
            get { return GetString("UI_CreateExcelFileGroupBox"); }
        }
                
        /// <summary>
        /// Gets the UI_ResourcesFileLabel string in current culture.
        /// </summary>
        public static string UI_ResourcesFileLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ResourcesFileLabel"); }
        }

        /// <summary>
        /// Gets the UI_OutputFileNameLabel string in current culture.
        /// </summary>
        public static string UI_OutputFileNameLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_OutputFileNameLabel"); }
        }

        /// <summary>
        /// Gets the UI_CreateExcelFileButton string in current culture.
        /// </summary>
        public static string UI_CreateExcelFileButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CreateExcelFileButton"); }
        }

        /// <summary>
        /// Gets the UI_CreateResourceFileGroupBox string in current culture.
        /// </summary>
        public static string UI_CreateResourceFileGroupBox
        {
            // The file is reread for each call.
            get { return GetString("UI_CreateResourceFileGroupBox"); }
        }

        /// <summary>
        /// Gets the UI_LanguageNameLabel string in current culture.
        /// </summary>
        public static string UI_LanguageNameLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_LanguageNameLabel"); }
        }

        /// <summary>
        /// Gets the UI_LanguageCodeLabel string in current culture.
        /// </summary>
        public static string UI_LanguageCodeLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_LanguageCodeLabel"); }
        }

        /// <summary>
        /// Gets the UI_ExcelFileLabel string in current culture.
        /// </summary>
        public static string UI_ExcelFileLabel
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ExcelFileLabel"); }
        }
        
        /// <summary>
        /// Gets the UI_CreateResourceFileButton string in current culture.
        /// </summary>
        public static string UI_CreateResourceFileButton
        {
            // The file is reread for each call.
            get { return GetString("UI_CreateResourceFileButton"); }
        }

        /// <summary>
        /// Gets the UI_CompleteResourceFileGroupBox string in current culture.
        /// </summary>
        public static string UI_CompleteResourceFileGroupBox
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_CompleteResourceFileGroupBox"); }
        }

        /// <summary>
        /// Gets the UI_ReferencePathLabel string in current culture.
        /// </summary>
        public static string UI_ReferencePathLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ReferencePathLabel"); }
        }
                
        /// <summary>
        /// Gets the UI_GenerateCompletionExcelFile string in current culture.
        /// </summary>
        public static string UI_GenerateCompletionExcelFile
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_GenerateCompletionExcelFile"); }
        }

        /// <summary>
        /// Gets the UI_BootloadInformationMessage  string in current culture.
        /// </summary>
        public static string UI_BootloadInformationMessage
        {
            // The file is reread for each call.
            get { return GetString("UI_BootloadInformationMessage"); }
        }

        /// <summary>
        /// Gets the UI_BootloadButton  string in current culture.
        /// </summary>
        public static string UI_BootloadButton
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_BootloadButton"); }
        }

        /// <summary>
        /// Gets the UI_BootloadFileLabel  string in current culture.
        /// </summary>
        public static string UI_BootloadFileLabel
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_BootloadFileLabel"); }
        }

        /// <summary>
        /// Gets the UI_BootloadFileSelectionTitle  string in current culture.
        /// </summary>
        public static string UI_BootloadFileSelectionTitle
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_BootloadFileSelectionTitle"); }
        }
                
        /// <summary>
        /// Gets the UI_ConfigurationHeader string in current culture.
        /// </summary>
        public static string UI_ConfigurationHeader
        {
            // The file is reread for each call.
            get { return GetString("UI_ConfigurationHeader"); }
        }

        /// <summary>
        /// Gets the UI_ParametersCoefficient string in current culture.
        /// </summary>
        public static string UI_ParametersCoefficient
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ParametersCoefficient"); }
        }

         /// <summary>
        /// Gets the UI_ParameterOffset string in current culture.
        /// </summary>
        public static string UI_ParameterOffset
        {
            // The key must be the exact Id attribute value.
            get { return GetString("UI_ParameterOffset"); }
        }

        /// <summary>
        /// Gets the UI_ParameterPente string in current culture.
        /// </summary>
        public static string UI_ParameterPente
        {
            // The key uses "Pente" as it stands; the language files must carry the same Id.
            get { return GetString("UI_ParameterPente"); }
        }

        /// <summary>
        /// Gets the UI_ValidateChangeOffset string in current culture.
        /// </summary>
        public static string UI_ValidateChangeOffset
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("UI_ValidateChangeOffset"); }
        }

        /// <summary>
        /// Gets the UI_ValidateChangePente string in current culture.
        /// </summary>
        public static string UI_ValidateChangePente
        {
            // The key uses "Pente" as it stands; the language files must carry the same Id.
            get { return GetString("UI_ValidateChangePente"); }
        }

        /// <summary>
        /// Gets the Cleaner_SensorCleanerInProgress string in current culture.
        /// </summary>
        public static string Cleaner_SensorCleanerInProgress
        {
            // If the key is missing, this returns an empty string.
            get { return GetString("Cleaner_SensorCleanerInProgress"); }
        }

        /// <summary>
        /// Gets the Cleaner_SensorCleanerRunningMessage string in current culture.
        /// </summary>
        public static string Cleaner_SensorCleanerRunningMessage
        {
            // The file is reread for each call.
            get { return GetString("Cleaner_SensorCleanerRunningMessage"); }
        }
    }
}
