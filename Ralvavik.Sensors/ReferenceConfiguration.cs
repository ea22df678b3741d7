namespace Ralvavik.Sensors
{
    using Ralvavik.Calibration;

    /// <summary>
    /// Class representing a sequence of variable's references' configuration.
    /// </summary>
    public class ReferenceConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceConfiguration"/> class.
        /// </summary>
        /// <param name="reference">
        /// The reference.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        /// <param name="defaultValue">
        /// The default value.
        /// </param>
        /// <param name="unit">
        /// The unit.
        /// </param>
        public ReferenceConfiguration(Reference reference, string comment, float defaultValue, string unit)
        {
            // Values are stored without validation, and the unit and comment may be null. Only the
            // constructor sets them, because the setters are private.
            this.Reference = reference;
            this.Comment = comment;
            this.Unit = unit;
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public string Unit { get; private set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        public Reference Reference { get; private set; }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        public float DefaultValue { get; private set; }
    }   
}
