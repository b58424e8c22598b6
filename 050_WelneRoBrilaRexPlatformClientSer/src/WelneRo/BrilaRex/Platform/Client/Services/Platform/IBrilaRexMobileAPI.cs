/*
 * Declares the client contract for the brand's mobile backend, grouped by area: sign-in and
 * sign-up, profile and notifications, locations and delivery addresses, menu and bundles, cart and
 * checkout, orders, loyalty and rewards, and cars. Every operation is asynchronous and returns a
 * Microsoft.Rest HttpOperationResponse, which carries the request and response messages and, where
 * the type is given, the decoded body. Every operation also accepts extra headers and a
 * cancellation token. Cart operations are keyed by a string cartId, and most of them answer with
 * the whole Cart. The interface is IDisposable, so whoever holds an instance disposes it when
 * done.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    /// <summary>
    /// The brand's platform mobile API: one operation per backend route under brilarex/mobile.
    /// </summary>
    public interface IBrilaRexMobileAPI : IDisposable
    {
        /// <summary>
        /// Routes are resolved against this address, so changing it sends later calls to a
        /// different host.
        /// </summary>
        System.Uri BaseUri { get; set; }

        /// <summary>
        /// customHeaders maps a header name to its values and applies to this one request, and the
        /// token cancels the call while it is still pending. The sign-in and sign-up calls below
        /// all answer with an AuthenticationResult, so callers read the outcome the same way
        /// whichever path was taken.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInWithHttpMessagesAsync(Models.SignInParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes a SignInSocialParameters body, which names the provider, the user's id at that
        /// provider and the access token.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInSocialWithHttpMessagesAsync(Models.SignInSocialParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This call has no body, so the session to refresh can only be identified by headers,
        /// whether they are set on the client or passed in customHeaders.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> RefreshWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// CompleteSignUp takes SignUpCommonParameters, while SignUp takes SignUpParameters. Both
        /// end in an AuthenticationResult.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignUpWithHttpMessagesAsync(Models.SignUpCommonParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AuthenticationResult>> SignUpWithHttpMessagesAsync(Models.SignUpParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Guest sign-in sends no body at all.
        /// </summary>
        Task<HttpOperationResponse<Models.AuthenticationResult>> SignInGuestWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Logout and the two password calls return an HttpOperationResponse without a body, so
        /// their outcome is read from the HTTP status alone. ResetPassword also takes no body,
        /// unlike ForgotPasswordMethod.
        /// </summary>
        Task<HttpOperationResponse> LogoutWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(Models.ForgotPassword body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ResetPasswordWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The profile read and both updates return a UserProfile, so the caller gets a profile
        /// back from an update without making a second read.
        /// </summary>
        Task<HttpOperationResponse<Models.UserProfile>> GetProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.UserProfile>> UpdateProfileWithHttpMessagesAsync(Models.UpdateUserProfile body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.UserProfile>> UpdateNotificationPreferencesMethodWithHttpMessagesAsync(Models.UpdateNotificationPreferences body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Push tokens and read marks are sent without any reply body.
        /// </summary>
        Task<HttpOperationResponse> UpdatePushNotificationTokensWithHttpMessagesAsync(Models.PushNotificationTokens body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> MarkNotificationsAsReadMethodWithHttpMessagesAsync(Models.MarkNotificationsAsRead body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The health check takes no body and returns none, so only the status matters.
        /// </summary>
        Task<HttpOperationResponse> GetHealthStatusWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The four searches (common, rectangle, radius and delivery address) each take their own
        /// parameter model, and all of them return short location records.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.LocationShort>>> CommonSearchWithHttpMessagesAsync(Models.CommonLocationSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.LocationShort>>> SearchByRectangleWithHttpMessagesAsync(Models.LocationRectangleSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.LocationShort>>> SearchByRadiusWithHttpMessagesAsync(Models.LocationRadiusSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(Models.MatrixSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the full Location, unlike the searches. It looks a location up by a numeric
        /// restaurant id, while the next call looks one up by a string external id.
        /// </summary>
        Task<HttpOperationResponse<Models.Location>> GetLocationByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The type-ahead search returns AddressInfo entries, not locations.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(Models.TypeaheadAddressSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The default location is read with no arguments and set by a numeric locationId. Both
        /// calls answer with a FavoriteLocation.
        /// </summary>
        Task<HttpOperationResponse<Models.FavoriteLocation>> GetDefaultLocationWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(Models.LocationDeliveryAddressSearchParams body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Delivery addresses are identified by a string addressId. Create and update share the
        /// AddUpdateDeliveryAddressInfo body, and update also takes the id.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.DeliveryAddressInfo>>> GetDeliveryAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> CreateDeliveryAddressWithHttpMessagesAsync(Models.AddUpdateDeliveryAddressInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> UpdateDeliveryAddressWithHttpMessagesAsync(string addressId, Models.AddUpdateDeliveryAddressInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.DeliveryAddressInfo>> GetDeliveryAddressByIdWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Delete answers with a list of DeliveryAddressInfo rather than a bare status.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.DeliveryAddressInfo>>> DeleteDeliveryAddressWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The menu and product details are keyed by the numeric restaurantId.
        /// </summary>
        Task<HttpOperationResponse<Models.MenuResult>> GetMenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// bundleTypeId and cartId are optional and default to null, so product details can be
        /// requested without naming a cart.
        /// </summary>
        Task<HttpOperationResponse<Models.ProductDetails>> GetProductDetailsWithHttpMessagesAsync(long restaurantId, string productId, string bundleTypeId = default(string), string cartId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Bundles are keyed by locationId rather than restaurantId.
        /// </summary>
        Task<HttpOperationResponse<Models.Bundle>> CreateBundleMethodWithHttpMessagesAsync(long locationId, Models.CreateBundle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// cartBundleId and cartId are optional; when they are left out, they take the defaults of
        /// their types.
        /// </summary>
        Task<HttpOperationResponse<Models.Bundle>> GetBundleWithHttpMessagesAsync(long locationId, string bundleTypeId, long cartBundleId = default(long), string cartId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Creates a cart from a CreateCart body. The calls after this one address a cart by its
        /// string cartId.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> CreateCartMethodWithHttpMessagesAsync(Models.CreateCart body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// validate is a nullable bool, so there are three cases: true, false, and not given
        /// (null). GetCheckoutInfo takes the same flag.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> GetCartWithHttpMessagesAsync(string cartId, bool? validate = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The cart coupon calls return the Cart. ApplyCouponMethod further down differs: it
        /// returns a LoyaltyBalance.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> CartApplyCouponWithHttpMessagesAsync(string cartId, Models.ApplyCartCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemoveCouponWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> ApplySpecialInstructionsWithHttpMessagesAsync(string cartId, Models.AddSpecialInstruction body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Add and update share the AddUpdateProduct body. Update, like delete, names the cart line
        /// by its numeric cartProductId.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> AddProductToCartWithHttpMessagesAsync(string cartId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> UpdateProductInCartWithHttpMessagesAsync(string cartId, long cartProductId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> DeleteProductFromCartWithHttpMessagesAsync(string cartId, long cartProductId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The wanted time is set with a body and removed by cartId alone.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> SetTimeWantedWithHttpMessagesAsync(string cartId, Models.TimeWantedParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemoveTimeWantedWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetDeliveryInfoWithHttpMessagesAsync(string cartId, Models.DeliveryInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Tips are set per cart, while the tips configuration is read without a cart id.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> SetTipsMethodWithHttpMessagesAsync(string cartId, Models.SetTips body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.TipsConfig>> GetTipsConfigWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Checkout info and the two reward calls answer with CheckoutInfo instead of Cart. Rewards
        /// are named by a string rewardId.
        /// </summary>
        Task<HttpOperationResponse<Models.CheckoutInfo>> GetCheckoutInfoWithHttpMessagesAsync(string cartId, bool? validate = default(bool?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckoutInfo>> ApplyRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckoutInfo>> RemoveRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Transfer, rebuild and create-from-order each return their own result type rather than a
        /// Cart.
        /// </summary>
        Task<HttpOperationResponse<Models.CartTransferResult>> TransferCartWithHttpMessagesAsync(string cartId, Models.CartTransfer body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CartRebuildResult>> RebuildCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CartFromOrderResult>> CreateCartFromOrderMethodWithHttpMessagesAsync(Models.CreateCartFromOrder body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Adding up-sells returns CheckoutInfo, and a cart's recommendations come back as a list
        /// of UpSellItem.
        /// </summary>
        Task<HttpOperationResponse<Models.CheckoutInfo>> AddUpSellsMethodWithHttpMessagesAsync(string cartId, Models.AddUpSells body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.UpSellItem>>> GetRecommendationsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Recent orders take no arguments beyond the headers. The arrival notification names the
        /// order by a string orderId and returns an Order.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.Order>>> GetUserRecentOrdersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Order>> SubmitArrivalNotificationWithHttpMessagesAsync(string orderId, Models.ArrivalNotification body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Reading the balance and applying a loyalty coupon both answer with a LoyaltyBalance.
        /// Barcode check-in, below, returns a CheckInResult.
        /// </summary>
        Task<HttpOperationResponse<Models.LoyaltyBalance>> GetLoyaltyBalanceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyBalance>> ApplyCouponMethodWithHttpMessagesAsync(Models.ApplyCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckInResult>> CreateCheckInByBarcodeWithHttpMessagesAsync(Models.BarcodeCheckInInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// There are two ways to redeem: by reward id or by unlockable reward id, each with its own
        /// body model. Both return a Redemption.
        /// </summary>
        Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByRewardIdMethodWithHttpMessagesAsync(Models.CreateRedemptionByRewardId body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByUnlockableRewardIdMethodWithHttpMessagesAsync(Models.CreateRedemptionByUnlockableRewardId body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// All three car calls return the list of cars. Removal sends a whole Car as the body
        /// rather than an id.
        /// </summary>
        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.Car>>> GetCarsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.Car>>> AddCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<System.Collections.Generic.IList<Models.Car>>> RemoveCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
