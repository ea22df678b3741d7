/*
 * Presents the loaded module managers for the user to pick from. It fills the view once when
 * constructed, then forwards the view's two requests to the model. The presenter only keeps the
 * model and view references, with no other state. A chosen module travels back as its name only,
 * and the model decides what loading means.
 */
namespace Ralvavik.Calibration.Main
{
    using System;

    internal class ModuleSelectionPresenter
    {
        #region Private Fields

        private IModuleSelectionModel model;

        private IModuleSelectionView view;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleSelectionPresenter"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="view">The view.</param>
        public ModuleSelectionPresenter(IModuleSelectionModel model, IModuleSelectionView view)
        {
            this.model = model;
            this.view = view;

            // The view is filled before any handlers are attached, so events the view raises while
            // modules are being added never reach this presenter.
            this.InitialiseView();

            this.view.CloseRequested += new EventHandler(this.view_CloseRequested);
            this.view.LoadModuleRequested += new EventHandler<ModuleEventArgs>(this.view_LoadModuleRequested);
        }
        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Initialises the view.
        /// </summary>
        private void InitialiseView()
        {
            // Adds one entry per module manager, in the order the model lists them. Each entry
            // carries only the manager's name and icon.
            foreach (var module in this.model.ModuleManagers)
            {
                this.view.LoadModules(module.ModuleName, module.Icon);
            }
        }

        #region Handling View Events

        private void view_LoadModuleRequested(object sender, ModuleEventArgs e)
        {
            // Only the name from the event args is passed on, so the model has to resolve it to a
            // manager itself.
            this.model.LoadModule(e.ModuleName);
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            // Closing is left entirely to the model, and the view is not touched here.
            this.model.Close();
        }
        #endregion Handling View Events
        #endregion Private Methods
    }
}
