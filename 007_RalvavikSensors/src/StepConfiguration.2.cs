namespace Ralvavik.Sensors
{
    /// <summary>
    /// Constraints for one calibration step; the flags are fixed at construction except NoCoef.
    /// </summary>
    public class StepConfiguration
    {
        /// <summary>
        /// The flags are independent booleans and nothing here checks their combinations, such as
        /// read-only together with electronic zero.
        /// </summary>
        public StepConfiguration(
            int id,
            CoefficientConfiguration coefficientConfiguration,
            ReferenceConfiguration referenceConfiguration,
            bool isPosponable,
            bool isElectronicZero,
            bool isReadOnly,
            bool isOptional,
            bool noCoef)
        {
            Id = id;
            this.CoefficientConfiguration = coefficientConfiguration;
            ReferenceConfiguration = referenceConfiguration;
            IsPosponable = isPosponable;
            IsElectronicZero = isElectronicZero;
            IsReadOnly = isReadOnly;
            IsOptional = isOptional;
            NoCoef = noCoef;
        }

        /// <summary>
        ///   The coefficient constraint use by the step
        /// </summary>
        public CoefficientConfiguration CoefficientConfiguration { get; private set; }
        /// <summary>
        ///   The constraint use by the reference
        /// </summary>
        public ReferenceConfiguration ReferenceConfiguration { get; private set; }
        /// <summary>
        ///   Indicates if the sensor may be calibrate without coefficient at the time.
        /// </summary>
        public bool IsPosponable { get; private set; }
        /// <summary>
        ///   Indicates if the reference is editable or not
        /// </summary>
        public bool IsReadOnly { get; private set; }
        /// <summary>
        ///   The step ID
        /// </summary>
        public int Id { get; private set; }
        /// <summary>
        ///   Indicates if the reference is use as a new zero or not
        /// </summary>
        public bool IsElectronicZero { get; private set; }
        /// <summary>
        ///   Indicates if the step can be executed or not
        /// </summary>
        public bool IsOptional { get; private set; }

        /// <summary>
        /// Settable after construction, unlike the other flags, so its value may differ from the
        /// one passed in.
        /// </summary>
        public bool NoCoef { get; set; }
    }
}
