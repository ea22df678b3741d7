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
    }
}
