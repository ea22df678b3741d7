namespace Ralvavik.Sensors
{
    /// <summary>
    /// Class representing a sequence of variable's compensations' configuration.
    /// </summary>
    public class CompensationConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompensationConfiguration"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        /// <param name="unit">
        /// The unit.
        /// </param>
        /// <param name="defaultValue">
        /// The default value.
        /// </param>
        public CompensationConfiguration(int id, string comment, string unit, float defaultValue)
        {
            // Id is the only publicly settable member. The comment, unit and default value stay
            // fixed after construction.
            this.Id = id;
            this.Comment = comment;
            this.Unit = unit;
            // DefaultValue is stored as given. Any float value is accepted, including NaN.
            // The default value is 0 when the library entry has no default value element, because
            // the loader starts from zero.
            this.DefaultValue = defaultValue;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public string Unit { get; private set; }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        public float DefaultValue { get; private set; }
    }
}
