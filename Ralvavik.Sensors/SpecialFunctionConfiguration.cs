using System.Linq;
using Ralvavik.Calibration;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Special function configuration, read from the special function library
    /// </summary>
    public class SpecialFunctionConfiguration
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialFunctionConfiguration"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public SpecialFunctionConfiguration(string name)
        {
            // Holds only a name.
            this.Name = name;
        }
    }
}
