/*
 * Connects a calibration log model to its view. When the model raises EditRequested, the view is
 * filled with the sensor, parameter, range, date and operator. It then gets one result row for
 * each calibration result, and site details only for site calibrations. View requests to rename
 * the site, load or close are passed to the model. A success message is shown when a rename or
 * load succeeds.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    internal class LogPresenter
    {
        private ILogModel model;
        private ILogView view;

        public LogPresenter(ILogModel model, ILogView view)
        {
            this.model = model;
            this.view = view;

            this.model.EditRequested += this.model_EditRequested;

            this.view.ChangeSiteNameRequested += this.view_ChangeSiteNameRequested;
            this.view.CloseRequested += this.view_CloseRequested;
            this.view.LoadRequested += this.view_LoadRequested;
        }

        private void model_EditRequested(object sender, EventArgs e)
        {
            this.view.Edit(this.model.SensorName, this.model.ParameterName, this.model.GetRangeDescription(), this.model.CalibrationInformation.Date, this.model.CalibrationInformation.OperatorName);

            foreach (var item in this.model.CalibrationResultList)
            {
                string referenceUnit = this.model.GetReferenceUnit(item.Reference);
                string coefficientUnit = this.model.GetCoefficientUnit(item.Coefficient);
                // Rows whose status Is SensorNotAvailable are still added, but with the visible
                // flag false.
                bool visibleAttribute = !item.CoefficientStatus.Is(CoefficientStatus.SensorNotAvailable);

                this.view.AddResult(item.Description, item.ReferenceValue, referenceUnit, item.CoefficientValue, item.GrossValue, coefficientUnit, item.CoefficientStatus, visibleAttribute);
            }

            // Site name and dry-weight status are shown only for site calibrations; other types
            // skip this step.
            if (this.model.CalibrationType == Sensors.CalibrationType.Site)
            {
                this.view.EditSite(this.model.CalibrationInformation.SiteName, this.model.DryWeightStatus);
            }
        }

        private void view_ChangeSiteNameRequested(object sender, EventArgs e)
        {
            // If the model refuses the new name, the view's site name is written back with the
            // value read before the call.
            string oldName = this.view.SiteName;
            bool viewValidation = this.model.ChangeSiteName(this.view.SiteName);

            if (viewValidation)
            {
                this.view.DisplayMessage(Ralvavik.Resources.Translate.Main_ActionSuccessfull);
            }
            else
            {
                this.view.SiteName = oldName;
            }
        }

        private void view_LoadRequested(object sender, EventArgs e)
        {
            // A failed load shows no message and leaves the view as it is.
            bool loadStatus = this.model.Load();

            if (loadStatus)
            {
                this.view.DisplayMessage(Ralvavik.Resources.Translate.Main_ActionSuccessfull);
            }
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            this.model.Close();
        }
    }
}
