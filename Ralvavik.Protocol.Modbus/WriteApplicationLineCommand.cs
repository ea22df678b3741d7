/*
 * Sends one application line as raw bytes, without address or function-code framing, and reads a
 * one-byte reply. In that reply, 'E' means failure and 'K' marks the last line. IsException always
 * reports no exception, so Decode alone judges the reply.
 */
using Ralvavik.Calibration;
using Ralvavik.Communication;
using Ralvavik.Common;
using System;
using System.Linq;

namespace Ralvavik.Protocol.Modbus
{
    public class WriteApplicationLineCommand : IWriteApplicationLineCommand, IBroadcastLineCommand
    {
        private const char ErrorCode = 'E';

        private const char StopCode = 'K';

        private const int DefaultTimeout = 10000;

        public int ResponseLength
        {
            get
            {
                return 1;
            }
        }

        public DateTime SentDate { get; set; }

        public int TimeOut
        {
            get
            {
                return DefaultTimeout;
            }
        }

        /// <summary>
        /// Refreshed by every Decode, so it reflects only the latest reply.
        /// </summary>
        public bool LastLine { get; private set; }

        public byte[] CommandBytes { get; protected set; }

        #region ILoggable Members

        public bool Log
        {
            get
            {
                return false;
            }
        }

        #endregion

        public void Encode(string applicationLine)
        {
            CommandBytes = applicationLine.GetBytes();
        }

        /// <summary>
        /// First() throws on an empty message, so at least one byte must arrive.
        /// </summary>
        public bool Decode(byte[] message)
        {
            // Any first byte other than 'E' counts as success, including 'K', which also ends the
            // sequence.
            var success = message.First() != ErrorCode;

            LastLine = message.First() == StopCode;

            return success;
        }

        public bool IsException(byte[] response, out string message)
        {
            message = string.Empty;

            return false;
        }
    }
}
