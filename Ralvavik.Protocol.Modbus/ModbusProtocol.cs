using Ralvavik.Calibration;

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// The Modbus protocol: its commands are in this assembly, addresses go from 1 to 247.
    /// </summary>
    public class ModbusProtocol : IProtocol
    {
        /// <summary>
        /// Name of the assembly holding the commands, also their namespace.
        /// </summary>
        public string AssemblyName
        {
            get { return "Ralvavik.Protocol.Modbus"; }
        }

        /// <summary>
        /// Lowest sensor address (0 is the broadcast address).
        /// </summary>
        public int MinimumAddress
        {
            get { return 1; }
        }

        /// <summary>
        /// Highest sensor address.
        /// </summary>
        public int MaximumAddress
        {
            get { return 247; }
        }
    }
}
