#region

#region

using System;

#endregion

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Provides the CRC functions for a Communication, can calculate and check CRCs.
    /// </summary>
    public static class Crc
    {
        #region constants

        /// <summary>
        /// Generator polynomial (Subtraction).
        /// </summary>
        private const ushort Polynomial = 0xA001;

        /// <summary>
        /// When calculating or checking a CRC16, the number of bytes used by the CRC (2).
        /// </summary>
        private const int Crc16Length = 2;

        #endregion

        #region API

        /// <summary>
        /// Check if the CRC16 value of the message is valid according to the Modbus specification.
        /// </summary>
        /// <param name="message">Message to check.</param>
        /// <returns>True if CRC matches, false otherwise.</returns>
        public static bool CheckModbusCrc(byte[] message)
        {
            // Frames shorter than 2 bytes make this size negative and throw.
            var data = new byte[message.Length - Crc16Length];
            var checksum = new byte[Crc16Length];

            //Protects the original message.
            Array.Copy(message, data, message.Length - Crc16Length);
            // The last two bytes are the received CRC, low byte first.
            Array.Copy(message, message.Length - Crc16Length, checksum, 0, Crc16Length);

            var computedCrc = CalculateModbusCrc(data);
            // Compares byte by byte against the CRC computed over the rest of the frame.
            for (var i = 0; i < Crc16Length; i++)
            {
                if (checksum[i] != computedCrc[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Calculate the CRC16 value of a message according to the Modbus specification.
        /// </summary>
        /// <param name="message">Message to crc16-Modbus.</param>
        /// <returns>Byte array which contains the CRC.</returns>
        /// <remarks>The output array contains low byte at index 0.</remarks>
        public static byte[] CalculateModbusCrc(byte[] message)
        {
            int i;
            // CRC-16/Modbus starts from 0xFFFF and uses the reflected polynomial 0xA001.
            ushort result = 0xFFFF;

            for (i = 0; i < message.Length; i++)
            {
                result ^= message[i];

                // One shift per bit. The polynomial is XORed in whenever a set bit is shifted out.
                for (var j = 8; j > 0; j--)
                {
                    if ((result & 0x0001) == 1)
                    {
                        result = (Convert.ToUInt16((result >> 1) ^ Polynomial));
                    }
                    else
                    {
                        result >>= 1;
                    }
                }
            }

            // BitConverter gives low byte first on the little-endian platforms .NET Framework runs
            // on, which is the order the CRC goes on the wire.
            return BitConverter.GetBytes(result);
        }

        #endregion
    }
}
