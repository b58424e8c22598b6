/*
 * Converts distances given in meters into miles or kilometres, choosing by a DistanceUnitMode, and
 * maps that mode to a lowercase code string. A null amount passes through every conversion as
 * null, because the multiplication is on a nullable double.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public static class DistanceConverter
    {
        public static string GetUnitModeCode(DistanceUnitMode unitMode)
        {
            // Any enum value other than Imperial or Metric gives null rather than throwing.
            return unitMode switch
                 {
                     DistanceUnitMode.Imperial => "imperial",
                     DistanceUnitMode.Metric => "metric",
                     _ => null
                 };
        }

        /// <summary>
        /// For example, 1500 meters gives 1500 * 0.000621371 = 0.9320565 under Imperial and 1.5
        /// under Metric; an unmatched mode gives null.
        /// </summary>
        public static double? GetConvertedDistanceFromMeters(double? metersAmount, DistanceUnitMode unitMode)
        {
            return unitMode switch
                 {
                     DistanceUnitMode.Imperial => GetMilesFromMeters(metersAmount),
                     DistanceUnitMode.Metric => GetKilometersFromMeters(metersAmount),
                     _ => null
                 };
        }

        public static double? GetMilesFromMeters(double? metersAmount)
        {
            const double meterToMileMultiplier = 0.000621371;
            return metersAmount * meterToMileMultiplier;
        }

        public static double? GetKilometersFromMeters(double? metersAmount)
        {
            const double meterToKilometerMultiplier = 0.001;
            return metersAmount * meterToKilometerMultiplier;
        }

        public static double? GetMilesFromKilometers(double? kilometersAmount)
        {
            const double kilometerToMileMultiplier = 0.621371;
            return kilometersAmount * kilometerToMileMultiplier;
        }
    }
}
