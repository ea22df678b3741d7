namespace Ralvavik.Calibration
{
    /// <summary>
    /// The FactoryProvider.
    /// </summary>
    internal static class FactoryProvider
    {
        /// <summary>
        /// Gets or sets the command factory.
        /// </summary>
        /// <value>The command factory.</value>
        public static ICommandFactory CommandFactory { get; set; }

        /// <summary>
        /// Gets or sets the protocol factory.
        /// </summary>
        /// <value>The protocol factory.</value>
        public static IProtocolFactory ProtocolFactory { get; set; }

        /// <summary>
        /// Gets or sets the port adapter factory.
        /// </summary>
        /// <value>The port adapter factory.</value>
        public static Ralvavik.Communication.PortAdapterFactory PortAdapterFactory { get; set; }
    }
}
