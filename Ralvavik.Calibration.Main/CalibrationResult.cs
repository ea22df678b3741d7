namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// It's the <c>CalibrationResult</c> class
    /// </summary>
    internal class CalibrationResult
    {
        #region C'Tors

        /// <summary>
        /// Every value is set once here and the setters are private, so a result cannot change
        /// after it is built. The parameter order differs from the property order, so arguments
        /// must be matched by position with care.
        /// </summary>
        public CalibrationResult(string description, Reference reference, Coefficient coefficient, float referenceValue, float coefficientValue, float grossValue, CoefficientStatus coefficientStatus)
        {
            this.Description = description;
            this.Reference = reference;
            this.Coefficient = coefficient;
            this.ReferenceValue = referenceValue;
            this.GrossValue = grossValue;
            this.CoefficientValue = coefficientValue;
            this.CoefficientStatus = coefficientStatus;
        }
        #endregion

        #region Properties

        /// <summary>
        /// gets the Description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// gets the Reference.
        /// </summary>
        public Reference Reference { get; private set; }

        /// <summary>
        /// gets the Coefficient.
        /// </summary>
        public Coefficient Coefficient { get; private set; }

        /// <summary>
        /// gets the CoefficientStatus.
        /// </summary>
        public CoefficientStatus CoefficientStatus { get; private set; }

        /// <summary>
        /// gets the CoefficentValue.
        /// </summary>
        public float CoefficientValue { get; private set; }

        /// <summary>
        /// gets the GrossValue.
        /// </summary>
        public float GrossValue { get; private set; }

        /// <summary>
        /// gets the ReferenceValue.
        /// </summary>
        public float ReferenceValue { get; private set; }
        #endregion
    }
}
