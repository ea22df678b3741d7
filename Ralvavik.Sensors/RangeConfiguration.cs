namespace Ralvavik.Sensors
{
    using System.Collections.Generic;

    /// <summary>
    /// Class representing a sequence of variable range's configuration.
    /// </summary>
    public class RangeConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RangeConfiguration"/> class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="comment">
        /// The comment.
        /// </param>
        /// <param name="stepConfigurationList">
        /// The step configuration list.
        /// </param>
        public RangeConfiguration(int id, string comment, IList<StepConfiguration> stepConfigurationList)
        {
            // StepConfigurationList keeps the caller's list reference. Steps added or removed
            // through that list are visible here, and a null list is kept.
            this.Id = id;
            this.Comment = comment;
            this.StepConfigurationList = stepConfigurationList;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Gets the step configuration list.
        /// </summary>
        public IList<StepConfiguration> StepConfigurationList { get; private set; }
    }
}
