using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Communication
{
    /// <summary>
    /// Port tools.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Gets the names of the ports of a kind present on this computer.
        /// </summary>
        /// <param name="port">The kind of port.</param>
        /// <returns>The port names, sorted.</returns>
        public static IEnumerable<string> GetAvailablePorts(Port port)
        {
            string[] prefixes;
            switch (port)
            {
                case Port.SP:
                    prefixes = new[] { "/dev/ttyS" };
                    break;
                case Port.USB:
                    prefixes = new[] { "/dev/ttyUSB", "/dev/ttyACM" };
                    break;
                default:
                    throw new NotSupportedException(Translate.Communication_PortNotSupported);
            }
            return SerialPort.GetPortNames().Where(name => prefixes.Any(prefix => name.StartsWith(prefix))).OrderBy(name => name).ToList();
        }
    }
}
