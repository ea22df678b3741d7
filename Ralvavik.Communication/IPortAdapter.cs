using System;

namespace Ralvavik.Communication
{
    /// <summary>
    /// The link to the sensors' bus.
    /// </summary>
    public interface IPortAdapter : IDisposable
    {
        /// <summary>
        /// Raised for every failure, before the call that met it returns.
        /// </summary>
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorEvent;

        /// <summary>
        /// Gets if the port is open.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Opens the port.
        /// </summary>
        /// <returns>If the port is open.</returns>
        bool Open();

        /// <summary>
        /// Closes the port.
        /// </summary>
        /// <returns>If the port is closed.</returns>
        bool Close();

        /// <summary>
        /// Changes the speed of the open port.
        /// </summary>
        /// <param name="baudrate">The new speed.</param>
        /// <returns>If the speed was changed.</returns>
        bool ChangeBaudrate(int baudrate);

        /// <summary>
        /// Sends a command and waits for its response (or its time out).
        /// </summary>
        /// <param name="command">The command to send.</param>
        void SendCommand(ICommand command);
    }
}
