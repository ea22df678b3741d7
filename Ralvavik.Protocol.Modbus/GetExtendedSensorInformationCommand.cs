#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve extended sensor information.
    /// </summary>
    public class GetExtendedSensorInformationCommand : AbstractCommand, IGetExtendedSensorInformationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 92;

        #endregion

        #region IGetExtendedSensorInformationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is : 1 byte for the status,
        ///     92 bytes of data,
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            // 97 = byte count + 92 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        /// The current benc status.
        /// </summary>
        public int BenchStatus { get; private set; }

        /// <summary>
        /// current sensor's hardware version
        /// </summary>
        public string HardwareVersion { get; private set; }

        /// <summary>
        /// Date of Manufacturing.
        /// </summary>
        public string ManuBatchDate { get; private set; }

        /// <summary>
        /// Name of the operator who took the test.
        /// </summary>
        public string OperatorName { get; private set; }

        /// <summary>
        /// Date of Hardware test.
        /// </summary>
        public string HardwareTestDate { get; private set; }

        /// <summary>
        /// Batch size.
        /// </summary>
        public int BatchSize { get; private set; }

        /// <summary>
        /// Hardware batch index of the sensor.
        /// </summary>
        public int HardwareBatchIndex { get; private set; }

        /// <summary>
        /// Correlation tag between the device and its matching manufacturing file.
        /// </summary>
        public string IndusFileNumber { get; private set; }

        /// <summary>
        /// Version of the auto test software that has processed the sensor.
        /// </summary>
        public string AutoTestSoftwareVersion { get; private set; }

        /// <summary>
        /// Version of the bench software that has processed the sensor.
        /// </summary>
        public string BenchSoftwareVersion { get; private set; }

        /// <summary>
        /// Revision of the software embedded in the sensor.
        /// </summary>
        public int SoftwareRevision { get; private set; }

        /// <summary>
        /// Hash for the current commit that was compiled.
        /// </summary>
        public string HashGit { get; private set; }

        /// <summary>
        /// Code impacting compilation.
        /// </summary>
        public int CompilatorInformations { get; private set; }

        /// <summary>
        /// Information about the commit status (AHEAD, etc.). 
        /// </summary>
        public int CommitStatus { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // 92 bytes are requested as 46 registers.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.ExtendedSensorInformation, BytesToRead);
        }

        /// <summary>
        ///     Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            byte bytesRead = response.ElementAt(0);

            BenchStatus = response.GetRange(1, 2).GetReversedUInt16();
            // Major byte, then the minor byte padded to two digits: bytes 1 and 5 give "1.05".
            HardwareVersion = response.ElementAt(3) + "." + response.ElementAt(4).ToString("00");
            // The string fields are fixed-width slices of the reply. Their offsets must follow the
            // sensor's memory layout.
            ManuBatchDate = response.GetRange(5, 10).GetString();
            OperatorName = response.GetRange(15, 8).GetString();
            HardwareTestDate = response.GetRange(23, 20).GetString();
            BatchSize = response.GetRange(43, 2).GetReversedUInt16();
            HardwareBatchIndex = response.GetRange(45, 2).GetReversedUInt16();
            IndusFileNumber = response.GetRange(47, 10).GetString();
            AutoTestSoftwareVersion = response.ElementAt(57) + "." + response.ElementAt(58).ToString("00");
            // Bytes 61-76 are skipped and not decoded.
            BenchSoftwareVersion = response.ElementAt(59) + "." + response.ElementAt(60).ToString("00");
            SoftwareRevision = response.GetRange(77, 2).GetReversedUInt16();
            // Bytes 87-88 are skipped between the hash and the compiler information.
            HashGit = response.GetRange(79, 8).GetString();
            CompilatorInformations = response.GetRange(89, 2).GetReversedUInt16();
            // Bytes 91-92 are the last data bytes. Any longer layout would need BytesToRead
            // changed.
            CommitStatus = response.GetRange(91, 2).GetReversedUInt16();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
