/*
 * Connects a parameter-selection model to its view. The constructor subscribes to one model event
 * and four view events, and each handler moves data in one direction. A model refresh fills the
 * view with operator names, plus a name and unit for each parameter, chosen for the first sensor's
 * firmware version. Selecting a parameter loads its ranges and, for site calibration, its sites.
 * Selecting a site shows its name and dry weight status, and a calibration request hands the
 * view's current choices to the model.
 */
using System;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal class ParameterSelectionPresenter
    {
        private IParameterSelectionModel model;
        private IParameterSelectionView view;
        
        public ParameterSelectionPresenter(IParameterSelectionModel model, IParameterSelectionView view)
        {
            this.model = model;
            this.view = view;
            this.model.RefreshRequested += new EventHandler(model_RefreshRequested);
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            this.view.CalibrationRequested += new EventHandler(view_CalibrationRequested);
            this.view.ParameterSelectionChanged += new EventHandler(view_ParameterSelectionChanged);
            this.view.SiteSelectionChanged += new EventHandler(view_SiteSelectionChanged);
        }

        private void model_RefreshRequested(object sender, EventArgs e)
        {
            view.Initialise(model.OperatorNames);
            view.OperatorName = model.OperatorName;

            foreach (var parameter in model.ParameterList)
            {
                var sensor = model.Sensors.First();
                // Finds the first sensor's configuration entry whose value carries this
                // parameter's Id. Its key, cast to int, indexes the sensor's unit list. First
                // throws if no entry matches.
                var parameterType = (int)SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.Where(x => x.Value.Id == parameter.Id).First().Key;
                var deviceUnit = string.Empty;
                // Builds a version string from firmware and two-digit revision. For example,
                // firmware 2 with revision 5 gives "2.05", which Version.Parse reads as 2.5.
                var firmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");
                if (parameter.Extended)
                {
                    // Chooses the newest unit key not later than the firmware version. With keys
                    // 1.0 and 2.3 and firmware 2.5, key 2.3 is used. This relies on at least one
                    // key being at or below that version.
                    var key = parameter.extendedConfiguration.UnitList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);
                    deviceUnit = parameter.extendedConfiguration.UnitList[key];
                }
                else
                {
                    deviceUnit = sensor.ParameterUnits[parameterType];
                }
                // Display names follow the same newest-not-later rule as extended units.
                var nameKey = parameter.NameList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);
                view.AddParameter(parameter.Id, parameter.NameList[nameKey], deviceUnit);
            }
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            model.Close();
        }

        private void view_CalibrationRequested(object sender, EventArgs e)
        {
            model.Calibrate(view.OperatorName, view.SelectedParameterId, view.SelectedRange, view.SiteIndex, view.SiteName);
        }

        private void view_SiteSelectionChanged(object sender, EventArgs e)
        {
            // First throws if no parameter has the selected Id.
            var parameter = model.ParameterList.Where(x => x.Id == view.SelectedParameterId).First();
            var site = model.GetSiteName(parameter, view.SiteIndex);
            view.SetSiteInformation(site.Name, site.DryWeightStatus.GetDescription());
        }

        private void view_ParameterSelectionChanged(object sender, EventArgs e)
        {
            // First throws if no parameter has the selected Id.
            var parameter = model.ParameterList.Where(x => x.Id == view.SelectedParameterId).First();
            foreach (var range in parameter.RangeConfigurationList)
                view.AddRange(range.Key, range.Value.Comment);

            // Sites are listed only for parameters calibrated per site.
            if (parameter.CalibrationType == CalibrationType.Site)
            {
                var siteInformation = model.GetSiteInformation(parameter);
                foreach (var site in siteInformation)
                    view.AddSite(site.Date, site.Name);
            }
        }
    }
}
