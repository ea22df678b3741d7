using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main.Properties;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    ///     Model class of the parameter selection module.
    /// </summary>
    internal class ParameterSelectionModel : IParameterSelectionModel
    {
        /// <summary>
        ///     A collection of parameters storing site information for dry weight status
        /// </summary>
        private IDictionary<ParameterConfiguration, IList<SiteInformation>> parameterSites;

        /// <summary>
        ///     Sensor manager instance.
        /// </summary>
        private SensorManager sensorManager;

        /// <summary>
        ///     Initializes a new instance of ParameterSelectionModel class.
        /// </summary>
        /// <param name="sensorManager">Sensor Manager instance.</param>
        public ParameterSelectionModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
            this.ParameterList = new List<ParameterConfiguration>();
            this.parameterSites = new Dictionary<ParameterConfiguration, IList<SiteInformation>>();
        }

        /// <summary>
        ///     Occurs when close button is pressed.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        ///     Occurs when calibrate button is pressed.
        /// </summary>
        public event EventHandler CalibrationRequested;

        /// <summary>
        ///     Occurs when model is ready to refresh.
        /// </summary>
        public event EventHandler RefreshRequested;

        /// <summary>
        ///     Occurs when error happens in the module.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        /// <summary>
        ///     Gets a collection of operator names stored in the application registry.
        /// </summary>
        public IEnumerable<string> OperatorNames
        {
            get
            {
                string names = ApplicationRegistry.Read(Settings.Default.RegistryNames);

                // Splitting an empty string would give one empty name, so an empty registry value
                // returns no names instead.
                return (names == string.Empty)
                           ? (IEnumerable<string>)new List<string>()
                           : names.Split(Settings.Default.RegistryCharSeparator.ToCharArray());
            }
        }

        /// <summary>
        ///     Gets the selected parameter ID.
        /// </summary>
        public int SelectedParameterID { get; private set; }

        /// <summary>
        ///     Gets the user's name entered.
        /// </summary>
        public string OperatorName { get; private set; }

        /// <summary>
        ///     Gets the name of the site entered.
        /// </summary>
        public string SiteName { get; private set; }

        /// <summary>
        ///     Gets the location of site.
        /// </summary>
        public int SiteIndex { get; private set; }

        /// <summary>
        ///     Gets the dry weight status.
        /// </summary>
        public DryWeightStatus DryWeightStatus { get; private set; }

        /// <summary>
        ///     Gets the selected parameter range.
        /// </summary>
        public Range Range { get; private set; }

        /// <summary>
        ///     Gets the sensors that are found on the port.
        /// </summary>
        public IEnumerable<Sensor> Sensors { get; private set; }

        /// <summary>
        ///     Gets the parameter list.
        /// </summary>
        public IList<ParameterConfiguration> ParameterList { get; private set; }

        /// <summary>
        ///     Gets the parameter calibration information.
        /// </summary>
        /// <param name="parameter">Parameter configuration.</param>
        /// <returns>Calibration sites.</returns>
        public IList<SiteInformation> GetSiteInformation(ParameterConfiguration parameter)
        {
            // Throws KeyNotFoundException for a parameter that has no stored sites, for example
            // one without a postponable step or any parameter when several sensors are connected.
            return this.parameterSites[parameter];
        }

        /// <summary>
        ///     Get the list of parameters which is suppported by all the sensors.
        /// </summary>
        /// <param name="sensors">Sensors found on the port.</param>
        /// <returns>True if operation is successful; otherwise, false.</returns>
        public bool Initialise(IEnumerable<Sensor> sensors)
        {
            bool success = true;

            this.Sensors = sensors;
            // Clears the results of any earlier call, so sites and parameters from a previous set
            // of sensors are not kept.
            this.parameterSites.Clear();
            this.ParameterList.Clear();

            //Resets parameter/range/site selections
            this.SelectedParameterID = 0;
            // Resets selections so a choice made for the previous sensors is not carried into the
            // new list.
            this.SiteIndex = 0;
            this.SiteName = string.Empty;
            this.Range = (Range)0;

            // This is a lazy query. LoadSensorConfiguration runs again each time it is enumerated,
            // here by both the SelectMany and the foreach.
            var sensorConfigurations =
                sensors.Select(x => SensorLibrary.LoadSensorConfiguration(x.StringId));

            //Get a list of supported parameters based on the sensor
            IEnumerable<ParameterConfiguration> supportedParameters =
                sensorConfigurations.SelectMany(x => x.ParameterConfigurationList.Values)
                    .Where(x => x.IsCalibratable)
                    .Distinct();

            foreach (SensorConfiguration sensor in sensorConfigurations)
            {
                supportedParameters = supportedParameters.Intersect(sensor.ParameterConfigurationList.Values);
            }

            this.ParameterList = supportedParameters.ToList();

            // Site logs are read from exactly one sensor. With zero or several sensors the else
            // branch runs and parameterSites stays empty. With zero sensors ParameterList is
            // already empty.
            if (sensors.Count() == 1)
            {
                //Gets the list of sites for parameter which has a postponable step
                if (this.ParameterList.Count(x => x.CalibrationType == CalibrationType.Site) > 0)
                {
                    IProgressable progress = FactoryProvider.ViewFactory.CreateDefaultProgressForm();

                    progress.SetTitle(Translate.Main_LoadingParameterSelectionMessage);

                    ProgressManager progressManager = new ProgressManager(progress);
                    // Errors raised while the progress form runs are passed on through this
                    // model's ErrorOccurred.
                    progressManager.ErrorOccurred += (x, y) => { this.OnErrorOccurred(y); };

                    // Matches the ten sites read per parameter, so progress goes from 1 to 10 for
                    // each TypeA parameter.
                    progressManager.Maximum = 10;
                    progressManager.Run(delegate
                    {
                        string date;
                        string operatorName;
                        string siteName;

                        foreach (
                            ParameterConfiguration parameter in
                                this.ParameterList.Where(x => x.CalibrationType == CalibrationType.Site))
                        {
                            IList<SiteInformation> sites = new List<SiteInformation>();

                            StepConfiguration step =
                                parameter.RangeConfigurationList.Values.SelectMany(x => x.StepConfigurationList)
                                    .FirstOrDefault(x => x.IsPosponable);

                            if (step != null)
                            {
                                // Sites are numbered 1 to 10. Position i - 1 of the sites list
                                // holds site i, which is why callers subtract one from SiteIndex.
                                for (int i = 1; i <= 10; i++)
                                {
                                    progressManager.UpdateMessage(Translate.Main_LoadingCalibrationLogIndexMessage + i);
                                    progressManager.ReportProgress(i);

                                    DryWeightStatus status = DryWeightStatus.Unknown;

                                    Parameter parameterEnumObj =
                                        SensorLibrary.LoadSensorConfiguration(sensors.First().StringId)
                                            .ParameterConfigurationList.Where(
                                                x => x.Value == parameter).First().Key;

                                    //Get log details
                                    success = this.sensorManager.GetCalibrationInformation(sensors.First(),
                                                                                           parameterEnumObj,
                                                                                           i,
                                                                                           out date,
                                                                                           out operatorName,
                                                                                           out siteName);

                                    //Get dry weight status for the site
                                    if (success)
                                    {
                                        success = this.sensorManager.GetDryWeightStatus(sensors.First(),
                                                                                        i,
                                                                                        step.CoefficientConfiguration
                                                                                            .Coefficient,
                                                                                        out status);
                                    }

                                    // On the first failed read, the sites gathered so far for this
                                    // parameter are dropped.
                                    if (!success)
                                    {
                                        break;
                                    }

                                    sites.Add(new SiteInformation(date, siteName, status));
                                }

                                // A failure also stops the remaining parameters. success stays
                                // false, so no refresh is raised and Initialise returns false.
                                if (!success)
                                {
                                    break;
                                }

                                this.parameterSites.Add(parameter, sites);
                            }
                        }
                    });
                }
            }
            else
            {
                // No site data is collected for several sensors, so TypeA parameters, which need
                // it, are withheld from the list.
                this.ParameterList =
                    this.ParameterList.Where(x => x.CalibrationType != CalibrationType.Site).ToList();
            }

            //Notify views to refresh
            if (success)
            {
                // Raised only after a successful load. It is skipped when there are no
                // subscribers.
                if (this.RefreshRequested != null)
                {
                    this.RefreshRequested(this, EventArgs.Empty);
                }
            }

            return success;
        }

        /// <summary>
        ///     Triggers close view.
        /// </summary>
        public void Close()
        {
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Triggers the start calibration process.
        /// </summary>
        /// <param name="operatorName">Operator's name.</param>
        /// <param name="parameterId">Parameter ID.</param>
        /// <param name="range">Parameter range.</param>
        /// <param name="siteIndex">Location of site.</param>
        /// <param name="siteName">Name of site.</param>
        public void Calibrate(string operatorName, int parameterId, Range range, int siteIndex, string siteName)
        {
            this.OperatorName = operatorName.TrimEnd().TrimStart();
            this.Range = range;
            this.SiteIndex = siteIndex;
            this.SiteName = siteName;
            this.SelectedParameterID = parameterId;

            // A stored status exists only for parameters that were read at Initialise. For all
            // others it is Unknown.
            if (this.parameterSites.Count(x => x.Key.Id == parameterId) > 0)
            {
                // siteIndex is 1-based here. For example, site 3 is element 2, and it must not
                // exceed the number of sites stored.
                this.DryWeightStatus = this.parameterSites
                    .Where(x => x.Key.Id == parameterId)
                    .First().Value.ElementAt(siteIndex - 1).DryWeightStatus;
            }
            else
            {
                this.DryWeightStatus = DryWeightStatus.Unknown;
            }

            string names = ApplicationRegistry.Read(Settings.Default.RegistryNames);

            // The name is appended only when it is not already stored, so repeated calibrations by
            // one operator do not grow the list.
            if (!names.Split(Settings.Default.RegistryCharSeparator.ToCharArray()).Contains(operatorName))
            {
                names = names == string.Empty ? operatorName : names + Settings.Default.RegistryCharSeparator + operatorName;
                ApplicationRegistry.Write(Settings.Default.RegistryNames, names);
            }

            //Notify that calibration process is ready to start
            if (this.CalibrationRequested != null)
            {
                // Raised after every selection and the operator name are stored, so handlers can
                // read them from the model.
                this.CalibrationRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Gets the site information for a parameter.
        /// </summary>
        /// <param name="parameter">Parameter configuration.</param>
        /// <param name="siteIndex">Site index.</param>
        /// <returns>Site information.</returns>
        public SiteInformation GetSiteName(ParameterConfiguration parameter, int siteIndex)
        {
            // siteIndex is 1-based. A value of 0, or one past the stored count, throws
            // ArgumentOutOfRangeException.
            return this.parameterSites[parameter].ElementAt(siteIndex - 1);
        }

        /// <summary>
        ///     Notifies that an error happens in the module.
        /// </summary>
        /// <param name="error">Error information.</param>
        private void OnErrorOccurred(ErrorEventArgs error)
        {
            if (this.ErrorOccurred != null)
            {
                this.ErrorOccurred(this, error);
            }
        }
    }
}
