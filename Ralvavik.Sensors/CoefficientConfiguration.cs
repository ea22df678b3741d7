namespace Ralvavik.Sensors
{
    using Ralvavik.Calibration;

    /// <summary>
    /// Class representing a sequence of variable's coefficients' configuration.
    /// </summary>
    public class CoefficientConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoefficientConfiguration"/> class.
        /// </summary>
        /// <param name="coefficient">
        /// The coefficient.
        /// </param>
        /// <param name="information">
        /// The information.
        /// </param>
        /// <param name="tolerance">
        /// The tolerance.
        /// </param>
        /// <param name="unit">
        /// The unit.
        /// </param>
        public CoefficientConfiguration(Coefficient coefficient, string information, float tolerance, string unit)
        {
            // Every value is stored as given, with no check on the tolerance's sign or range. The
            // strings may be null.
            this.Coefficient = coefficient;
            this.Information = information;
            this.Tolerance = tolerance;
            this.Unit = unit;
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public string Unit { get; private set; }

        /// <summary>
        /// Gets the information.
        /// </summary>
        public string Information { get; private set; }

        /// <summary>
        /// Gets the coefficient.
        /// </summary>
        public Coefficient Coefficient { get; private set; }

        /// <summary>
        /// Gets the tolerance.
        /// </summary>
        public float Tolerance { get; private set; }
    }
}
