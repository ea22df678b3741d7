namespace Ralvavik.Common
{
    using System;

    /// <summary>
    /// Event data of an error: its message, category, severity and event code.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="id">The event code (an eventID value).</param>
        public ErrorEventArgs(string message, Severity severity, int id)
        {
            this.Message = message;
            this.Severity = severity;
            this.IDMessage = id;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="error">The error category.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="id">The event code (an eventID value).</param>
        public ErrorEventArgs(string message, Error error, Severity severity, int id)
            : this(message, severity, id)
        {
            this.Error = error;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the error category.
        /// </summary>
        public Error Error { get; private set; }

        /// <summary>
        /// Gets the severity.
        /// </summary>
        public Severity Severity { get; private set; }

        /// <summary>
        /// Gets the event code.
        /// </summary>
        public int IDMessage { get; private set; }
    }
}
