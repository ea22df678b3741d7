using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Parameter configuration read from the parameters library
    /// </summary>
    public class ParameterConfiguration
    {
        /// <summary>
        /// Gets or sets the compensation configurations.
        /// </summary>
        /// <value>
        /// The compensation configurations.
        /// </value>
        public IDictionary<Compensation, CompensationConfiguration> CompensationConfigurations { get; set; }
        /// <summary>
        /// Gets or sets the information configurations.
        /// </summary>
        /// <value>
        /// The information configurations.
        /// </value>
        public IDictionary<MeasureStatus, InformationConfiguration> InformationConfigurations { get; set; }
        /// <summary>
        /// Gets or sets the range configurations.
        /// </summary>
        /// <value>
        /// The range configurations.
        /// </value>
        public IDictionary<Range, RangeConfiguration> RangeConfigurations { get; set; }

        /// <summary>
        /// Null unless the parameter library entry has an extended element.
        /// </summary>
        public ExtendedParameterConfiguration extendedConfiguration;

        /// <summary>
        /// Gets or sets the calibration.
        /// </summary>
        /// <value>
        /// The calibration.
        /// </value>
        public CalibrationType CalibrationType { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public IDictionary<Version, string> Name { get; set; }
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is calibratable.
        /// </summary>
        /// <value>
        ///     true if this instance is calibratable; otherwise, false.
        /// </value>
        public bool IsCalibratable { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this parameter is editable.
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this parameter is extended.
        /// </summary>
        public bool Extended { get; set; }

        /// <summary>
        /// Gets or sets the complementary parameter, -1 if none.
        /// </summary>
        public int ComplementParam { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterConfiguration"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <param name="calibrationType">Type of the calibration.</param>
        /// <param name="isCalibratable">if set to <c>true</c> [is calibratable].</param>
        /// <param name="informationConfigurations">The information configurations.</param>
        /// <param name="compensationConfigurations">The compensation configurations.</param>
        /// <param name="rangeConfigurations">The range configurations.</param>
        public ParameterConfiguration(int id, IDictionary<Version, string> name, CalibrationType calibrationType, bool isCalibratable, IDictionary<MeasureStatus, InformationConfiguration> informationConfigurations, IDictionary<Compensation, CompensationConfiguration> compensationConfigurations, IDictionary<Range, RangeConfiguration> rangeConfigurations)
        {
            // Name maps a version to a translated name; it is empty when the library entry has no
            // name elements.
            Name = name;
            CalibrationType = calibrationType;
            // Id and the calibratable flag together form the cache key in SensorLibrary, so they
            // are read-only.
            this.Id = id;
            this.IsCalibratable = isCalibratable;
            // Always holds the four statuses the loader adds, plus any from the library.
            InformationConfigurations = informationConfigurations;
            // Keys are flag values: 2^n * 16 for compensation number n.
            CompensationConfigurations = compensationConfigurations;
            // Keys are the range numbers from the library, each with its own ordered steps.
            RangeConfigurations = rangeConfigurations;
        }
    }
}
