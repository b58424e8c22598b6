/*
 * Groups app-wide constants by area: log output format, order and cache timing, and tag keys for
 * combo bundles, menus and products. It also holds input length limits, map defaults and unit
 * conversion factors. Most are compile-time constants. Order.BasketSize is a settable static
 * property, so its value can change at run time and affects every reader.
 */
using System;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.AppConstants
{
    public static class Constants
    {
        /// <summary>
        /// Output template with placeholders for the timestamp and its offset, source context,
        /// level, message, a newline and the exception.
        /// </summary>
        public const string LogTemplate =
            "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{SourceContext:l}] [{Level:l}] {Message:lj}{NewLine}{Exception}";

        public static class Order
        {
            /// <summary>
            /// Starts at 10. Unlike the other Order members it can be assigned at run time.
            /// </summary>
            public static int BasketSize { get; set; } = 10;

            public static TimeSpan ExpirationTime { get; } = TimeSpan.FromMinutes(15);

            public static long OrderProductIdUndefined { get; } = -1;
        }

        public static class Cache
        {
            /// <summary>
            /// Menu data and user context use very different lifetimes: 15 minutes against 365
            /// days.
            /// </summary>
            public static readonly TimeSpan MenuExpirationTime = TimeSpan.FromMinutes(15);

            public static readonly TimeSpan UserContextExpirationTime = TimeSpan.FromDays(365);
        }

        public static class BasketReview
        {
            public const int DeliveryInstructionsMaxLength = 128;
        }
        
        public static class ComboBundle
        {
            public const string BundleTypeIdTag = "bundletypeid";

            public const string BundleDisplayModeTag = "bundledisplaymode";

            public const string BundleName = "bundlename";

            public const string BundleDescription = "bundledescription";
            
            public const string BundleImageUrl = "bundleimageurl";

            public const string BundleCost = "bundlecost";

            public const string BundleItemExtra = "isbundle";

            public const string BundleMainProductId = "bundlemainproductid";

            public const string BundleAllowRenaming = "allowrenaming";
        }

        public static class CreditCard
        {
            public const int CardNumberMinLength = 12;
            public const int ExpirationDateLength = 5;
            public const int SecurityCodeMinLength = 3;
            /// <summary>
            /// Together with the minimum, this allows a security code of 3 or 4 characters.
            /// </summary>
            public const int SecurityCodeMaxLength = 4;
            public const int ZipCodeMinLength = 5;
            /// <summary>
            /// Minimum and maximum are both 5, so a zip code has to be exactly five characters.
            /// </summary>
            public const int ZipCodeMaxLength = 5;
        }
        
        public static class Map
        {
            public const double DefaultLocationLatitude = 32.7079;

            public const double DefaultLocationLongitude = -96.9209;

            public const float AutoloadZoomLevel = 5f;

            public const float DefaultLocationZoomLevel = 5.2f;

            public const float PlaceZoomLevel = 14f;

            public const float NearbyZoomLevel = 11.33f;
        }
        
        public static class MathConstants
        {
            public const double Eps = 0.00001;
            public const double MilesInMeter = 0.000621371;
            public const double KilometersInMeter = 0.001;
            public const double MilesInKilometer = 0.621371;
        }

        public static class MeasurementSystem
        {
            /// <summary>
            /// Constant evaluation does not depend on declaration order, so using
            /// NearbyInKilometers above its declaration works. 50 × 0.621371 = 31.06855, and the
            /// int cast truncates this to 31.
            /// </summary>
            public const int NearbyInMiles = (int)(NearbyInKilometers * MathConstants.MilesInKilometer);

            /// <summary>
            /// Changing this also changes NearbyInMiles, which is derived from it at compile time.
            /// </summary>
            public const int NearbyInKilometers = 50;

            public const DistanceUnitMode Current = DistanceUnitMode.Imperial;
        }

        public static class Menu
        {
            public const string CategoryDisplayModeKey = "categorydisplaymode";
            public const string CategoryIdKey = "itemsassizescategoryid";
        }

        public static class Product
        {
            public const string IsSuggestedSell = "isSuggestedSell";
        }

        public static class Registration
        {
            public const int FirstNameMaxLength = 36;
            public const int LastNameMaxLength = 36;
            public const int PhoneLength = 10;
            public const int EmailMaxLength = 128;

            public const int MinAge = 13;
            public const int DefaultDateOfBirthYear = 1904;
        }
    }
}
