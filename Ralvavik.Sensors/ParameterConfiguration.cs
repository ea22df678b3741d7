namespace Ralvavik.Sensors
{
    using System;
    using System.Collections.Generic;
    using Ralvavik.Calibration;

    /// <summary>
    /// Class representing a sequence of bootloader's configuration.
    /// </summary>
    public class BootloaderConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BootloaderConfiguration"/> class.
        /// </summary>
        /// <param name="baudrate">
        /// The baudrate.
        /// </param>
        /// <param name="bootloaderEndAddress">
        /// The bootloader end address.
        /// </param>
        /// <param name="timeToEraseMemory">
        /// The time to erase memory.
        /// </param>
        public BootloaderConfiguration(int baudrate, int bootloaderEndAddress, int timeToEraseMemory)
        {
            // All three values are stored as given with no range check. Zero or negative values
            // are accepted.
            this.Baudrate = baudrate;
            this.BootloaderEndAddress = bootloaderEndAddress;
            this.TimeToEraseMemory = timeToEraseMemory;
        }

        /// <summary>
        /// Gets or sets the baudrate.
        /// </summary>
        public int Baudrate { get; set; }

        /// <summary>
        /// Gets or sets the bootloader end address.
        /// </summary>
        public int BootloaderEndAddress { get; set; }

        /// <summary>
        /// Gets or sets the time to erase memory.
        /// </summary>
        public int TimeToEraseMemory { get; set; }
    }

    /// <summary>
    /// Class representing a sequence of variable parameter's configuration.
    /// </summary>
    public class ParameterConfiguration
    {
        /// <summary>
        ///  Extended part of parameter configuration.
        ///  Null unless the parameter library entry has an extended element.
        /// </summary>
        public ExtendedParameterConfiguration extendedConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterConfiguration"/> class.
        /// </summary>
        /// <param name="id">
        /// The identifier.
        /// </param>
        /// <param name="nameList">
        /// The name list.
        /// </param>
        /// <param name="calibrationType">
        /// The calibration type.
        /// </param>
        /// <param name="isCalibratable">
        /// if set to <c>true</c> [is calibratable].
        /// </param>
        /// <param name="informationList">
        /// The information list.
        /// </param>
        /// <param name="compensationList">
        /// The compensation list.
        /// </param>
        /// <param name="rangeList">
        /// The range list.
        /// </param>
        public ParameterConfiguration(
            int id, 
            IDictionary<Version, string> nameList, 
            CalibrationType calibrationType, 
            bool isCalibratable, 
            IDictionary<MeasureStatus, InformationConfiguration> informationList, 
            IDictionary<Compensation, CompensationConfiguration> compensationList, 
            IDictionary<Range, RangeConfiguration> rangeList)
        {
            // The dictionaries and lists are stored by reference, not copied. Changes made through
            // the caller's reference show up here.
            this.Id = id;
            this.NameList = nameList;
            this.IsCalibratable = isCalibratable;
            this.CalibrationType = calibrationType;
            this.InformationConfigurationList = informationList;
            this.CompensationConfigurationList = compensationList;
            this.RangeConfigurationList = rangeList;

            // Every MeasureStatus value gets an entry, so later lookups by status never miss a
            // key. Statuses the caller did not supply get a default InformationConfiguration with
            // Id -1 and an empty comment. An empty dictionary ends up with one placeholder per
            // enum value.
            foreach (MeasureStatus status in Enum.GetValues(typeof(MeasureStatus)))
            {
                // Entries the caller supplied are kept as they are and never overwritten. The
                // check also prevents Add from throwing on a duplicate key.
                if (!this.InformationConfigurationList.ContainsKey(status))
                {
                    // This writes into the caller's dictionary, because the property keeps the
                    // passed reference. The caller therefore sees the added placeholders, and a
                    // read-only dictionary or a null argument makes this loop throw.
                    this.InformationConfigurationList.Add(status, new InformationConfiguration());
                }
            }

            // New parameters always start as not editable. The setter is public, so callers decide
            // when to change it.
            this.IsEditable = false;

            // Extended starts false whether or not extendedConfiguration is set later. The two are
            // set separately and are not kept in step here.
            this.Extended = false;
            // A value of -1 means no complement parameter has been assigned. Any real value has to
            // be set afterwards through the public setter.
            this.ComplementParam = -1;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the name list.
        /// </summary>
        public IDictionary<Version, string> NameList { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is calibratable.
        /// </summary>
        public bool IsCalibratable { get; private set; }

        /// <summary>
        /// Gets the info list.
        /// </summary>
        public IDictionary<MeasureStatus, InformationConfiguration> InformationConfigurationList { get; private set; }

        /// <summary>
        /// Gets the compensation list.
        /// </summary>
        public IDictionary<Compensation, CompensationConfiguration> CompensationConfigurationList { get; private set; }

        /// <summary>
        /// Gets the range list.
        /// </summary>
        public IDictionary<Range, RangeConfiguration> RangeConfigurationList { get; private set; }

        /// <summary>
        /// Gets the type of the calibration.
        /// </summary>
        public CalibrationType CalibrationType { get; private set; }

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
    }
    
}
