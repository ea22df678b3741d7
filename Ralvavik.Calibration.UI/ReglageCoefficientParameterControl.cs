using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.ComponentModel;

using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
    /// <summary>
    /// \~ENGLISH
    /// Represents a user control displaying and allowing edition of the Slope and Offset
    /// parameters.
    /// \~FRENCH
    /// Contrôle d'utilisateur permettant d'afficher et éditer les paramètres de pente
    /// et d'ordonnée à l'origine
    /// \~
    /// \date 15/12/2010
    /// </summary>
    public partial class ReglageCoefficientParameterControl : UserControl
    {
        #region Public attributes
        /// <summary>
        /// \~ENGLISH Gets or sets the Offset value. \~FRENCH Obtient ou définit la valeur de \c %Offset.
        /// </summary>
        /// <value>
        /// \~ENGLISH The Offset value. \~FRENCH La valeur de \c %Offset à l'origine.
        /// </value>
        public float Offset;

        /// <summary>
        /// \~ENGLISH Gets or sets the Slope value. \~FRENCH Obtient ou définit la valeur de \c %Pente (Slope).
        /// </summary>
        /// <value>
        /// \~ENGLISH The Slope value. \~FRENCH La valeur de la \c %Pente.
        /// </value>
        public float Slope;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// \~ENGLISH Initializes a new instance of the ReglageCoefficientParameterControl class. \~FRENCH Initialise une nouvelle
        /// instance de la classe ReglageCoefficientParameterControl.
        /// </summary>
        public ReglageCoefficientParameterControl()
        {
            InitializeComponent();

            // At design time the placeholder texts and visible panels are kept so the layout stays
            // editable.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                LocalizeComponent();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// \~ENGLISH Clears this instance. \~FRENCH Nettoie l'instance courante.
        /// </summary>
        public void ClearContent()
        {
            offsetValue.Text = "";
            Offset = 0;

            slopeValue.Text = "";
            Slope = 0;

            // Both rows are hidden again until the next Add.
            slopePanel.Hide();
            offsetPanel.Hide();
        }

        /// <summary>
        /// \~ENGLISH Localizes this component in the current user language. \~FRENCH Localise ce composant dans la langue de l'utilisateur courant.
        /// </summary>
        public void LocalizeComponent()
        {
            coefficientsLabel.Text = Translate.UI_ParametersCoefficient;
            slopeLabel.Text = Translate.UI_ParameterPente;
            offsetLabel.Text = Translate.UI_ParameterOffset;

            OffsetToolTip = new ToolTip(components);
            PenteToolTip = new ToolTip(components);

            OffsetToolTip.SetToolTip(changeOffsetButton, Translate.UI_ValidateChangeOffset);
            PenteToolTip.SetToolTip(changeSlopeButton, Translate.UI_ValidateChangePente);

            // Both rows stay hidden until Add shows the matching one.
            slopePanel.Hide();
            offsetPanel.Hide();
        }

        /// <summary>
        /// \~ENGLISH Adds a value to this control. \~FRENCH Ajoute une valeur à ce contrôle.
        /// </summary>
        /// <param name="type">
        /// \~ENGLISH Type of Value to add ("offset" or "slope"). \~FRENCH Type de valeur à ajouter ("offset" ou "slope").
        /// </param>
        /// <param name="value">
        /// \~ENGLISH Value to be added. \~FRENCH Valeur à ajouter.
        /// </param>
        public void Add(string type, float value)
        {
            // The match is exact and case-sensitive. Any other type string changes nothing.
            if (type == "offset")
            {
                offsetValue.Text = value.ToFormattedString();
                // The field is set to 0 here. It takes a number only when the validation button
                // parses the box text.
                Offset = 0;
                offsetPanel.Show();
            }
            if (type == "slope")
            {
                slopeValue.Text = value.ToFormattedString();
                Slope = 0;
                slopePanel.Show();
            }
        }
        #endregion

        #region Events launchers
        /// <summary>
        /// \~ENGLISH Occurs when a change Offset is requested. \~FRENCH Se produit lorsqu'un changement d'Offset est requis.
        /// </summary>
        public event EventHandler ChangeOffsetRequested;

        /// <summary>
        /// \~ENGLISH Occurs when a change Slope is requested. \~FRENCH Se produit lorsqu'un changement de Pente est requis.
        /// </summary>
        public event EventHandler ChangeSlopeRequested;
        #endregion

        #region Events handlers
        private void changeOffsetButton_Click(object sender, EventArgs e)
        {
            float newValue;

            // Parsed with the current thread culture, so under fr-FR "1,5" is accepted and "1.5"
            // is not. NumberStyles.Float allows a sign, a decimal point and an exponent but no
            // thousands separator. On failure Offset keeps its previous value and no event is
            // raised.
            if (float.TryParse(offsetValue.Text, NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out newValue))
            {
                // A single ErrorProvider serves both boxes, so Clear also removes a pending error
                // mark on the slope box.
                errorProvider.Clear();
                // Assigned before raising the event so that handlers read the new Offset.
                Offset = newValue;
                if (ChangeOffsetRequested != null)
                {
                    ChangeOffsetRequested(this, EventArgs.Empty);
                }
            }
            else
            {
                errorProvider.SetError(offsetValue, Translate.UI_IncorrectFormat);
            }
        }

        private void changementPenteButton_Click(object sender, EventArgs e)
        {
            float newValue;

            // Same culture rules as the offset. A failed parse leaves Slope unchanged and raises
            // nothing.
            if (float.TryParse(slopeValue.Text, NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out newValue))
            {
                // This also clears an error mark shown on the offset box.
                errorProvider.Clear();
                Slope = newValue;
                if (ChangeSlopeRequested != null)
                {
                    ChangeSlopeRequested(this, EventArgs.Empty);
                }
            }
            else
            {
                errorProvider.SetError(slopeValue, Translate.UI_IncorrectFormat);
            }

        }
        #endregion
 
    }
}
