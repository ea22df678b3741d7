namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// The calibration history value.
    /// </summary>
    public class CalibrationInformation
    {
        #region C'Tors

        /// <summary>
        /// Initializes a new instance of the  <see cref="CalibrationInformation"/> class.
        /// The calibration information's  C'Tor
        /// </summary>
        /// <param name="index">
        /// The index
        /// </param>
        public CalibrationInformation(int index)
        {
            // The short constructors set the text fields to empty strings instead of null, so
            // readers of the record never see null for a field that was not supplied.
            this.Index = index;
            this.Date = string.Empty;
            this.OperatorName = string.Empty;
            this.SiteName = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the  <see cref="CalibrationInformation"/> class.
        /// The calibration information's  C'Tor
        /// </summary>
        /// <param name="index">
        /// The index
        /// </param>
        /// <param name="date">
        /// The date
        /// </param>
        /// <param name="operatorName"> 
        /// The operator name
        /// </param>
        public CalibrationInformation(int index, string date, string operatorName) : this(index)
        {
            // The date and operator name are stored as given, and null passes through unchanged.
            this.Date = date;
            this.OperatorName = operatorName;
        }

        /// <summary>
        /// Initializes a new instance of the  <see cref="CalibrationInformation"/> class.
        /// The calibration information's  C'Tor
        /// </summary>
        /// <param name="index">
        /// The index
        /// </param>
        /// <param name="date">
        /// The date
        /// </param>
        /// <param name="siteName">
        /// The site name
        /// </param>
        /// <param name="operatorName">
        /// The operator name
        /// </param>
        public CalibrationInformation(int index, string date, string siteName, string operatorName) : this(index, date, operatorName)
        {
            // Set last, after the chained constructors have filled the other fields, so a null
            // siteName is stored as null.
            this.SiteName = siteName;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Index.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the Date.
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        /// Gets the Operator Name.
        /// </summary>
        public string OperatorName { get; private set; }

        /// <summary>
        /// Gets the site Name.
        /// </summary>
        public string SiteName { get; private set; }

        #endregion
    }
}
