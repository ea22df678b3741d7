/*
 * Joins the application model and view without either one referring to the other. The constructor
 * subscribes to both sides' events before calling LoadModules. That order lets content-view and
 * error events raised while modules load reach the view. Model requests become view updates, and
 * view requests become model calls. Closing works in both directions: the model asks the view to
 * close, and a view close disposes the model.
 */
using Ralvavik.Common;
using Ralvavik.Resources;
using System;

namespace Ralvavik.Calibration.Main
{
    public class ApplicationPresenter
    {
        private IApplicationModel model;
        private IApplicationView view;

        public ApplicationPresenter(IApplicationModel model, IApplicationView view)
        {
            this.model = model;
            this.view = view;

            this.model.SetContentViewRequested += new EventHandler<ContentViewEventArgs>(model_SetContentViewRequested);
            this.model.ErrorOccurred += new EventHandler<Ralvavik.Common.ErrorEventArgs>(model_ErrorOccurred);
            this.model.CloseRequested += new EventHandler(model_CloseRequested);

            this.view.ChangeLanguageRequested += new EventHandler<LanguageEventArgs>(view_ChangeLanguageRequested);
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            this.view.GetCommandLogRequested += new EventHandler(view_GetCommandLogRequested);

            // Loading runs only after every handler is attached, so nothing raised during the load
            // is missed.
            this.model.LoadModules();

            this.view.SetLanguages(this.model.GetLanguages());
            this.view.SetVersion(this.model.Version);

        }

        void model_CloseRequested(object sender, EventArgs e)
        {
            view.Close();
        }

        void view_GetCommandLogRequested(object sender, EventArgs e)
        {
            view.SetCommandView(model.CommandLog);
        }


        /// <summary>
        /// CriticalError and Error each have a dedicated display. Every other severity is shown as
        /// a warning.
        /// </summary>
        void model_ErrorOccurred(object sender, Ralvavik.Common.ErrorEventArgs e)
        {
            switch (e.Severity)
            {
                case Severity.CriticalError:
                    view.DisplayCriticalError(e.Message);
                    break;
                case Severity.Error:
                    view.DisplayError(e.Message);
                    break;
                default:
                    view.DisplayWarning(e.Message);
                    break;
            }
        }

        void model_SetContentViewRequested(object sender, ContentViewEventArgs e)
        {
            view.SetContentView(e.View);
        }

        void view_ChangeLanguageRequested(object sender, LanguageEventArgs e)
        {
            // The new language is only stored here. The shown message tells the user that a
            // restart is needed before it takes effect.
            model.SetLanguage(e.Language);
            view.DisplayInformation(Translate.UI_RestartToApplyChanges);
        }

        void view_CloseRequested(object sender, EventArgs e)
        {
            // The view closing is the point where the model gives up its resources. Nothing else
            // in this class disposes it.
            model.Dispose();
        }
    }
}
