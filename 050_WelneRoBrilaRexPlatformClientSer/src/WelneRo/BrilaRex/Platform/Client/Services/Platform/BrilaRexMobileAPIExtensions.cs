using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    public static class BrilaRexMobileAPIExtensions
    {
        public static async Task<Models.AuthenticationResult> SignInAsync(this IBrilaRexMobileAPI operations, Models.SignInParameters body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SignInWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.AuthenticationResult> SignInSocialAsync(this IBrilaRexMobileAPI operations, Models.SignInSocialParameters body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SignInSocialWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.AuthenticationResult> SignUpAsync(this IBrilaRexMobileAPI operations, Models.SignUpParameters body, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.SignUpWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.AuthenticationResult> SignInGuestAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.SignInGuestWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.AuthenticationResult> RefreshAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RefreshWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task ForgotPasswordMethodAsync(this IBrilaRexMobileAPI operations, Models.ForgotPassword body, CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.ForgotPasswordMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        public static async Task ResetPasswordAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.ResetPasswordWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        public static async Task<Models.UserProfile> GetProfileAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetProfileWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.UserProfile> UpdateProfileAsync(this IBrilaRexMobileAPI operations, Models.UpdateUserProfile body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.UpdateProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.UserProfile> UpdateNotificationPreferencesMethodAsync(this IBrilaRexMobileAPI operations, Models.UpdateNotificationPreferences body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.UpdateNotificationPreferencesMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task UpdatePushNotificationTokensAsync(this IBrilaRexMobileAPI operations, Models.PushNotificationTokens body, CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.UpdatePushNotificationTokensWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        public static async Task MarkNotificationsAsReadMethodAsync(this IBrilaRexMobileAPI operations, Models.MarkNotificationsAsRead body, CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.MarkNotificationsAsReadMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        public static async Task GetHealthStatusAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            (await operations.GetHealthStatusWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        public static async Task<System.Collections.Generic.IList<Models.LocationShort>> CommonSearchAsync(this IBrilaRexMobileAPI operations, Models.CommonLocationSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CommonSearchWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.LocationShort>> SearchByRectangleAsync(this IBrilaRexMobileAPI operations, Models.LocationRectangleSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SearchByRectangleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.LocationShort>> SearchByRadiusAsync(this IBrilaRexMobileAPI operations, Models.LocationRadiusSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SearchByRadiusWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.DistanceMatrix> GetDistanceToLocationAsync(this IBrilaRexMobileAPI operations, Models.MatrixSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetDistanceToLocationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Location> GetLocationByRestaurantIdAsync(this IBrilaRexMobileAPI operations, long restaurantId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetLocationByRestaurantIdWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.LocationShort> GetLocationShortByExternalIdAsync(this IBrilaRexMobileAPI operations, string externalId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetLocationShortByExternalIdWithHttpMessagesAsync(externalId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.AddressInfo>> SearchTypeaheadAddressesAsync(this IBrilaRexMobileAPI operations, Models.TypeaheadAddressSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SearchTypeaheadAddressesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.FavoriteLocation> GetDefaultLocationAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetDefaultLocationWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.FavoriteLocation> SetDefaultLocationAsync(this IBrilaRexMobileAPI operations, long locationId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SetDefaultLocationWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.LocationShort>> SearchByDeliveryAddressAsync(this IBrilaRexMobileAPI operations, Models.LocationDeliveryAddressSearchParams body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SearchByDeliveryAddressWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.DeliveryAddressInfo>> GetDeliveryAddressesAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetDeliveryAddressesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.DeliveryAddressInfo> CreateDeliveryAddressAsync(this IBrilaRexMobileAPI operations, Models.AddUpdateDeliveryAddressInfo body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateDeliveryAddressWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.DeliveryAddressInfo> UpdateDeliveryAddressAsync(this IBrilaRexMobileAPI operations, string addressId, Models.AddUpdateDeliveryAddressInfo body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.UpdateDeliveryAddressWithHttpMessagesAsync(addressId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.DeliveryAddressInfo> GetDeliveryAddressByIdAsync(this IBrilaRexMobileAPI operations, string addressId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetDeliveryAddressByIdWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.DeliveryAddressInfo>> DeleteDeliveryAddressAsync(this IBrilaRexMobileAPI operations, string addressId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.DeleteDeliveryAddressWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Bundle> CreateBundleMethodAsync(this IBrilaRexMobileAPI operations, long locationId, Models.CreateBundle body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateBundleMethodWithHttpMessagesAsync(locationId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Bundle> GetBundleAsync(this IBrilaRexMobileAPI operations, long locationId, string bundleTypeId, long cartBundleId = default(long), string cartId = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetBundleWithHttpMessagesAsync(locationId, bundleTypeId, cartBundleId, cartId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> CreateCartMethodAsync(this IBrilaRexMobileAPI operations, Models.CreateCart body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateCartMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> GetCartAsync(this IBrilaRexMobileAPI operations, string cartId, bool? validate = default(bool?), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetCartWithHttpMessagesAsync(cartId, validate, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> CartApplyCouponAsync(this IBrilaRexMobileAPI operations, string cartId, Models.ApplyCartCoupon body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CartApplyCouponWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> RemoveCouponAsync(this IBrilaRexMobileAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RemoveCouponWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> ApplySpecialInstructionsAsync(this IBrilaRexMobileAPI operations, string cartId, Models.AddSpecialInstruction body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.ApplySpecialInstructionsWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> AddProductToCartAsync(this IBrilaRexMobileAPI operations, string cartId, Models.AddUpdateProduct body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.AddProductToCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> UpdateProductInCartAsync(this IBrilaRexMobileAPI operations, string cartId, long cartProductId, Models.AddUpdateProduct body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.UpdateProductInCartWithHttpMessagesAsync(cartId, cartProductId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> DeleteProductFromCartAsync(this IBrilaRexMobileAPI operations, string cartId, long cartProductId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.DeleteProductFromCartWithHttpMessagesAsync(cartId, cartProductId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> SetTimeWantedAsync(this IBrilaRexMobileAPI operations, string cartId, Models.TimeWantedParameters body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SetTimeWantedWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> RemoveTimeWantedAsync(this IBrilaRexMobileAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RemoveTimeWantedWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> SetDeliveryInfoAsync(this IBrilaRexMobileAPI operations, string cartId, Models.DeliveryInfo body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SetDeliveryInfoWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Cart> SetTipsMethodAsync(this IBrilaRexMobileAPI operations, string cartId, Models.SetTips body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SetTipsMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.TipsConfig> GetTipsConfigAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetTipsConfigWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CheckoutInfo> ApplyRewardAsync(this IBrilaRexMobileAPI operations, string cartId, string rewardId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.ApplyRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CheckoutInfo> RemoveRewardAsync(this IBrilaRexMobileAPI operations, string cartId, string rewardId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RemoveRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CartTransferResult> TransferCartAsync(this IBrilaRexMobileAPI operations, string cartId, Models.CartTransfer body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.TransferCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CartRebuildResult> RebuildCartAsync(this IBrilaRexMobileAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RebuildCartWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CartFromOrderResult> CreateCartFromOrderMethodAsync(this IBrilaRexMobileAPI operations, Models.CreateCartFromOrder body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateCartFromOrderMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CheckoutInfo> AddUpSellsMethodAsync(this IBrilaRexMobileAPI operations, string cartId, Models.AddUpSells body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.AddUpSellsMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.Order>> GetUserRecentOrdersAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetUserRecentOrdersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Order> SubmitArrivalNotificationAsync(this IBrilaRexMobileAPI operations, string orderId, Models.ArrivalNotification body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.SubmitArrivalNotificationWithHttpMessagesAsync(orderId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.LoyaltyBalance> GetLoyaltyBalanceAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetLoyaltyBalanceWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.LoyaltyBalance> ApplyCouponMethodAsync(this IBrilaRexMobileAPI operations, Models.ApplyCoupon body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.ApplyCouponMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.CheckInResult> CreateCheckInByBarcodeAsync(this IBrilaRexMobileAPI operations, Models.BarcodeCheckInInfo body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateCheckInByBarcodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Redemption> CreateRedemptionByRewardIdMethodAsync(this IBrilaRexMobileAPI operations, Models.CreateRedemptionByRewardId body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateRedemptionByRewardIdMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<Models.Redemption> CreateRedemptionByUnlockableRewardIdMethodAsync(this IBrilaRexMobileAPI operations, Models.CreateRedemptionByUnlockableRewardId body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.CreateRedemptionByUnlockableRewardIdMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.Car>> GetCarsAsync(this IBrilaRexMobileAPI operations, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.GetCarsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.Car>> AddCarAsync(this IBrilaRexMobileAPI operations, Models.Car body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.AddCarWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        public static async Task<System.Collections.Generic.IList<Models.Car>> RemoveCarAsync(this IBrilaRexMobileAPI operations, Models.Car body, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Body is read before the response is disposed, and the deserialized object stays usable
            using (var _result = await operations.RemoveCarWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
