// Stand-in for the brands' backend: the route tables. Each line is "METHOD path handler": the
// method and path (relative to the server root) of one operation of a brand's generated client
// (its static Routes table under the base path its PlatformClient sets), and the handler in
// Handlers.cs doing the work.
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Stubs.PlatformServer
{
    /// <summary>
    /// Builds route tuples from four text tables, where each line holds an HTTP method, a path with
    /// {placeholders} and a handler name. All is a deferred LINQ query, so it is rebuilt on every
    /// access. Parse splits a table into trimmed, non-blank lines and each line on runs of spaces,
    /// then uses the first three fields and puts the prefix in front of the path. For example, "GET
    /// zalnorel/users/api/v1/users/Health Health" becomes ("zalnorel", "GET",
    /// "zalnorel/users/api/v1/users/Health", "Health"). The Ordering table is parsed twice with a
    /// null brand, once unprefixed and once under "v1.1/".
    /// </summary>
    public static class Routes
    {
        /// <summary>ZalnoRel: the users, locations, menus, orders, profiles and recommendation services.</summary>
        public const string ZalnoRel = @"
            POST   zalnorel/locations/api/v1/locations/SearchTypeaheadAddresses                                         Typeahead
            GET    zalnorel/locations/api/v1/locations/GetFavoriteLocations                                             GetFavoriteLocations
            POST   zalnorel/locations/api/v1/locations/AddFavoriteLocations/{restaurantId}                              AddFavoriteLocation
            GET    zalnorel/locations/api/v1/locations/GetDefaultLocation                                               GetDefaultLocation
            PUT    zalnorel/locations/api/v1/locations/SetDefaultLocation/{restaurantId}                                SetDefaultLocation
            GET    zalnorel/locations/api/v1/locations/CommonSearch                                                     SearchLocations
            GET    zalnorel/locations/api/v1/locations/Search                                                           SearchLocations
            GET    zalnorel/locations/api/v1/locations/SearchByRadius/{centerCoordinate}                                SearchLocations
            GET    zalnorel/locations/api/v1/locations/SearchByRegion/{centerCoordinate}/{coordinates}                  SearchLocations
            POST   zalnorel/locations/api/v1/locations/SearchByDeliveryAddress                                          SearchLocations
            GET    zalnorel/locations/api/v1/locations/GetLocationByRestaurantId/{restaurantId}                         GetLocation
            GET    zalnorel/locations/api/v1/locations/GetLocationShortByRestaurantId/{restaurantId}                    GetLocationShort
            GET    zalnorel/locations/api/v1/locations/GetLocationsByRestaurantIds                                      GetLocationsFull
            GET    zalnorel/locations/api/v1/locations/GetLocationsShortByRestaurantIds                                 GetLocationsShort
            GET    zalnorel/locations/api/v1/locations/GetLocationByExternalId/{externalId}                             GetLocationByExternalId
            GET    zalnorel/locations/api/v1/locations/GetLocationShortByExternalId/{externalId}                        GetLocationShortByExternalId
            GET    zalnorel/locations/api/v1/locations/GetDistanceToLocation/{originCoordinate}/{destinationCoordinate} Distance
            GET    zalnorel/locations/api/v1/locations/GetRouteToLocation/{originCoordinate}/{destinationCoordinate}    Route
            DELETE zalnorel/locations/api/v1/locations/DeleteFavoriteLocations/{restaurantId}                           DeleteFavoriteLocation
            GET    zalnorel/menus/api/v1/menus/Menu/{restaurantId}                                                      MenuCategories
            GET    zalnorel/menus/api/v1/menus/Category/{restaurantId}/{categoryId}                                     MenuCategory
            GET    zalnorel/menus/api/v1/menus/Product/{restaurantId}/{productId}                                       Product
            GET    zalnorel/menus/api/v1/menus/Products/{restaurantId}                                                  Products
            GET    zalnorel/menus/api/v1/menus/FeaturedProducts                                                         FeaturedProducts
            GET    zalnorel/menus/api/v1/menus/GetRawMenu/{restaurantId}                                                RawMenu
            GET    zalnorel/orders/api/v1/orders/GetCart/{cartId}                                                       GetCart
            POST   zalnorel/orders/api/v1/orders/CreateCart                                                             CreateCart
            POST   zalnorel/orders/api/v1/orders/CreateCartFromOrder                                                    CartFromOrder
            POST   zalnorel/orders/api/v1/orders/AddProductToCart/{cartId}                                              AddProduct
            PUT    zalnorel/orders/api/v1/orders/UpdateProductInCart/{cartId}/{cartProductId}                           UpdateProduct
            DELETE zalnorel/orders/api/v1/orders/DeleteProductFromCart/{cartId}/{cartProductId}                         DeleteProduct
            GET    zalnorel/orders/api/v1/orders/ValidateCart/{cartId}                                                  ValidateCart
            POST   zalnorel/orders/api/v1/orders/TransferCart/{cartId}                                                  TransferCart
            POST   zalnorel/orders/api/v1/orders/AddUpSells/{cartId}                                                    AddUpSells
            PUT    zalnorel/orders/api/v1/orders/SetPickUpTime/{cartId}                                                 SetTime
            DELETE zalnorel/orders/api/v1/orders/RemovePickUpTime/{cartId}                                              RemoveTime
            POST   zalnorel/orders/api/v1/orders/ApplyCoupon/{cartId}                                                   ApplyCoupon
            DELETE zalnorel/orders/api/v1/orders/RemoveCoupon/{cartId}                                                  RemoveCoupon
            GET    zalnorel/orders/api/v1/orders/GetRewards/{cartId}                                                    CartLoyaltyInfo
            POST   zalnorel/orders/api/v1/orders/ApplyReward/{cartId}/{rewardId}                                        ApplyReward
            DELETE zalnorel/orders/api/v1/orders/RemoveReward/{cartId}/{rewardId}                                       RemoveReward
            POST   zalnorel/orders/api/v1/orders/ApplySpecialInstructions/{cartId}                                      SpecialInstructions
            PUT    zalnorel/orders/api/v1/orders/SetHandoffInfo/{cartId}                                                SetHandoff
            PUT    zalnorel/orders/api/v1/orders/SetDeliveryAddress/{cartId}                                            SetDeliveryAddress
            PUT    zalnorel/orders/api/v1/orders/SetDeliveryMode/{cartId}                                               SetHandoff
            GET    zalnorel/orders/api/v1/orders/GetTipsConfig                                                          TipsConfig
            PUT    zalnorel/orders/api/v1/orders/SetTips/{cartId}                                                       SetTips
            GET    zalnorel/orders/api/v1/orders/EstimateLoyaltyPoints/{subtotalAmount}/{receiptAmount}                 EstimatePoints
            GET    zalnorel/orders/api/v1/orders/GetOrderById/{orderId}                                                 GetOrder
            GET    zalnorel/orders/api/v1/orders/GetUserRecentOrders                                                    RecentOrders
            GET    zalnorel/orders/api/v1/orders/GetDeliveryStatus/{orderId}                                            DeliveryStatus
            PUT    zalnorel/profiles/api/v1/profiles/UpdateMessagePreferences                                           UpdatePreferences
            PUT    zalnorel/profiles/api/v1/profiles/UpdatePushNotificationTokens                                       UserProfileOk
            GET    zalnorel/profiles/api/v1/profiles/GetNotifications                                                   EmptyList
            GET    zalnorel/profiles/api/v1/profiles/GetMessages                                                        EmptyList
            GET    zalnorel/profiles/api/v1/profiles/GetProfile                                                         GetProfile
            PUT    zalnorel/profiles/api/v1/profiles/UpdateProfile                                                      UpdateProfile
            GET    zalnorel/profiles/api/v1/profiles/GetLoyaltyProgram                                                  LoyaltyProgram
            GET    zalnorel/profiles/api/v1/profiles/GetLoyaltyBalance                                                  LoyaltyBalance
            GET    zalnorel/profiles/api/v1/profiles/GetLoyaltyHistory                                                  LoyaltyHistory
            POST   zalnorel/profiles/api/v1/profiles/CreateCheckInByBarcode                                             CheckIn
            POST   zalnorel/profiles/api/v1/profiles/CreateCheckInByQrCode                                              CheckIn
            GET    zalnorel/profiles/api/v1/profiles/GetFavoriteProducts                                                GetFavoriteProducts
            POST   zalnorel/profiles/api/v1/profiles/AddFavoriteProduct                                                 AddFavoriteProduct
            DELETE zalnorel/profiles/api/v1/profiles/RemoveFavoriteProduct                                              RemoveFavoriteProduct
            POST   zalnorel/profiles/api/v1/profiles/AddDietaryRestriction                                              AddDietary
            DELETE zalnorel/profiles/api/v1/profiles/RemoveDietaryRestriction                                           RemoveDietary
            GET    zalnorel/profiles/api/v1/profiles/GetDeliveryAddresses                                               GetAddresses
            POST   zalnorel/profiles/api/v1/profiles/CreateDeliveryAddress                                              CreateAddress
            GET    zalnorel/profiles/api/v1/profiles/GetDeliveryAddressById/{addressId}                                 GetAddress
            PUT    zalnorel/profiles/api/v1/profiles/UpdateDeliveryAddress/{addressId}                                  UpdateAddress
            DELETE zalnorel/profiles/api/v1/profiles/DeleteDeliveryAddress/{addressId}                                  DeleteAddress
            GET    zalnorel/profiles/api/v1/profiles/GetVehicles                                                        GetCars
            POST   zalnorel/profiles/api/v1/profiles/AddVehicle                                                         AddCar
            DELETE zalnorel/profiles/api/v1/profiles/RemoveVehicle                                                      RemoveCar
            PUT    zalnorel/profiles/api/v1/profiles/MarkNotificationsAsRead                                            Ok
            DELETE zalnorel/profiles/api/v1/profiles/DeleteNotification/{notificationId}                                Ok
            PUT    zalnorel/profiles/api/v1/profiles/MarkMessagesAsRead                                                 Ok
            DELETE zalnorel/profiles/api/v1/profiles/DeleteMessage/{messageId}                                          Ok
            POST   zalnorel/profiles/api/v1/profiles/ResetPassword                                                      Ok
            POST   zalnorel/profiles/api/v1/profiles/SendMigrationToken                                                 SendMigrationCode
            POST   zalnorel/profiles/api/v1/profiles/VerifyMigrationToken/{migrationToken}                              VerifyMigrationCode
            POST   zalnorel/profiles/api/v1/profiles/ApplyCoupon                                                        ApplyOfferOk
            GET    zalnorel/users/api/v1/users/ErrorResponse                                                            ErrorResponse
            GET    zalnorel/users/api/v1/users/UserDataMissingErrorResponse                                             ErrorResponse
            GET    zalnorel/users/api/v1/users/Health                                                                   Health
            POST   zalnorel/users/api/v1/users/SignInGuest                                                              SignInGuest
            POST   zalnorel/users/api/v1/users/SignIn                                                                   SignIn
            POST   zalnorel/users/api/v1/users/SignInServiceAccount                                                     SignInGuest
            POST   zalnorel/users/api/v1/users/SignInSocial                                                             SignInSocial
            POST   zalnorel/users/api/v1/users/CompleteSignIn                                                           SignInSocial
            POST   zalnorel/users/api/v1/users/CompleteSignInSocial                                                     SignInSocial
            POST   zalnorel/users/api/v1/users/SignUp                                                                   SignUp
            POST   zalnorel/users/api/v1/users/Refresh                                                                  Refresh
            POST   zalnorel/users/api/v1/users/Logout                                                                   Logout
            POST   zalnorel/users/api/v1/users/ForgotPassword                                                           Ok
            POST   zalnorel/recommendation/api/v1/recommendation/GetRecommendation/{cartId}                             Recommendations
";

        /// <summary>BrilaRex: the mobile API.</summary>
        public const string BrilaRex = @"
            POST   brilarex/mobile/api/v1/auth/SignIn                                                                   SignIn
            POST   brilarex/mobile/api/v1/auth/SignInSocial                                                             SignInSocial
            POST   brilarex/mobile/api/v1/auth/Refresh                                                                  Refresh
            POST   brilarex/mobile/api/v1/auth/CompleteSignUp                                                           SignUp
            POST   brilarex/mobile/api/v1/auth/SignUp                                                                   SignUp
            POST   brilarex/mobile/api/v1/auth/SignInGuest                                                              SignInGuest
            POST   brilarex/mobile/api/v1/auth/Logout                                                                   Logout
            POST   brilarex/mobile/api/v1/auth/ForgotPassword                                                           Ok
            POST   brilarex/mobile/api/v1/auth/ResetPassword                                                            Ok
            GET    brilarex/mobile/api/v1/profile/GetProfile                                                            GetProfile
            POST   brilarex/mobile/api/v1/profile/UpdateProfile                                                         UpdateProfile
            POST   brilarex/mobile/api/v1/profile/UpdateNotificationPreferences                                         UpdatePreferences
            POST   brilarex/mobile/api/v1/notifications/UpdatePushNotificationTokens                                    UserProfileOk
            POST   brilarex/mobile/api/v1/notifications/MarkNotificationsAsRead                                         Ok
            GET    brilarex/mobile/api/v1/health/GetHealthStatus                                                        Health
            POST   brilarex/mobile/api/v1/locations/CommonSearch                                                        SearchLocations
            POST   brilarex/mobile/api/v1/locations/SearchByRectangle                                                   SearchLocations
            POST   brilarex/mobile/api/v1/locations/SearchByRadius                                                      SearchLocations
            POST   brilarex/mobile/api/v1/locations/GetDistanceToLocation                                               Distance
            GET    brilarex/mobile/api/v1/locations/GetLocationByRestaurantId/{restaurantId}                            GetLocation
            GET    brilarex/mobile/api/v1/locations/GetLocationShortByExternalId/{externalId}                           GetLocationShortByExternalId
            POST   brilarex/mobile/api/v1/locations/SearchTypeaheadAddresses                                            Typeahead
            GET    brilarex/mobile/api/v1/locations/GetDefaultLocation                                                  GetDefaultLocation
            POST   brilarex/mobile/api/v1/locations/SetDefaultLocation/{locationId}                                     SetDefaultLocation
            POST   brilarex/mobile/api/v1/delivery/SearchByDeliveryAddress                                              SearchLocations
            GET    brilarex/mobile/api/v1/delivery/GetDeliveryAddresses                                                 GetAddresses
            POST   brilarex/mobile/api/v1/delivery/CreateDeliveryAddress                                                CreateAddress
            PUT    brilarex/mobile/api/v1/delivery/UpdateDeliveryAddress/{addressId}                                    UpdateAddress
            GET    brilarex/mobile/api/v1/delivery/GetDeliveryAddressById/{addressId}                                   GetAddress
            DELETE brilarex/mobile/api/v1/delivery/DeleteDeliveryAddress/{addressId}                                    DeleteAddress
            GET    brilarex/mobile/api/v1/menu/GetMenu/{restaurantId}                                                   MenuTree
            GET    brilarex/mobile/api/v1/menu/GetProductDetails/{restaurantId}/{productId}                             Product
            POST   brilarex/mobile/api/v1/bundles/CreateBundle/{locationId}                                             CreateBundle
            GET    brilarex/mobile/api/v1/bundles/GetBundle/{locationId}/{bundleTypeId}                                 GetBundle
            POST   brilarex/mobile/api/v1/cart/CreateCart                                                               CreateCart
            GET    brilarex/mobile/api/v1/cart/GetCart/{cartId}                                                         GetCart
            POST   brilarex/mobile/api/v1/cart/CartApplyCoupon/{cartId}                                                 ApplyCoupon
            DELETE brilarex/mobile/api/v1/cart/RemoveCoupon/{cartId}                                                    RemoveCoupon
            POST   brilarex/mobile/api/v1/cart/ApplySpecialInstructions/{cartId}                                        SpecialInstructions
            POST   brilarex/mobile/api/v1/cart/AddProductToCart/{cartId}                                                AddProduct
            PUT    brilarex/mobile/api/v1/cart/UpdateProductInCart/{cartId}/{cartProductId}                             UpdateProduct
            DELETE brilarex/mobile/api/v1/cart/DeleteProductFromCart/{cartId}/{cartProductId}                           DeleteProduct
            POST   brilarex/mobile/api/v1/cart/SetTimeWanted/{cartId}                                                   SetTime
            DELETE brilarex/mobile/api/v1/cart/RemoveTimeWanted/{cartId}                                                RemoveTime
            POST   brilarex/mobile/api/v1/cart/SetDeliveryInfo/{cartId}                                                 SetHandoff
            POST   brilarex/mobile/api/v1/cart/SetTips/{cartId}                                                         SetTips
            GET    brilarex/mobile/api/v1/cart/GetTipsConfig                                                            TipsConfig
            GET    brilarex/mobile/api/v1/cart/GetCheckoutInfo/{cartId}                                                 CheckoutInfo
            POST   brilarex/mobile/api/v1/cart/ApplyReward/{cartId}/{rewardId}                                          ApplyRewardCheckout
            DELETE brilarex/mobile/api/v1/cart/RemoveReward/{cartId}/{rewardId}                                         RemoveRewardCheckout
            POST   brilarex/mobile/api/v1/cart/TransferCart/{cartId}                                                    TransferCart
            POST   brilarex/mobile/api/v1/cart/RebuildCart/{cartId}                                                     RebuildCart
            POST   brilarex/mobile/api/v1/cart/CreateCartFromOrder                                                      CartFromOrderResult
            GET    brilarex/mobile/api/v1/recommendation/GetRecommendations/{cartId}                                    Recommendations
            GET    brilarex/mobile/api/v1/orders/GetUserRecentOrders                                                    RecentOrders
            POST   brilarex/mobile/api/v1/orders/SubmitArrivalNotification/{orderId}                                    ArrivalNotification
            GET    brilarex/mobile/api/v1/rewards/GetLoyaltyBalance                                                     LoyaltyBalance
            POST   brilarex/mobile/api/v1/rewards/ApplyCoupon                                                           ApplyOffer
            POST   brilarex/mobile/api/v1/rewards/CreateCheckInByBarcode                                                CheckIn
            POST   brilarex/mobile/api/v1/rewards/CreateRedemptionByRewardId                                            RedeemReward
            POST   brilarex/mobile/api/v1/rewards/CreateRedemptionByUnlockableRewardId                                  RedeemReward
            GET    brilarex/mobile/api/v1/curbside/GetCars                                                              GetCars
            POST   brilarex/mobile/api/v1/curbside/AddCar                                                               AddCar
            POST   brilarex/mobile/api/v1/curbside/RemoveCar                                                            RemoveCar
";

        /// <summary>Mitenex: the mobile API.</summary>
        public const string Mitenex = @"
            POST   mitenex/mobile/api/v1/address/SearchTypeaheadAddresses                                               Typeahead
            GET    mitenex/mobile/api/v1/cart/GetCart/{cartId}                                                          GetCart
            POST   mitenex/mobile/api/v1/cart/CreateCart                                                                CreateCart
            POST   mitenex/mobile/api/v1/cart/CreateCartFromOrder                                                       CartFromOrderResult
            POST   mitenex/mobile/api/v1/cart/AddProductToCart/{cartId}                                                 AddProduct
            PUT    mitenex/mobile/api/v1/cart/UpdateProductInCart/{cartId}/{cartProductId}                              UpdateProduct
            DELETE mitenex/mobile/api/v1/cart/DeleteProductFromCart/{cartId}/{cartProductId}                            DeleteProduct
            POST   mitenex/mobile/api/v1/cart/ValidateCart/{cartId}                                                     ValidateCart
            POST   mitenex/mobile/api/v1/cart/TransferCart/{cartId}                                                     TransferCart
            POST   mitenex/mobile/api/v1/cart/RebuildCart/{cartId}                                                      RebuildCart
            POST   mitenex/mobile/api/v1/cart/SetTimeWanted/{cartId}                                                    SetTime
            DELETE mitenex/mobile/api/v1/cart/RemoveTimeWanted/{cartId}                                                 RemoveTime
            GET    mitenex/mobile/api/v1/cart/GetCheckoutInfo/{cartId}                                                  CheckoutInfo
            POST   mitenex/mobile/api/v1/cart/AddUpSells/{cartId}                                                       AddUpSellsCheckout
            POST   mitenex/mobile/api/v1/cart/SetDeliveryInfo/{cartId}                                                  SetHandoff
            GET    mitenex/mobile/api/v1/cart/GetTipsConfig                                                             TipsConfig
            POST   mitenex/mobile/api/v1/cart/SetTips/{cartId}                                                          SetTips
            GET    mitenex/mobile/api/v1/health/GetHealthStatus                                                         Health
            POST   mitenex/mobile/api/v1/locations/CommonSearch                                                         SearchLocations
            POST   mitenex/mobile/api/v1/locations/Search                                                               SearchLocations
            POST   mitenex/mobile/api/v1/locations/SearchByRadius                                                       SearchLocations
            POST   mitenex/mobile/api/v1/locations/SearchByRectangle                                                    SearchLocations
            POST   mitenex/mobile/api/v1/locations/SearchByDeliveryAddress                                              SearchLocations
            GET    mitenex/mobile/api/v1/locations/GetLocationByLocationId/{locationId}                                 GetLocation
            GET    mitenex/mobile/api/v1/locations/GetLocationShortByLocationId/{locationId}                            GetLocationShort
            GET    mitenex/mobile/api/v1/locations/GetLocationsByLocationIds                                            GetLocationsFull
            GET    mitenex/mobile/api/v1/locations/GetLocationsShortByLocationIds                                       GetLocationsShort
            GET    mitenex/mobile/api/v1/locations/GetLocationByExternalId/{externalId}                                 GetLocationByExternalId
            GET    mitenex/mobile/api/v1/locations/GetLocationShortByExternalId/{externalId}                            GetLocationShortByExternalId
            GET    mitenex/mobile/api/v1/locations/GetFavoriteLocations                                                 GetFavoriteLocations
            POST   mitenex/mobile/api/v1/locations/AddFavoriteLocations/{locationId}                                    AddFavoriteLocation
            DELETE mitenex/mobile/api/v1/locations/DeleteFavoriteLocations/{locationId}                                 DeleteFavoriteLocation
            GET    mitenex/mobile/api/v1/locations/GetDefaultLocation                                                   GetDefaultLocation
            POST   mitenex/mobile/api/v1/locations/SetDefaultLocation/{locationId}                                      SetDefaultLocation
            POST   mitenex/mobile/api/v1/locations/GetDistanceToLocation                                                Distance
            POST   mitenex/mobile/api/v1/locations/GetRouteToLocation                                                   Route
            GET    mitenex/mobile/api/v1/loyalty/GetLoyaltyProgram                                                      LoyaltyProgram
            GET    mitenex/mobile/api/v1/loyalty/GetLoyaltyBalance                                                      LoyaltyBalance
            GET    mitenex/mobile/api/v1/loyalty/GetLoyaltyHistory                                                      LoyaltyHistory
            POST   mitenex/mobile/api/v1/loyalty/ApplyCoupon                                                            ApplyOffer
            POST   mitenex/mobile/api/v1/loyalty/CreateCheckInByBarcode                                                 CheckIn
            POST   mitenex/mobile/api/v1/loyalty/CreateRedemptionByRewardId                                             RedeemReward
            POST   mitenex/mobile/api/v1/loyalty/CreateRedemptionByBankedCurrency                                       RedeemBanked
            GET    mitenex/mobile/api/v1/cart/GetRewards/{cartId}                                                       CartRewards
            POST   mitenex/mobile/api/v1/cart/ApplyReward/{cartId}/{rewardId}                                           ApplyRewardCheckout
            DELETE mitenex/mobile/api/v1/cart/RemoveReward/{cartId}/{rewardId}                                          RemoveRewardCheckout
            POST   mitenex/mobile/api/v1/cart/CartApplyCoupon/{cartId}                                                  ApplyCoupon
            DELETE mitenex/mobile/api/v1/cart/RemoveCoupon/{cartId}                                                     RemoveCoupon
            GET    mitenex/mobile/api/v1/menu/GetCoreMenu                                                               MenuTree
            GET    mitenex/mobile/api/v1/menu/GetLocationMenu/{locationId}                                              MenuTree
            GET    mitenex/mobile/api/v1/menu/GetProductDetails/{locationId}/{productId}                                Product
            POST   mitenex/mobile/api/v1/menu/CreateBundle/{locationId}                                                 CreateBundle
            GET    mitenex/mobile/api/v1/menu/GetBundle/{locationId}/{bundleTypeId}/{cartBundleId}/{cartId}             GetBundle
            POST   mitenex/mobile/api/v1/menu/GetNutritionalInfo                                                        NutritionalInfo
            GET    mitenex/mobile/api/v1/orders/GetUserRecentOrders                                                     RecentOrders
            POST   mitenex/mobile/api/v1/orders/SubmitArrivalNotification/{orderId}                                     ArrivalNotification
            GET    mitenex/mobile/api/v1/profile/GetProfile                                                             GetProfile
            PUT    mitenex/mobile/api/v1/profile/UpdateProfile                                                          UpdateProfile
            PUT    mitenex/mobile/api/v1/profile/UpdateNotificationPreferences                                          UpdatePreferences
            PUT    mitenex/mobile/api/v1/profile/UpdatePushNotificationTokens                                           UserProfileOk
            POST   mitenex/mobile/api/v1/profile/MarkNotificationsAsRead                                                Ok
            POST   mitenex/mobile/api/v1/profile/ResetPassword                                                          Ok
            GET    mitenex/mobile/api/v1/profile/GetFavoriteProducts                                                    GetFavoriteProducts
            POST   mitenex/mobile/api/v1/profile/AddFavoriteProduct                                                     AddFavoriteProduct
            DELETE mitenex/mobile/api/v1/profile/RemoveFavoriteProduct                                                  RemoveFavoriteProduct
            GET    mitenex/mobile/api/v1/profile/GetCars                                                                GetCars
            POST   mitenex/mobile/api/v1/profile/AddCar                                                                 AddCar
            DELETE mitenex/mobile/api/v1/profile/RemoveCar                                                              RemoveCar
            GET    mitenex/mobile/api/v1/profile/GetDeliveryAddresses                                                   GetAddresses
            POST   mitenex/mobile/api/v1/profile/CreateDeliveryAddress                                                  CreateAddress
            GET    mitenex/mobile/api/v1/profile/GetDeliveryAddressById/{addressId}                                     GetAddress
            PUT    mitenex/mobile/api/v1/profile/UpdateDeliveryAddress/{addressId}                                      UpdateAddress
            DELETE mitenex/mobile/api/v1/profile/DeleteDeliveryAddress/{addressId}                                      DeleteAddress
            GET    mitenex/mobile/api/v1/recommendation/GetRecommendations/{cartId}                                     Recommendations
            POST   mitenex/mobile/api/v1/users/SignIn                                                                   SignIn
            POST   mitenex/mobile/api/v1/users/SignInSocial                                                             SignInSocial
            POST   mitenex/mobile/api/v1/users/CompleteSignInSocial                                                     SignInSocial
            POST   mitenex/mobile/api/v1/users/SignInGuest                                                              SignInGuest
            POST   mitenex/mobile/api/v1/users/SignUp                                                                   SignUp
            POST   mitenex/mobile/api/v1/users/Refresh                                                                  Refresh
            POST   mitenex/mobile/api/v1/users/Logout                                                                   Logout
            POST   mitenex/mobile/api/v1/users/ForgotPassword                                                           Ok
";

        /// <summary>
        /// The ordering API the payment services call at OloConfig's URL (served both under its
        /// "v1.1/" path and at the root): basket submission and the user's stored cards.
        /// </summary>
        public const string Ordering = @"
            POST   users/getorcreate                                              OrderingUser
            POST   baskets/{basketId}/submit                                      SubmitOrder
            POST   baskets/{basketId}/submit/multiple                             SubmitOrder
            GET    baskets/{basketId}/billingschemes                              BillingSchemes
            POST   baskets/{basketId}/billingschemes/{billingSchemeId}/retrievebalance GiftCardBalance
            GET    users/{authtoken}/billingaccounts                              BillingAccounts
            DELETE users/{authtoken}/billingaccounts/{billingAccountId}           DeleteBillingAccount
            PUT    users/{authtoken}/billingaccounts/{billingAccountId}           DefaultBillingAccount
            GET    users/{authtoken}/giftcards/{billingAccountId}/balance         GiftCardBalance
            POST   freedompay/card                                                CardSchemes
            POST   freedompay/digitalwallet                                       DigitalWallet
            POST   recaptcha/validate                                             ValidateCaptcha
";

        /// <summary>Every route: (brand, method, path, handler); the ordering API has no brand.</summary>
        public static IEnumerable<(string Brand, string Method, string Path, string Handler)> All =>
            Parse("zalnorel", ZalnoRel, "")
                .Concat(Parse("brilarex", BrilaRex, ""))
                .Concat(Parse("mitenex", Mitenex, ""))
                .Concat(Parse(null, Ordering, ""))
                .Concat(Parse(null, Ordering, "v1.1/"));

        private static IEnumerable<(string, string, string, string)> Parse(string brand, string table, string prefix) =>
            table.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                .Select(parts => (brand, parts[0], prefix + parts[1], parts[2]));
    }
}
