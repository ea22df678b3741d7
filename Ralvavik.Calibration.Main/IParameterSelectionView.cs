using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Screen for choosing the calibration inputs; the model reads its selected values when a
    /// calibration is requested.
    /// </summary>
    public interface IParameterSelectionView : IView
    {
        /// <summary>
        /// Raised when another site is picked, so the site name and dry weight status can be shown
        /// again.
        /// </summary>
        event EventHandler SiteSelectionChanged;
        /// <summary>
        /// Raised when another parameter is picked, so its ranges and sites can be listed again.
        /// </summary>
        event EventHandler ParameterSelectionChanged;
        /// <summary>
        /// The model reads the operator, parameter, range and site from this view when it handles
        /// this event.
        /// </summary>
        event EventHandler CalibrationRequested;

        /// <summary>
        /// Gets and sets the name of the operator
        /// </summary>
        string OperatorName { get; set; }

        /// <summary>
        /// Gets the selected range
        /// </summary>
        Range SelectedRange { get; }

        /// <summary>
        /// Gets the selected parameter id
        /// </summary>
        int SelectedParameterId { get; }

        /// <summary>
        /// Gets the site name
        /// </summary>
        string SiteName { get; }

        /// <summary>
        /// Gets the site index
        /// </summary>
        int SiteIndex { get; }

        /// <summary>
        /// Adds a new parameter to the dropdown
        /// </summary>
        /// <param name="parameterId">The parameter id</param>
        /// <param name="description">The parameter description</param>
        void AddParameter(int parameterId, string description, string unit);

        /// <summary>
        /// Adds a new range to the dropdown
        /// </summary>
        /// <param name="range">The range</param>
        /// <param name="description">The range description</param>
        void AddRange(Range range, string description);

        /// <summary>
        /// Adds a new site to the dropdown
        /// </summary>
        /// <param name="date">The site's date</param>
        /// <param name="siteName">The site name</param>
        void AddSite(string date, string siteName);

        /// <summary>
        /// Sets the site information
        /// </summary>
        /// <param name="dryWeightStatus">The dry weight status</param>
        /// <param name="siteName">The site name</param>
        void SetSiteInformation(string siteName, string dryWeightStatus);

        /// <summary>
        /// Initialise the view
        /// </summary>
        /// <param name="operatorNames">The operator names</param>
        void Initialise(IEnumerable<string> operatorNames);
    }
}
