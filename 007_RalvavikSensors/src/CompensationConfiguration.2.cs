using System.Linq;
using Ralvavik.Calibration;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Compensation configuration read from the compensation library
    /// </summary>
    public class CompensationConfiguration
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id { get; private set; }
        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public string Unit { get; private set; }
        /// <summary>
        /// Gets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment { get; private set; }
        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        public float DefaultValue { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompensationConfiguration"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="defaultValue">The default value.</param>
        public CompensationConfiguration(int id, string comment, string unit, float defaultValue)
        {
            // Holds values only; nothing here checks the id against the library, so callers look
            // up by id and trust the first match cached by SensorLibrary.
            this.Id = id;
            this.Comment = comment;
            this.Unit = unit;
            // The default value is 0 when the library entry has no default value element, because
            // the loader starts from zero.
            this.DefaultValue = defaultValue;
        }
    }
}
