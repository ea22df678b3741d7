/*
 * Builds a protocol implementation by loading the assembly named after a configured root plus the
 * protocol enum name, then instantiating the configured type from it by reflection.
 */
using System.Reflection;
using Ralvavik.Common;

namespace Ralvavik.Calibration
{
    internal class ProtocolFactory : IProtocolFactory
    {
        private const string Dot = ".";

        public IProtocol CreateProtocol(Protocol protocol)
        {
            string assemblyName = Properties.Settings.Default.ProtocolAssemblyRoot + Dot + protocol.ToString();
            string typeName = assemblyName + Dot + Properties.Settings.Default.Protocol;
            return (IProtocol)Assembly.Load(assemblyName).CreateInstance(typeName);
        }
    }
}
