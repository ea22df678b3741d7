using System;
using System.Linq;
using Ralvavik.Calibration;

namespace Ralvavik.Sensors
{
    /// <summary>
    /// Step configuration, read from the step library. The flags are independent booleans and
    /// nothing here checks their combinations, such as read-only together with electronic zero.
    /// </summary>
    public class StepConfiguration
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public int Id { get; private set; }
        /// <summary>
        /// Boolean describing if a step can be postponed
        /// (the sensor may be calibrated without coefficient at the time)
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is postponable; otherwise, <c>false</c>.
        /// </value>
        public bool IsPosponable { get; private set; }
        /// <summary>
        /// Gets a value indicating whether this configuration is electronic zero.
        /// </summary>
        /// <value>
        ///     true if this configuration is electronic zero; otherwise, false.
        /// </value>
        public bool IsElectronicZero { get; private set; }
        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        ///     true if this instance is read only; otherwise, false.
        /// </value>
        public bool IsReadOnly { get; private set; }
        /// <summary>
        /// Desribes if the step is optional
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is optional; otherwise, <c>false</c>.
        /// </value>
        public bool IsOptional { get; private set; }
        /// <summary>
        /// Describes if the step can be saved without a coefficient value
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [no coef]; otherwise, <c>false</c>.
        /// </value>
        public bool NoCoef { get; private set; }
        /// <summary>
        /// Gets the coefficient configuration.
        /// </summary>
        /// <value>
        /// The coefficient configuration.
        /// </value>
        public CoefficientConfiguration CoefficientConfiguration { get; private set; }
        /// <summary>
        /// Gets the reference configuration.
        /// </summary>
        /// <value>
        /// The reference configuration.
        /// </value>
        public ReferenceConfiguration ReferenceConfiguration { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StepConfiguration"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="coefficient">The coefficient.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="isPostponable">if set to <c>true</c> [is postponable].</param>
        /// <param name="isElectronicZero">if set to <c>true</c> [is electronic zero].</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        /// <param name="isOptional">if set to <c>true</c> [is optional].</param>
        /// <param name="noCoef">if set to <c>true</c> [no coef].</param>
        public StepConfiguration(int id, CoefficientConfiguration coefficient, ReferenceConfiguration reference, bool isPostponable, bool isElectronicZero, bool isReadOnly, bool isOptional, bool noCoef)
        {
            // Values are fixed at construction; the properties have private setters.
            this.Id = id;
            // Null when the step has no coefficient in the library.
            this.CoefficientConfiguration = coefficient;
            // Null when the step has no reference in the library.
            this.ReferenceConfiguration = reference;
            // Each flag defaults to false when its attribute is absent from the step library.
            this.IsPosponable = isPostponable;
            this.IsElectronicZero = isElectronicZero;
            this.IsReadOnly = isReadOnly;
            this.IsOptional = isOptional;
            this.NoCoef = noCoef;
        }
    }
}
