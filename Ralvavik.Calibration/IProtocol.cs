namespace Ralvavik.Calibration
{
    /// <summary>
    /// A protocol: the assembly holding its commands and its address range.
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// Name of the assembly holding the commands, also their namespace.
        /// </summary>
        string AssemblyName { get; }

        /// <summary>
        /// Lowest sensor address.
        /// </summary>
        int MinimumAddress { get; }

        /// <summary>
        /// Highest sensor address.
        /// </summary>
        int MaximumAddress { get; }
    }
}
