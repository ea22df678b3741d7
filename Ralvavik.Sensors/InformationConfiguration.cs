namespace Ralvavik.Sensors
{
    /// <summary>
    /// Class representing a sequence of measure status information.
    /// </summary>
    public class InformationConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InformationConfiguration"/> class.
        /// </summary>
        public InformationConfiguration()
        {
            // The Id of -1 and the empty comment mark a status with no configured information.
            // ParameterConfiguration inserts these defaults for statuses the caller left out.
            this.Id = -1;
            this.Comment = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationConfiguration"/> class.
        /// </summary>
        /// <param name="id">
        /// The identifier.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        public InformationConfiguration(int id, string comment)
        {
            // The Id and comment are stored without validation, so a null comment is kept as null.
            this.Id = id;
            // The comment is already translated, or empty when the library entry has no comment
            // element.
            this.Comment = comment;
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        public string Comment { get; private set; }
    }
}
