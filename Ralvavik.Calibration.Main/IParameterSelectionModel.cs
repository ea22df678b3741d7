using System;
using System.Collections.Generic;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for choosing the operator, parameter, range and site before a calibration starts.
    /// Initialise must succeed before the lists are read.
    /// </summary>
    interface IParameterSelectionModel : IModel
    {
        /// <summary>
        /// Raised after Calibrate has stored the choices, so the host can start the calibration
        /// steps.
        /// </summary>
        event EventHandler CalibrationRequested;
        /// <summary>
        /// Asks for the parameter and site lists to be rebuilt.
        /// </summary>
        event EventHandler RefreshRequested;
        /// <summary>
        /// Errors found while preparing the calibration are reported here.
        /// </summary>
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Gets the range of the calibration
        /// </summary>
        Range Range { get; }

        /// <summary>
        /// Gets the operator's name
        /// </summary>
        string OperatorName { get; }

        /// <summary>
        /// Gets the site name
        /// </summary>
        string SiteName { get; }

        /// <summary>
        /// Gets the operator names
        /// </summary>
        IEnumerable<string> OperatorNames { get; }

        /// <summary>
        /// Gets the site index
        /// </summary>
        int SiteIndex { get; }

        /// <summary>
        /// Gets the parameter list
        /// </summary>
        IList<ParameterConfiguration> ParameterList { get; }

        /// <summary>
        /// Gets the selected parameter ID
        /// </summary>
        int SelectedParameterID { get; }

        /// <summary>
        /// Gets the sensors
        /// </summary>
        IEnumerable<Sensor> Sensors { get; }

        /// <summary>
        /// Gets the dry weight status
        /// </summary>
        DryWeightStatus DryWeightStatus { get; }

        /// <summary>
        /// Gets the information for the calibration
        /// </summary>
        /// <param name="operatorName">The operator's name</param>
        /// <param name="parameterId">The parameter's ID</param>
        /// <param name="range">The range</param>
        void Calibrate(string operatorName, int parameterId, Range range, int siteIndex, string siteName);

        /// <summary>
        /// Initialises the view
        /// </summary>
        /// <param name="sensors">The sensors</param>
        /// <returns>True if success or false otherwise</returns>
        bool Initialise(IEnumerable<Sensor> sensors);

        /// <summary>
        /// Gets th site information for a parameter
        /// </summary>
        /// <param name="parameter">The parameter</param>
        /// <returns>The site information</returns>
        IList<SiteInformation> GetSiteInformation(ParameterConfiguration parameter);

        /// <summary>
        /// Gets the site name for a parameter
        /// </summary>
        /// <param name="parameter">The parameter</param>
        /// <param name="siteIndex">The site index</param>
        /// <returns>The site name</returns>
        SiteInformation GetSiteName(ParameterConfiguration parameter, int siteIndex);
    }
}
