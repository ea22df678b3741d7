using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Resources;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Information configuration, read from the information library
    /// </summary>
    public class InformationConfiguration
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id { get; private set; }
        /// <summary>
        /// Gets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationConfiguration"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="comment">The comment.</param>
        public InformationConfiguration(int id, string comment)
        {
            // Id is the key the information cache is searched by, so two instances with the same
            // id are never created through SensorLibrary.
            this.Id = id;
            // The comment is already translated, or empty when the library entry has no comment
            // element.
            this.Comment = comment;
        }
    }
}
