using System;

namespace Ralvavik.Communication
{
    /// <summary>
    /// A command sent on the bus by a port adapter.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Bytes to send to the sensor.
        /// </summary>
        byte[] CommandBytes { get; }

        /// <summary>
        /// Length in bytes of the expected response, 0 when none is expected (broadcast).
        /// </summary>
        int ResponseLength { get; }

        /// <summary>
        /// Time to wait for the response, in ms.
        /// </summary>
        int TimeOut { get; }

        /// <summary>
        /// Date at which the command was sent to the sensor.
        /// </summary>
        DateTime SentDate { get; set; }

        /// <summary>
        /// Determines if the command shall be logged.
        /// </summary>
        bool Log { get; }

        /// <summary>
        /// Decode the command response.
        /// </summary>
        /// <param name="message">Byte array to decode.</param>
        /// <returns>True if command was successfully decoded, false otherwise.</returns>
        bool Decode(byte[] message);

        /// <summary>
        /// Check if an exception is raised and returns its matching message if this is the case.
        /// </summary>
        /// <param name="response">Raw information byte array to analyse.</param>
        /// <param name="message">Message translated from the raised exception.</param>
        /// <returns>True if an exception was raised by the sensor, false otherwise.</returns>
        bool IsException(byte[] response, out string message);
    }
}
