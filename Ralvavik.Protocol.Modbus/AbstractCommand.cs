#region

using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Communication;
using Ralvavik.Resources;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     This class provides the abstract layer for all Modbus commands.
    /// </summary>
    public abstract class AbstractCommand
    {
        #region Private constants

        /// <summary>
        ///     Command default timeout in ms.
        /// </summary>
        private const int DefaultTimeout = 500;

        /// <summary>
        ///     Length of the CRC (in bytes).
        /// </summary>
        private const int CrcLength = 2;


        /// <summary>
        ///     Length of the header (in bytes).
        /// </summary>
        private const int HeaderLength = 2;

        #endregion

        #region Private fields

        /// <summary>
        ///     Function code of the Modbus command.
        /// </summary>
        private FunctionCode functionCode;

        #endregion

        #region ICommand members

        /// <summary>
        ///     Get the time for Timeout in us.
        /// </summary>
        public int TimeOut
        {
            get { return DefaultTimeout; }
        }

        /// <summary>
        ///     Bytes to send to the sensor.
        /// </summary>
        public byte[] CommandBytes { get; protected set; }

        /// <summary>
        /// Date at which the command was sent to the sensor.
        /// </summary>
        public DateTime SentDate { get; set; }

        /// <summary>
        ///     Determines if the command shall be logged.
        /// </summary>
        public bool Log
        {
            get { return true; }
        }

        /// <summary>
        ///     Decode the command response.
        /// </summary>
        /// <param name="message">Byte array to decode.</param>
        /// <returns>True if command was successfully decoded, false otherwise.</returns>
        public bool Decode(byte[] message)
        {
            // Stays false when the CRC check fails, so a corrupted frame never reaches
            // InternalDecode.
            var decodeResult = false;

            // The CRC covers the whole frame, including address and function code, and sits in its
            // last two bytes.
            if (Crc.CheckModbusCrc(message))
            {
                // Drops the two header bytes (address and function code) and the two CRC bytes. A
                // 9-byte reply gives 5 bytes: one byte count plus four data bytes.
                var responseLength = message.Length - HeaderLength - CrcLength;
                // The first byte is the replying sensor's address. What InternalDecode gets starts
                // at the byte count that follows the function code.
                decodeResult = InternalDecode(message[0], message.GetRange(HeaderLength, responseLength));
            }

            return decodeResult;
        }

        /// <summary>
        /// Check if an exception is raised and returns its matching message if this is the case.
        /// </summary>
        /// <param name="response">Raw information byte array to analyse.</param>
        /// <param name="message">Message translated from the raised exception.</param>
        /// <returns>True if an exception was raised by the sensor, false otherwise.</returns>
        public bool IsException(byte[] response, out string message)
        {
            message = string.Empty;

            // An exception reply is exactly 5 bytes: address, function code with 0x80 added,
            // exception code and CRC. It relies on functionCode set by the last Create call on
            // this instance.
            if (response.Length == 5 && response[1] == 0x80 + (byte)functionCode && Crc.CheckModbusCrc(response))
            {
                // Codes not listed here still count as an exception, but message stays empty.
                switch (response[2])
                {
                    case 0x01:
                        message = Translate.Modbus_ExceptionUnknownFunction;
                        break;
                    case 0x02:
                        message = Translate.Modbus_ExceptionIncorrectAddress;
                        break;
                    case 0x03:
                        message = Translate.Modbus_ExceptionIncorrectData;
                        break;
                    case 0x04:
                        message = Translate.Modbus_ExceptionModuleNotReady;
                        break;
                    case 0x05:
                        message = Translate.Modbus_ExceptionAcknowledgement;
                        break;
                    case 0x07:
                        message = Translate.Modbus_ExceptionNoAcknowledgement;
                        break;
                    case 0x08:
                        message = Translate.Modbus_ExceptionWritingFailed;
                        break;
                    case 0x09:
                        message = Translate.Modbus_ExceptionOverlap;
                        break;
                }

                // Returns true for every matched exception frame, whether or not its code has a
                // message.
                return true;
            }

            return false;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates command bytes for identification.
        /// </summary>
        /// <param name="sensorAddress">Adress of the sensor to interrogate.</param>
        /// <returns>Generated command bytes.</returns>
        protected byte[] CreateCommandCode(byte sensorAddress)
        {
            // Kept in a field so IsException can match the reply's function code against the last
            // request built.
            functionCode = FunctionCode.Identification;
            List<byte> command = new List<byte>
                                     {
                                         sensorAddress,
                                         (byte)functionCode,
                                     };
            // CRC is appended last, computed over every byte before it, low byte first.
            command.AddRange(Crc.CalculateModbusCrc(command.ToArray()));

            return command.ToArray();
        }

        /// <summary>
        ///     Creates command bytes for reading register.
        /// </summary>
        /// <param name="sensorAddress">Adress of the sensor to interrogate.</param>
        /// <param name="readAddress">Start adress to read.</param>
        /// <param name="length">Number of bytes to read.</param>
        /// <returns>Generated command bytes.</returns>
        protected byte[] CreateReadCommandCode(byte sensorAddress, ushort readAddress, ushort length)
        {
            // Overwrites any earlier function code, so IsException checks against this read.
            functionCode = FunctionCode.Read;

            List<byte> command = new List<byte>
                                     {
                                         sensorAddress,
                                         (byte)functionCode,
                                     };
            // Register address goes big-endian, high byte first, as the frame layout needs.
            command.AddRange(readAddress.GetReversedBytes());
            // length is in bytes but the frame carries a 16-bit register count, so it is halved. 4
            // bytes gives 2 registers. An odd length rounds down and loses one byte.
            command.AddRange(((ushort)(length / 2)).GetReversedBytes());
            command.AddRange(Crc.CalculateModbusCrc(command.ToArray()));

            return command.ToArray();
        }

        /// <summary>
        ///     Creates command bytes for writing memory.
        /// </summary>
        /// <param name="sensorAddress">Adress of the sensor to interrogate.</param>
        /// <param name="writeAddress">Start adress to write.</param>
        /// <param name="message">Message to write to memory.</param>
        /// <returns>Generated command bytes.</returns>
        protected byte[] CreateWriteCommandCode(byte sensorAddress, ushort writeAddress, byte[] message)
        {
            // Overwrites any earlier function code, so IsException checks against this write.
            functionCode = FunctionCode.Write;

            List<byte> command = new List<byte>();
            // Rounds up to whole 16-bit registers. A 5-byte message gives 3 registers.
            var nbRegisters = (ushort)Math.Ceiling(message.Length / 2.0);

            command.Add(sensorAddress);
            command.Add((byte)functionCode);
            command.AddRange(writeAddress.GetReversedBytes());
            command.AddRange(nbRegisters.GetReversedBytes());
            // The byte count is the register count times two, so it can be larger than
            // message.Length when the length is odd. The message itself is not padded. The count
            // wraps past 255 for messages over 254 bytes.
            command.Add((byte)(nbRegisters * 2));
            command.AddRange(message);
            command.AddRange(Crc.CalculateModbusCrc(command.ToArray()));

            return command.ToArray();
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected abstract bool InternalDecode(byte sensorAddress, IEnumerable<byte> response);

        #endregion
    };
}
