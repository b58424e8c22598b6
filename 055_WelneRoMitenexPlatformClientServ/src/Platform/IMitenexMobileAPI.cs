/*
 * Declares the app's client for the platform's mobile service. It covers carts and checkout, store
 * locations, loyalty and rewards, the menu and product details, orders, the user's profile and
 * saved data, and authentication. Every operation takes optional extra headers and a cancellation
 * token. Each returns a Microsoft.Rest HttpOperationResponse carrying the request and response
 * messages, plus the deserialized Body in the generic form. The interface extends IDisposable, so
 * whoever owns an instance disposes it once its calls are done.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    /// <summary>
    /// The platform's mobile API as the app calls it: one operation per route, each returning the
    /// raw HTTP response with its deserialized body. Routes are listed in MitenexMobileAPI.
    /// </summary>
    public interface IMitenexMobileAPI : System.IDisposable
    {
        /// <summary>
        /// Settable on the interface itself, so code holding only an IMitenexMobileAPI can change
        /// the host.
        /// </summary>
        System.Uri BaseUri { get; set; }

        /// <summary>
        /// The body is optional and defaults to null. The result is a list of AddressInfo.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(Models.TypeaheadAddressSearchParams body = default(Models.TypeaheadAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// validate defaults to true. Because it is a bool?, an explicit null is also accepted, and
        /// that is not the same as leaving the argument out.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> GetCartWithHttpMessagesAsync(string cartId, bool? validate = true, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes no cartId, unlike the operations below, which all refer to an existing cart by its
        /// string cartId. The CreateCart body is required.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> CreateCartMethodWithHttpMessagesAsync(Models.CreateCart body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a required CreateCartFromOrder body and returns a CartFromOrderResult instead of a
        /// Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.CartFromOrderResult>> CreateCartFromOrderMethodWithHttpMessagesAsync(Models.CreateCartFromOrder body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Products in a cart are addressed by the string cartId plus a long cartProductId. Adding
        /// takes no cartProductId, while update and delete need one, and all three return a Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> AddProductToCartWithHttpMessagesAsync(string cartId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> UpdateProductInCartWithHttpMessagesAsync(string cartId, long cartProductId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> DeleteProductFromCartWithHttpMessagesAsync(string cartId, long cartProductId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// checkUpSell defaults to false here, the opposite of validate, which defaults to true on
        /// GetCart and GetCheckoutInfo.
        /// </summary>
        Task<HttpOperationResponse<Models.CartValidationResult>> ValidateCartWithHttpMessagesAsync(string cartId, bool? checkUpSell = false, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Transfer needs a CartTransfer body, while rebuild needs only the cart id. Each returns
        /// its own result type rather than a Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.CartTransferResult>> TransferCartWithHttpMessagesAsync(string cartId, Models.CartTransfer body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CartRebuildResult>> RebuildCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Setting the wanted time takes an optional body (default null), and RemoveTimeWanted
        /// takes only the cart id. Both return a Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> SetTimeWantedWithHttpMessagesAsync(string cartId, Models.TimeWantedParameters body = default(Models.TimeWantedParameters), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemoveTimeWantedWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// validate defaults to true, as on GetCart. CheckoutInfo is also the result of
        /// AddUpSellsMethod, ApplyReward and RemoveReward.
        /// </summary>
        Task<HttpOperationResponse<Models.CheckoutInfo>> GetCheckoutInfoWithHttpMessagesAsync(string cartId, bool? validate = true, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckoutInfo>> AddUpSellsMethodWithHttpMessagesAsync(string cartId, Models.AddUpSells body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetDeliveryInfoWithHttpMessagesAsync(string cartId, Models.DeliveryInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// No cart or location id is passed, so the tips configuration is requested with no cart
        /// context. SetTipsMethod then applies a required SetTips body to one cart.
        /// </summary>
        Task<HttpOperationResponse<Models.TipsConfig>> GetTipsConfigWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetTipsMethodWithHttpMessagesAsync(string cartId, Models.SetTips body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The non-generic HttpOperationResponse carries only the request and response messages,
        /// with no deserialized body. The same holds for every other operation here declared with
        /// that return type.
        /// </summary>
        Task<HttpOperationResponse> GetHealthStatusWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The location searches differ only in their parameter type. Each body is optional
        /// (default null), and each returns a list of LocationShort.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.LocationShort>>> CommonSearchWithHttpMessagesAsync(Models.CommonLocationSearchParams body = default(Models.CommonLocationSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchWithHttpMessagesAsync(Models.LocationSearchParams body = default(Models.LocationSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRadiusWithHttpMessagesAsync(Models.LocationRadiusSearchParams body = default(Models.LocationRadiusSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRectangleWithHttpMessagesAsync(Models.LocationRectangleSearchParams body = default(Models.LocationRectangleSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(Models.LocationDeliveryAddressSearchParams body = default(Models.LocationDeliveryAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// A location can be fetched by its numeric locationId or its string externalId, either
        /// alone or as a list of ids. Each comes in a full Location form or a LocationShort form.
        /// </summary>
        Task<HttpOperationResponse<Models.Location>> GetLocationByLocationIdWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByLocationIdWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// ids is required, and one call covers several locations instead of one call per id.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Location>>> GetLocationsByLocationIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.LocationShort>>> GetLocationsShortByLocationIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Location>> GetLocationByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.FavoriteLocation>>> GetFavoriteLocationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Adding a favorite returns the affected FavoriteLocation, while deleting one returns no
        /// body. Both take only the numeric locationId.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> AddFavoriteLocationsWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> DeleteFavoriteLocationsWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The default location is read and set through the FavoriteLocation type, the same type
        /// used for favorites.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> GetDefaultLocationWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Both matrix calls take the same optional MatrixSearchParams body. This one returns a
        /// DistanceMatrix, and GetRouteToLocation returns a RouteMatrix.
        /// </summary>
        Task<HttpOperationResponse<Models.DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(Models.MatrixSearchParams body = default(Models.MatrixSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.RouteMatrix>> GetRouteToLocationWithHttpMessagesAsync(Models.MatrixSearchParams body = default(Models.MatrixSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The three loyalty reads take no argument besides headers and the token, so nothing in
        /// the call chooses whose data is read.
        /// </summary>
        Task<HttpOperationResponse<Models.LoyaltyProgram>> GetLoyaltyProgramWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyBalance>> GetLoyaltyBalanceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyHistory>> GetLoyaltyHistoryWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a LoyaltyBalance. CartApplyCoupon, by contrast, applies an ApplyCartCoupon body
        /// to a given cart and returns the Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.LoyaltyBalance>> ApplyCouponMethodWithHttpMessagesAsync(Models.ApplyCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a required BarcodeCheckInInfo body and returns a CheckInResult.
        /// </summary>
        Task<HttpOperationResponse<Models.CheckInResult>> CreateCheckInByBarcodeWithHttpMessagesAsync(Models.BarcodeCheckInInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Redemptions are created either from a reward id or from banked currency. Both forms take
        /// a required body and return a Redemption.
        /// </summary>
        Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByRewardIdMethodWithHttpMessagesAsync(Models.CreateRedemptionByRewardId body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByBankedCurrencyMethodWithHttpMessagesAsync(Models.CreateRedemptionByBankedCurrency body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Rewards are listed for one cart. Applying or removing one takes the cart id and a string
        /// rewardId and returns CheckoutInfo, not a Cart.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.CartReward>>> GetRewardsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckoutInfo>> ApplyRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckoutInfo>> RemoveRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> CartApplyCouponWithHttpMessagesAsync(string cartId, Models.ApplyCartCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes no coupon argument, only the cart id.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> RemoveCouponWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The core menu needs no location, while GetLocationMenu takes a numeric locationId. Both
        /// return a Menu.
        /// </summary>
        Task<HttpOperationResponse<Models.Menu>> GetCoreMenuWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Menu>> GetLocationMenuWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// locationId and productId are required. bundleTypeId is optional and defaults to null.
        /// </summary>
        Task<HttpOperationResponse<Models.ProductDetails>> GetProductDetailsWithHttpMessagesAsync(long locationId, string productId, string bundleTypeId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes the numeric locationId alongside a required CreateBundle body and returns a
        /// Bundle.
        /// </summary>
        Task<HttpOperationResponse<Models.Bundle>> CreateBundleMethodWithHttpMessagesAsync(long locationId, Models.CreateBundle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Needs four identifiers together: the location, the bundle type, the long cartBundleId
        /// and the string cartId.
        /// </summary>
        Task<HttpOperationResponse<Models.Bundle>> GetBundleWithHttpMessagesAsync(long locationId, string bundleTypeId, long cartBundleId, string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a CustomizedProduct body rather than an id and returns a list of NutritionalInfo.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.NutritionalInfo>>> GetNutritionalInfoWithHttpMessagesAsync(Models.CustomizedProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes no arguments besides headers and the token, and returns a list of Order.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Order>>> GetUserRecentOrdersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// orderId is a string, and the ArrivalNotification body is optional (default null). An
        /// Order comes back.
        /// </summary>
        Task<HttpOperationResponse<Models.Order>> SubmitArrivalNotificationWithHttpMessagesAsync(string orderId, Models.ArrivalNotification body = default(Models.ArrivalNotification), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.UserProfile>> GetProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The body type comes from the ProfilesService.Models namespace, not from Models like
        /// every other body here.
        /// </summary>
        Task<HttpOperationResponse<Models.UserProfile>> UpdateProfileWithHttpMessagesAsync(ProfilesService.Models.UpdateUserProfile body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a required UpdateNotificationPreferences body and returns a UserProfile, like
        /// GetProfile and UpdateProfile.
        /// </summary>
        Task<HttpOperationResponse<Models.UserProfile>> UpdateNotificationPreferencesMethodWithHttpMessagesAsync(Models.UpdateNotificationPreferences body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> UpdatePushNotificationTokensWithHttpMessagesAsync(Models.PushNotificationTokens body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The MarkNotificationsAsRead body is optional (default null), and no body comes back.
        /// </summary>
        Task<HttpOperationResponse> MarkNotificationsAsReadMethodWithHttpMessagesAsync(Models.MarkNotificationsAsRead body = default(Models.MarkNotificationsAsRead), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ResetPasswordWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// locationId is an optional nullable long (default null). Add and remove also take it, and
        /// all three return the full list of FavoriteProduct.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> GetFavoriteProductsWithHttpMessagesAsync(long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> AddFavoriteProductWithHttpMessagesAsync(Models.AddRemoveFavoriteProduct body, long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> RemoveFavoriteProductWithHttpMessagesAsync(Models.AddRemoveFavoriteProduct body, long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Car>>> GetCarsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Adding and removing both take a whole Car as the body rather than an id, and return a
        /// list of Car.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Car>>> AddCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Car>>> RemoveCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.DeliveryAddressInfo>>> GetDeliveryAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The body is optional (default null) for both creating and updating an address.
        /// </summary>
        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> CreateDeliveryAddressWithHttpMessagesAsync(Models.AddUpdateDeliveryAddressInfo body = default(Models.AddUpdateDeliveryAddressInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> GetDeliveryAddressByIdWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> UpdateDeliveryAddressWithHttpMessagesAsync(string addressId, Models.AddUpdateDeliveryAddressInfo body = default(Models.AddUpdateDeliveryAddressInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Deleting returns a list of DeliveryAddressInfo rather than an empty response.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.DeliveryAddressInfo>>> DeleteDeliveryAddressWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Recommendations are requested per cart and come back as a list of UpSellItem.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.UpSellItem>>> GetRecommendationsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Every sign-in and sign-up form here, including guest sign-in and refresh, returns an
        /// AuthenticationResult.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInWithHttpMessagesAsync(Models.SignInParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInSocialWithHttpMessagesAsync(Models.SignInSocialParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a SignInSocialCommonParameters body, a different type from the
        /// SignInSocialParameters that SignInSocial takes.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInSocialWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Guest sign-in takes no body at all.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInGuestWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignUpWithHttpMessagesAsync(Models.SignUpParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Refresh takes no body, so nothing identifying the session is passed as an argument.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> RefreshWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Logout and ForgotPasswordMethod both return no body. Only ForgotPasswordMethod requires
        /// one, a ForgotPassword.
        /// </summary>
        Task<HttpOperationResponse> LogoutWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(Models.ForgotPassword body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
