#region Using Directives
using System;

using Ralvavik.Sensors;
using Ralvavik.Resources;
using Ralvavik.Common;
using Ralvavik.Calibration;
#endregion

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Connects one parameter model to one parameter view: model events fill and select rows in the
    /// view, and view events become model calls.
    /// </summary>
    internal class ParameterPresenter
    {
       #region Private Members
        private IParameterModel model;
        private IParameterView view;
        #endregion

        #region Construction

        /// <summary>
        /// Both handler sets are attached once, here, so the presenter reacts to the model and view
        /// it was given for as long as they raise events.
        /// </summary>
        public ParameterPresenter(IParameterModel model, IParameterView view)
        {
            this.model = model;
            this.view = view;

            this.model.LoadCurrentCalibrationRequested += new EventHandler(model_LoadCurrentCalibrationRequested);
            this.model.EditRequested +=new EventHandler(model_EditRequested);
            this.model.CalibrationInformationAdded += new EventHandler<CalibrationInformationEventArgs>(model_CalibrationInformationAdded);

            // Some view events map to handlers with different names: the default factory
            // coefficients request goes to view_ResetCoefficientsRequested, and the offset and
            // slope requests go to the ...ModificationRequested handlers.
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            this.view.DetailLogRequested += new EventHandler<IndexEventArgs>(view_DetailLogRequested);
            this.view.SetDefaultFactoryCoefficientsRequested += new EventHandler(view_ResetCoefficientsRequested);
            this.view.ChangeOffsetRequested += new EventHandler(view_OffsetModificationRequested);
            this.view.ChangeSlopeRequested += new EventHandler(view_SlopeModificationRequested);
        }
        #endregion

        #region Model Events Handling

        /// <summary>
        /// Clears the current calibration rows and rebuilds them from the model. A calibration is
        /// selected only if the list is not empty and CurrentCalibrationIndex is not 0, so an index
        /// of 0 leaves the view's default selection.
        /// </summary>
        private void model_LoadCurrentCalibrationRequested(object sender, EventArgs e)
        {
            view.ResetCurrentCalibration();
            RefreshCurrentCalibration();
            if (model.CalibrationInformationList.Count != 0 && model.CurrentCalibrationIndex != 0)
            {
                view.SetCurrentCalibration(model.CurrentCalibrationIndex);
            }
        }

        /// <summary>
        /// Log calibrations are added without a site name and other types with one. Each added
        /// entry is then compared with CurrentCalibrationIndex, so the current calibration is
        /// selected when its own entry arrives.
        /// </summary>
        private void model_CalibrationInformationAdded(object sender, CalibrationInformationEventArgs e)
        {
            if (model.CalibrationType == CalibrationType.Log)
            {
                view.AddLog(e.CalibrationInformation.Index, e.CalibrationInformation.Date, e.CalibrationInformation.OperatorName);

            }
            else
            {
                view.AddSite(e.CalibrationInformation.Index, e.CalibrationInformation.Date, e.CalibrationInformation.SiteName, e.CalibrationInformation.OperatorName);
            }
            if (model.CurrentCalibrationIndex == e.CalibrationInformation.Index)
            {
                view.SetCurrentCalibration(model.CurrentCalibrationIndex);
            }
        }

        /// <summary>
        /// Passes the sensor serial number, parameter name, unit and a type-specific label to the
        /// view. It also passes whether the type is Site and whether the parameter config allows
        /// editing.
        /// </summary>
        private void model_EditRequested(object sender, EventArgs e)
        {
            String editedParameterUnit = model.Unit;
            String calParameterString;

            // Since log replacement and new points for the same calibration type, need to know which one to display
            if (model.CalibrationType == CalibrationType.Log)
                calParameterString = Translate.Sensor_CalibrationLogString;
            else
                calParameterString = Translate.Sensor_CalibrationSiteString;

            // Call views method for edit
            view.Edit(model.EditedSensor.SerialNumber, model.ParameterName, editedParameterUnit, calParameterString, (model.CalibrationType == CalibrationType.Site), model.parameterConfig.IsEditable);
        }
        #endregion

        #region Other Private Methods
        /// <summary>
        /// Adds one view row per current calibration result, with the range, status text,
        /// coefficients, units and status.
        /// </summary>
        private void RefreshCurrentCalibration()
        {
            foreach (CurrentCalibrationResult result in model.CurrentCalibrationResults)
            {
                String statusDescription = model.GetStatusDescription(result.Range);
                // A status description containing this literal substring is replaced as a whole by
                // the translated common range text. Any other description is shown as the model
                // returned it.
                if (statusDescription.Contains("0/14 pH"))
                    statusDescription = Translate.Sensor_PhCommonRange;
                view.AddCurrentCalibration(result.Range, statusDescription, result.Coefficients, result.Units, result.Status);
            }
        }
        #endregion

        #region View Events Handling

        private void view_DetailLogRequested(object sender, IndexEventArgs e)
        {
            model.DetailCalibration(e.Index);
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            model.Close();
        }

        /// <summary>
        /// Each step runs only if the previous one returned true. A failed save skips the reload,
        /// and the success message appears only when both succeed. This handler shows nothing on
        /// failure.
        /// </summary>
        private void view_ResetCoefficientsRequested(object sender, EventArgs e)
        {
            // Save coefficient
            bool result = model.SetDefaultFactoryCoefficients();
            // If save worked display new value in last calibration
            if (result)
            {
                result = model.LoadCurrentCalibration();
            }

            if (result)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        /// <summary>
        /// Reads the new value from view.offset at the moment of the request. After a successful
        /// save it calls Reload rather than LoadCurrentCalibration.
        /// </summary>
        private void view_OffsetModificationRequested(object sender, EventArgs e)
        {
            // Save coefficient
            bool result = model.SetOffset(view.offset);
            // If save worked display new value in last calibration
            if (result)
            {
                result = model.Reload();
            }

            if (result)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        /// <summary>
        /// Works like the offset handler but uses view.slope and SetSlope. The success message
        /// appears only if the save and the Reload both return true.
        /// </summary>
        private void view_SlopeModificationRequested(object sender, EventArgs e)
        {
            // Save coefficient
            bool result = model.SetSlope(view.slope);
            // If save worked display new value in last calibration
            if (result)
            {
                result = model.Reload();
            }

            if (result)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }

        }
        #endregion
    }
}
