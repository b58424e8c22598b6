/*
 * Groups fixed values used across the application into nested static classes by area: caching,
 * networking, analytics event names and keys, store links, basket and registration limits, map
 * defaults, unit conversion and store-detail display. Most members are compile-time const, so
 * their values are copied into calling code at build time. The few static fields and the property
 * are read at run time.
 */
using System;
using WelneRo.ZalnoRel.Application.Services.Location;
// ReSharper disable UnusedMember.Global
// ReSharper disable InconsistentNaming

namespace WelneRo.ZalnoRel.Application.AppConstants
{
    /// <summary>
    ///     Application-wide constant values
    /// </summary>
    public static class Constants
    {
        public static class Cache
        {
            public const string CacheName = "Pridetec";
            /// <summary>
            /// Static readonly rather than const because a TimeSpan cannot be a compile-time
            /// constant; the value is 60 minutes.
            /// </summary>
            public static readonly TimeSpan MenuExpirationTime = TimeSpan.FromMinutes(60);
        }

        public static class Network
        {
            /// <summary>
            /// A get-only auto-property whose initializer runs once, giving 45 seconds for every
            /// reader.
            /// </summary>
            public static TimeSpan HttpTimeout { get; } = TimeSpan.FromSeconds(45);
        }

        public static class AppAnalytics
        {
            /// <summary>
            /// These three are plain static fields rather than const, so an assignment anywhere
            /// changes the value for every later reader in the process.
            /// </summary>
            public static int SingleProductQuantity = 1;

            public static string DefaultCurrency = "USD";

            public static string CreditCard = "credit_card";
        }

        public static class AppStore
        {
            public const string IosAppStoreUrl = "https://itunes.apple.com/us/app/example-app/id000000000?mt=8";
            /// <summary>
            /// The market: scheme is the Android store-app URI form, while AndroidAppStoreHttpsUrl
            /// is a web address for the same listing id.
            /// </summary>
            public const string AndroidAppStoreUrl = "market://details?id=com.example.app";

            public const string AndroidAppStoreHttpsUrl =
                "https://play.google.com/store/apps/details?id=com.example.app";
        }

        public static class BritefenDataKeys
        {
            public const string RewardName = "rewardName";

            public const string ProductId = "productId";
            public const string ProductName = "productName";

            public const string CategoryId = "categoryId";
            public const string CategoryName = "categoryName";

            public const string LocationId = "locationId";
            public const string LocationName = "locationName";

            public const string UserId = "userId";
        }

        /// <summary>
        /// The values are short strings that do not follow the member names. MainMenucategoryOpened
        /// and MainOrderOpened both hold "viewMenu", so those two events share one name.
        /// MainProductDetailsFavClicked is the only value that starts with a capital letter.
        /// </summary>
        public static class BritefenEvents
        {
            public const string CheckoutOrderPromocodeApplied      = "promoApplied";
            public const string CheckoutOrderRewardApplied         = "rewardApplied";
            public const string CheckOutOrderOpened                = "checkoutOrder";
            public const string CheckoutOrderPlaceorderClicked     = "orderPlaced";
            public const string LocationBackClicked                = "backLocation";
            public const string MainReviewOrderProductFavClicked   = "selectFavorite";
            public const string MainReviewOrderOpened              = "reviewBasket";
            public const string MainFavoritesOpened                = "openFavorites";
            public const string MainHomeFeaturedScrolled           = "featuredItems";
            public const string MainHomeOpened                     = "entersHome";
            public const string MainMenucategoryOpened             = "viewMenu";
            public const string MainMenucategorySubcategoryScrolled= "browsingMenu";
            public const string MainMenuCategorySubcategoryViewallClicked = "allMenu";
            public const string MainOrderOpened                    = "viewMenu";
            public const string MainOrderLocationSet               = "selectLocation";
            public const string MainRewardsOpened                  = "openedRewards";
            public const string MainRewardsJoinNowClicked          = "joinRewards";
            public const string MainProductDetailsOpened           = "productDetails";
            public const string MainProductDetailsFavClicked       = "Favorite";
            public const string OrderConfirmationOpened            = "orderConfirmed";

        }

        public static class Basket
        {
            /// <summary>
            /// PickupMinuteInterval and DeliveryMinuteInterval are separate constants that hold the
            /// same value, 5, so either can change without the other.
            /// </summary>
            public const int BasketSize = 10;
            public const int SpecialInstructionsMaxLength = 128;
            public const int PickupMinuteInterval         = 5;
            public const int DeliveryMinuteInterval       = 5;
        }

        public static class DietaryTags
        {
            public const string Nuts    = "Nuts";
            public const string Dairy   = "Dairy";
            public const string Soy     = "Soy";
        }

        public static class GiftCard
        {
            public const string GiftCardUrl = "https://giftcards.example/store/buy/recipient?locale=en-us";
        }

        public static class InAppNotifications
        {
            /// <summary>
            /// The two values use different units: the duration is 2 seconds and the animation 200
            /// milliseconds, so the animation takes a tenth of the display time.
            /// </summary>
            public const int DefaultNotificationDurationSeconds = 2;

            public const int DefaultNotificationAnimationDurationMilliseconds = 200;
        }

        public static class Loyalty
        {
            /// <summary>
            /// Holds the same address as Registration.TermsAndConditionsUri, but the two are
            /// separate constants.
            /// </summary>
            public const string LoyaltyTermsAndConditionsUri = @"https://www.brand.example/legal";
        }

        public static class MapConstants
        {
            /// <summary>
            /// Default map centre as decimal degrees, with the zoom level as a float.
            /// </summary>
            public const double DefaultLocationLatitude  = 33.749;
            public const double DefaultLocationLongitude = -84.388;
            public const float  DefaultLocationZoom      = 5.2f;
        }

        public static class MathConstants
        {
            public const double Eps                  = 0.00001;
            /// <summary>
            /// MilesInMeter equals MilesInKilometer times KilometersInMeter: 0.621371 × 0.001 =
            /// 0.000621371. So 1609 metres × 0.000621371 ≈ 1.0 mile.
            /// </summary>
            public const double MilesInMeter         = 0.000621371;
            public const double KilometersInMeter    = 0.001;
            public const double MilesInKilometer     = 0.621371;
        }

        public static class MeasurementSystem
        {
            /// <summary>
            /// The two radii are close equivalents: 50 km × 0.621371 ≈ 31.07 miles, stored as 31.
            /// </summary>
            public const int NearbyInMiles      = 31;
            public const int NearbyInKilometers = 50;
            /// <summary>
            /// A const, so the unit mode is fixed at build time and switching it means a rebuild.
            /// </summary>
            public const DistanceUnitMode Current = DistanceUnitMode.Imperial;
        }

        public static class NutritionFactsKeys
        {
            /// <summary>
            /// The values are display labels. DietaryFibers and Sugars hold the singular "Dietary
            /// Fiber" and "Sugar", so the strings do not always match the member names.
            /// </summary>
            public const string TotalFat           = "Total Fat";
            public const string SaturatedFat       = "Saturated Fat";
            public const string TransFat           = "Trans Fat";
            public const string Cholesterol        = "Cholesterol";
            public const string Sodium             = "Sodium";
            public const string TotalCarbohydrates = "Total Carbohydrates";
            public const string DietaryFibers      = "Dietary Fiber";
            public const string Sugars             = "Sugar";
            public const string Protein            = "Protein";
        }

        public static class Registration
        {
            public const int PasswordMinLength = 8;
            public const int PasswordMaxLength = 50;
            public const int LastNameMaxLength = 30;
            public const int FirstNameMaxLength = 30;
            public const int PhoneMaxLength = 10;
            public const int AgeMin = 13;
            public const int DefaultDateOfBirthYear = 1903;

          /// <summary>
          /// The @ prefix makes these verbatim strings; it changes nothing here because the
          /// addresses contain no backslashes or quotes.
          /// </summary>
          public const string TermsAndConditionsUri = @"https://www.brand.example/legal";

            public const string PrivacyStatementUri = @"https://www.brand.example/privacy";
            public const string CaliforniaPrivacyNoticeUri = @"https://www.brand.example/caprivacy";

            public const string FeedbackUri = @"https://www.brand.example/contact";
            /// <summary>
            /// Points to a different host from the other addresses in this class and carries query
            /// parameters.
            /// </summary>
            public const string DeleteAccountUri =
                "https://survey3.medallia.com/?brand-contact-us&br=4";
        }

        public static class SmsNotifications
        {
            public const string ShortNumber = "00000";
        }

        public static class SocialProviders
        {
            public const string FacebookProvider = "facebook";

            public const string AppleProvider    = "apple";
        }

        public static class StoreDetails
        {
            /// <summary>
            /// Zoom 17 is a much closer view than the 5.2 default in MapConstants.
            /// </summary>
            public const int    MapCameraZoom                   = 17;
            /// <summary>
            /// A .NET custom format string: h is the 12-hour hour without a leading zero, mm is
            /// two-digit minutes and tt is the AM/PM designator. So 14:05 shows as "2:05 PM" in an
            /// English culture.
            /// </summary>
            public const string TimeFormat                      = "h:mm tt";
            public const int DayOfWeekCorrectiveValue           = 7;
            public const int LatestPickupRangeDays              = 7;
            /// <summary>
            /// The unit is miles. It has the same number as NearbyInKilometers, which is in
            /// kilometres, so the two radii differ in distance.
            /// </summary>
            public const int AutoSearchRadiusMiles              = 50;
        }
    }
}
