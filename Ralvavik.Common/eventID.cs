/*
 * Numbers the events the application reports. Codes are grouped into blocks: 8000 to 8011, a
 * single code at 8100, 8980 to 8982, and 8990 to 8999. The underlying type is int, so the values
 * can be passed wherever an int event id is expected.
 */
namespace Ralvavik.Common
{
    public enum eventID : int
    {
        /// <summary>
        /// These codes run consecutively from 8000, so a new code in this block takes the next free
        /// number after 8011.
        /// </summary>
        SetRangeFailed                      = 8000,
        ScanFailed                          = 8001,
        ScanWarning                         = 8002,
        NoSensorDetected                    = 8003,
        AddressNotMofified                  = 8004,
        CalibrationNotLoad                  = 8005,
        CompensationNotAllowwed             = 8006,
        CompensationSendFailed              = 8007,
        TempCoefNotUsable                   = 8008,
        AddressOutOfBoundaries              = 8009,
        AddOutOfBoundChange                 = 8010,
        UINotSaved                          = 8011,
        /// <summary>
        /// CleanerTimeout stands alone at 8100, apart from the consecutive block above.
        /// </summary>
        CleanerTimeout                      = 8100,
        /// <summary>
        /// These three codes cover opening a port, disconnecting and writing a command.
        /// </summary>
        Error_Open_Com                      = 8980,
        Error_Disconnection                 = 8981,
        Error_WriteCommand                  = 8982,

        /// <summary>
        /// This block fills 8990 to 8999 with no gaps, so adding another code here would collide
        /// with a value outside it.
        /// </summary>
        Error_Action_Failed                 = 8990,
        Error_Port_Scan_Progress            = 8991,
        Error_Port_Not_Open                 = 8992,
        Error_Change_Address                = 8993,
        Error_ProgressManagerException      = 8994,
        Error_RealTimeException             = 8995,
        Error_SetLang                       = 8996,
        Error_Description_Extraction        = 8997,
        Error_Hardware_Vers_Extraction      = 8998,
        Error_Firmware_Vers_Extraction      = 8999,
    }
}
