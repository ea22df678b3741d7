/*
 * Picks a status image from the project resources for measurement, coefficient and stability
 * states. Each method maps a state to one resource image and falls back to a shared blank bitmap
 * when no case matches.
 */
using System.Drawing;

using Ralvavik.Calibration.UI.Properties;

namespace Ralvavik.Calibration.UI
{
    using Resources = Ralvavik.Calibration.UI.Properties.Resources;

    static class RalvavikIcon
    {
        /// <summary>
        /// Blank 16 by 16 image, so an unmatched state still yields an image instead of null.
        /// </summary>
        public static Image EmptyIcon = new Bitmap(16, 16);

        public static Image GetMeasureStatusIcon(MeasureStatus measureStatus)
        {
            switch (measureStatus)
            {
                case MeasureStatus.Ok: return Resources.ok;
                case MeasureStatus.DimensionsOutOfLimits:
                case MeasureStatus.WeightOutOfLimits:
                case MeasureStatus.LongStabilityTime:
                // All four limit and timing statuses share the info icon.
                case MeasureStatus.ShortStabilityTime: return Resources.info;
                case MeasureStatus.NoStability: return Resources.question;
                case MeasureStatus.OffLimits: return Resources.warning;
                case MeasureStatus.NotAvailable: return Resources.error;
            }
            // Any status not listed above falls through to the blank icon.
            return EmptyIcon;
        }

        public static Image GetCoefficientStatusIcon(CoefficientStatus coefficientStatus)
        {
            // Checks run in order, so when Is matches several states the earliest one wins, for
            // example Saturation over OffLimits.
            if (coefficientStatus.Is(CoefficientStatus.Saturation))
            {
                return Resources.and;
            }

            if (coefficientStatus.Is(CoefficientStatus.Contamination))
            {
                return Resources.sharp;
            }

            if (coefficientStatus.Is(CoefficientStatus.OffLimits))
            {
                return Resources.warning;
            }

            if (coefficientStatus.Is(CoefficientStatus.ForceOverridenInHistoric))
            {
                return Resources.historic;
            }

            if (coefficientStatus.Is(CoefficientStatus.Ok))
            {
                return Resources.ok;
            }

            return EmptyIcon;
        }

        public static Image GetStabilityIcon(bool isStable)
        {
            return isStable ? Resources.ok : Resources.error;
        }
    }
}
