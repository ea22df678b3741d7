using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Communication
{
    /// <summary>
    /// Port adapter on a serial port: each command is sent and its response read before
    /// SendCommand returns (DataReceived is not raised under Mono, the reads are synchronous).
    /// </summary>
    internal class SerialPortAdapter : IPortAdapter
    {
        /// <summary>
        /// The serial port.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// If the echo of each command sent is read back and dropped (2-wire RS-485).
        /// </summary>
        private bool removeEcho;

        /// <summary>
        /// Event used to inform errors.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorEvent;

        /// <summary>
        /// Initialises a new instance of the SerialPortAdapter class.
        /// </summary>
        public SerialPortAdapter(string portName, int baudRate, int dataBits, StopBits stopBits, Parity parity, bool removeEcho)
        {
            this.serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
            this.removeEcho = removeEcho;
        }

        /// <summary>
        /// Gets if the port is open.
        /// </summary>
        public bool IsConnected
        {
            get { return this.serialPort != null && this.serialPort.IsOpen; }
        }

        /// <summary>
        /// Opens the port.
        /// </summary>
        /// <returns>If the port is open.</returns>
        public bool Open()
        {
            try
            {
                this.serialPort.Open();
            }
            catch (Exception ex)
            {
                this.OnError(Translate.Communication_SerialPortOpenError + " " + ex.Message, Error.PortError, Severity.Error, eventID.Error_Open_Com);
            }
            return this.serialPort.IsOpen;
        }

        /// <summary>
        /// Closes the port.
        /// </summary>
        /// <returns>If the port is closed.</returns>
        public bool Close()
        {
            try
            {
                this.serialPort.Close();
            }
            catch (Exception ex)
            {
                this.OnError(Translate.Communication_SerialPortCloseError + " " + ex.Message, Error.PortError, Severity.Error, eventID.Error_Disconnection);
            }
            return !this.serialPort.IsOpen;
        }

        /// <summary>
        /// Changes the speed of the open port.
        /// </summary>
        /// <param name="baudrate">The new speed.</param>
        /// <returns>If the speed was changed.</returns>
        public bool ChangeBaudrate(int baudrate)
        {
            try
            {
                this.serialPort.BaudRate = baudrate;
                return true;
            }
            catch (Exception ex)
            {
                this.OnError(Translate.Communication_SerialPortErrorOccurred + " " + ex.Message, Error.PortError, Severity.Error, eventID.Error_WriteCommand);
                return false;
            }
        }

        /// <summary>
        /// Sends a command and reads its response: every failure is raised through ErrorEvent
        /// before this returns.
        /// </summary>
        /// <param name="command">The command to send.</param>
        public void SendCommand(ICommand command)
        {
            byte[] response;
            try
            {
                this.serialPort.DiscardInBuffer();
                command.SentDate = DateTime.Now;
                if (command.Log)
                {
                    CommandLog.WriteCommand(command.CommandBytes);
                }
                this.serialPort.Write(command.CommandBytes, 0, command.CommandBytes.Length);
                if (this.removeEcho)
                {
                    this.Read(command.CommandBytes.Length, command.TimeOut, null);
                }
                // A broadcast gets no response: the sensors are given the time to act on it.
                if (command.ResponseLength == 0)
                {
                    Thread.Sleep(command.TimeOut);
                    return;
                }
                response = this.Read(command.ResponseLength, command.TimeOut, command);
            }
            catch (Exception ex)
            {
                this.OnError(Translate.Communication_SerialPortWriteCommandFailed + " " + ex.Message, Error.PortError, Severity.Error, eventID.Error_WriteCommand);
                return;
            }

            if (command.Log && response.Length > 0)
            {
                CommandLog.WriteResponse(response);
            }

            string exceptionMessage;
            if (command.IsException(response, out exceptionMessage))
            {
                this.OnError(exceptionMessage, Error.Exception, Severity.Error, eventID.Error_WriteCommand);
            }
            else if (response.Length == 0)
            {
                this.OnError(Translate.Communication_SerialPortWriteCommandTimeOut, Error.PortError, Severity.Warning, eventID.Error_WriteCommand);
            }
            else if (response.Length < command.ResponseLength)
            {
                this.OnError(Translate.Communication_SerialPortIncompleteData, Error.PortError, Severity.Warning, eventID.Error_WriteCommand);
            }
            else if (!command.Decode(response))
            {
                // Decode fails on a wrong CRC, which is what two sensors answering together give.
                this.OnError(Translate.Communication_CommandDecodeError, Error.Crc, Severity.Warning, eventID.Error_WriteCommand);
            }
        }

        /// <summary>
        /// Reads up to length bytes, until timeOut ms pass; stops early on an exception frame.
        /// </summary>
        /// <param name="length">Number of bytes to read.</param>
        /// <param name="timeOut">Time to wait, in ms.</param>
        /// <param name="command">The command whose exception frame ends the read, or null.</param>
        /// <returns>The bytes read.</returns>
        private byte[] Read(int length, int timeOut, ICommand command)
        {
            byte[] buffer = new byte[length];
            int count = 0;
            string exceptionMessage;
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (count < length && stopwatch.ElapsedMilliseconds < timeOut)
            {
                this.serialPort.ReadTimeout = Math.Max(1, timeOut - (int)stopwatch.ElapsedMilliseconds);
                try
                {
                    count += this.serialPort.Read(buffer, count, length - count);
                }
                catch (TimeoutException)
                {
                    break;
                }
                if (command != null && count == 5 && command.IsException(buffer.GetRange(0, 5), out exceptionMessage))
                {
                    length = count;
                }
            }
            return buffer.GetRange(0, count);
        }

        /// <summary>
        /// Raises the error event, and logs the error.
        /// </summary>
        private void OnError(string message, Error error, Severity severity, eventID id)
        {
            CommandLog.WriteError(message, severity);
            EventHandler<ErrorEventArgs> handler = this.ErrorEvent;
            if (handler != null)
            {
                handler.Invoke(this, new ErrorEventArgs(message, error, severity, (int)id));
            }
        }

        /// <summary>
        /// Closes and releases the port.
        /// </summary>
        public void Dispose()
        {
            if (this.serialPort != null)
            {
                this.serialPort.Dispose();
                this.serialPort = null;
            }
        }
    }
}
