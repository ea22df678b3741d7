namespace Ralvavik.Sensors
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class representing a sequence extended parameter's configuration.
    /// </summary>
    public class ExtendedParameterConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedParameterConfiguration"/> class.
        /// </summary>
        /// <param name="valueAdress">
        ///  The value memory adress.
        /// </param>
        /// <param name="statusAdress">
        ///  The status memory adress.
        /// </param>
        /// <param name="unitList">
        /// The unit's list.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        public ExtendedParameterConfiguration(ushort valueAdress, ushort statusAdress, IDictionary<Version, string> unitList, string description)
        {
            // Both addresses are 16-bit, so values range from 0 to 65535. They are stored as
            // given, with no check that the two differ.
            this.valueAdress = valueAdress;
            this.statusAdress = statusAdress;
            // The dictionary is stored by reference, keyed by Version. The caller's later changes
            // show through, and a null argument is kept.
            this.UnitList = unitList;
            this.Description = description;
        }

        /// <summary>
        /// Gets the list of units.
        /// </summary>
        public IDictionary<Version, string> UnitList { get; private set; }

        /// <summary>
        /// Gets or sets the value memory adress.
        /// </summary>
        public ushort valueAdress { get; set; }

        /// <summary>
        ///  Gets or sets the status memory adress.
        /// </summary>
        public ushort statusAdress { get; set; }

        /// <summary>
        ///  Gets or sets the description.
        /// </summary>
        public string Description { get; set; }
    }
}
