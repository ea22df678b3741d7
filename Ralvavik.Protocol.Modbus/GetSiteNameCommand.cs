#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the site name of a level.
    /// </summary>
    public class GetSiteNameCommand : AbstractCommand, IGetSiteNameCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 16;

        #endregion

        #region IGetSiteNameCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 21 = byte count + 16 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Site name of the level.
        /// </summary>
        public string SiteName { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="level">Level to read.</param>
        public void Encode(byte sensorAddress, Level level)
        {
            // 16 characters are requested as 8 registers.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetSiteName(level), BytesToRead);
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
            SiteName = response.GetRange(1, BytesToRead).GetString().Trim();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
