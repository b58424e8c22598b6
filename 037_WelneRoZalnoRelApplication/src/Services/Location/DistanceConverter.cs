/*
 * Maps the platform distance unit setting either to a text code or to the application's UnitMode,
 * and converts meter or kilometer amounts with factors from Constants.MathConstants. Conversions
 * take and return nullable doubles, so a null amount passes through the lifted multiplication as
 * null.
 */
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;
using WelneRo.ZalnoRel.Application.AppConstants;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public static class DistanceConverter
    {
        public static string GetUnitModeCode(DistanceUnitMode unitMode)
        {
            switch (unitMode)
            {
                case DistanceUnitMode.Imperial:
                    return "imperial";
                case DistanceUnitMode.Metric:
                    return "metric";
                // An unknown mode yields null here, whereas GetUnitMode falls back to Imperial for
                // the same input.
                default:
                    return null;
            }
        }

        public static UnitMode GetUnitMode(DistanceUnitMode unitMode)
        {
            switch (unitMode)
            {
                case DistanceUnitMode.Imperial:
                    return UnitMode.Imperial;
                case DistanceUnitMode.Metric:
                    return UnitMode.Metric;
                default:
                    // Any unlisted mode is treated as Imperial rather than failing.
                    return UnitMode.Imperial;
            }
        }

        public static double? GetConvertedDistanceFromMeters(double? metersAmount, DistanceUnitMode unitMode)
        {
            switch (unitMode)
            {
                case DistanceUnitMode.Imperial:
                    return GetMilesFromMeters(metersAmount);
                case DistanceUnitMode.Metric:
                    return GetKilometersFromMeters(metersAmount);
                // An unlisted mode gives null even for a non-null amount, which callers cannot
                // tell apart from a missing distance.
                default:
                    return null;
            }
        }

        public static double? GetMilesFromMeters(double? metersAmount)
        {
            // Scales by the per-meter factor; a null amount gives null.
            return metersAmount * Constants.MathConstants.MilesInMeter;
        }

        public static double? GetKilometersFromMeters(double? metersAmount)
        {
            return metersAmount * Constants.MathConstants.KilometersInMeter;
        }

        public static double? GetMilesFromKilometers(double? kilometersAmount)
        {
            return kilometersAmount * Constants.MathConstants.MilesInKilometer;
        }
    }
}
