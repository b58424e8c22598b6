using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using Microsoft.Rest;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService
{
    /// <summary>
    /// Each operation comes as a blocking wrapper plus an async method. Each async method awaits
    /// the interface's WithHttpMessages call, hands back only the deserialized body, and disposes
    /// the HTTP operation response on the way out. The async methods are the only path to the
    /// service, so behaviour changes belong in them, and the sync wrappers follow.
    /// </summary>
    public static class ProfilesServiceAPIExtensions
    {
        /// <summary>
        /// Sends the new message preferences and returns the profile that comes back in the
        /// response body.
        /// </summary>
        public static UserProfile UpdateMessagePreferencesMethod(this IProfilesServiceAPI operations, UpdateMessagePreferences body)
        {
            // The sync wrapper blocks the calling thread with GetAwaiter().GetResult(), so a
            // failure surfaces as the original exception rather than wrapped in an
            // AggregateException. The call passes no CancellationToken, so a blocked caller can't
            // cancel it.
            return UpdateMessagePreferencesMethodAsync(operations, body).GetAwaiter().GetResult();
        }

        public static async Task<UserProfile> UpdateMessagePreferencesMethodAsync(this IProfilesServiceAPI operations, UpdateMessagePreferences body, CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context. That is what lets the blocking wrappers in this class wait on a UI or
            // request thread without deadlocking. Removing it from any await in this file brings
            // that risk back.
            using (var result = await operations.UpdateMessagePreferencesMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                // The body is returned from inside the using block. The response object is
                // disposed after the value is read, so the returned UserProfile stays usable while
                // the HTTP request and response behind it are released.
                return result.Body;
            }
        }


        /// <summary>
        /// Returns the profile from the response. As with every blocking wrapper here, no
        /// cancellation token reaches the request.
        /// </summary>
        public static UserProfile UpdatePushNotificationTokens(this IProfilesServiceAPI operations, PushNotificationTokens body)
        {
            return UpdatePushNotificationTokensAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update user push notification tokens
        /// </summary>
        /// <remarks>
        /// Update push notification tokens
        /// </remarks>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<UserProfile> UpdatePushNotificationTokensAsync(this IProfilesServiceAPI operations, PushNotificationTokens body, CancellationToken cancellationToken = default)
        {
            // Only the deserialized body leaves this method; status code and headers are dropped
            // along with the disposed response.
            using (var result = await operations.UpdatePushNotificationTokensWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// A null maxCount is passed through unchanged to the interface call.
        /// </summary>
        public static IList<NotificationInfo> GetNotifications(this IProfilesServiceAPI operations, int? maxCount = default(int?))
        {
            return GetNotificationsAsync(operations, maxCount).GetAwaiter().GetResult();
        }


        /// <summary>
        /// maxCount is nullable and defaults to null. Any limit or fallback applied when it is null
        /// is decided by the interface implementation, not here.
        /// </summary>
        public static async Task<IList<NotificationInfo>> GetNotificationsAsync(this IProfilesServiceAPI operations, int? maxCount = default(int?), CancellationToken cancellationToken = default)
        {
            // The list is returned as deserialized. Nothing here filters, sorts or replaces a null
            // body with an empty list.
            using (var result = await operations.GetNotificationsWithHttpMessagesAsync(maxCount, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// body is optional and defaults to null, and null is forwarded as is. What an absent body
        /// means to the service is not decided in this class.
        /// </summary>
        public static void MarkNotificationsAsReadMethod(this IProfilesServiceAPI operations, MarkNotificationsAsRead body = default(MarkNotificationsAsRead))
        {
            MarkNotificationsAsReadMethodAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Mark one, many or all notifications as read
        /// </summary>
        /// <remarks>
        /// Mark notification or notifications as read
        /// </remarks>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task MarkNotificationsAsReadMethodAsync(this IProfilesServiceAPI operations, MarkNotificationsAsRead body = default(MarkNotificationsAsRead), CancellationToken cancellationToken = default)
        {
            (await operations.MarkNotificationsAsReadMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// notificationId is a long and is forwarded unchecked. Zero or negative ids are not
        /// rejected on the client side.
        /// </summary>
        public static void DeleteNotification(this IProfilesServiceAPI operations, long notificationId)
        {
            DeleteNotificationAsync(operations, notificationId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete notification
        /// </summary>
        /// <remarks>
        /// Delete notification
        /// </remarks>
        /// <param name='notificationId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task DeleteNotificationAsync(this IProfilesServiceAPI operations, long notificationId, CancellationToken cancellationToken = default)
        {
            (await operations.DeleteNotificationWithHttpMessagesAsync(notificationId, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Returns the user's messages as the body was deserialized; a null body is returned as
        /// null.
        /// </summary>
        public static IList<RichMessageInfo> GetMessages(this IProfilesServiceAPI operations)
        {
            return GetMessagesAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the list of user messages
        /// </summary>
        /// <remarks>
        /// Get user messages
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<RichMessageInfo>> GetMessagesAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            // The response is disposed once the list has been read, so the returned list does not
            // depend on the open response.
            using (var result = await operations.GetMessagesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// body defaults to null and is forwarded unchanged, as in MarkNotificationsAsReadMethod.
        /// </summary>
        public static void MarkMessagesAsReadMethod(this IProfilesServiceAPI operations, MarkMessagesAsRead body = default(MarkMessagesAsRead))
        {
            MarkMessagesAsReadMethodAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Mark one, many or all messages as read
        /// </summary>
        /// <remarks>
        /// Mark message or messages as read
        /// </remarks>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task MarkMessagesAsReadMethodAsync(this IProfilesServiceAPI operations, MarkMessagesAsRead body = default(MarkMessagesAsRead), CancellationToken cancellationToken = default)
        {
            (await operations.MarkMessagesAsReadMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// messageId is forwarded unchecked, like notificationId in DeleteNotification.
        /// </summary>
        public static void DeleteMessage(this IProfilesServiceAPI operations, long messageId)
        {
            DeleteMessageAsync(operations, messageId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete message
        /// </summary>
        /// <remarks>
        /// Delete message
        /// </remarks>
        /// <param name='messageId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task DeleteMessageAsync(this IProfilesServiceAPI operations, long messageId, CancellationToken cancellationToken = default)
        {
            (await operations.DeleteMessageWithHttpMessagesAsync(messageId, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Fetches the signed-in user's profile. No argument identifies the user, so whichever user
        /// the call resolves to comes from the interface implementation.
        /// </summary>
        public static UserProfile GetProfile(this IProfilesServiceAPI operations)
        {
            return GetProfileAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns the profile body after disposing the HTTP response that carried it.
        /// </summary>
        public static async Task<UserProfile> GetProfileAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetProfileWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the profile from the update response rather than the body that was sent, so
        /// callers should use this return value and not their local copy.
        /// </summary>
        public static UserProfile UpdateProfile(this IProfilesServiceAPI operations, UpdateUserProfile body)
        {
            return UpdateProfileAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Any failure from the interface call propagates out of this method, and the using block
        /// still disposes a response that was obtained.
        /// </summary>
        public static async Task<UserProfile> UpdateProfileAsync(this IProfilesServiceAPI operations, UpdateUserProfile body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.UpdateProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Takes no arguments; the request carries nothing from the caller beyond the operations
        /// instance.
        /// </summary>
        public static void ResetPassword(this IProfilesServiceAPI operations)
        {
            ResetPasswordAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Reset user's password
        /// </summary>
        /// <remarks>
        /// Reset user's password
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task ResetPasswordAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            (await operations.ResetPasswordWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Returns program details; the call takes no parameters.
        /// </summary>
        public static LoyaltyProgram GetLoyaltyProgram(this IProfilesServiceAPI operations)
        {
            return GetLoyaltyProgramAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets loyalty program details
        /// </summary>
        /// <remarks>
        /// Return loyalty program details
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<LoyaltyProgram> GetLoyaltyProgramAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetLoyaltyProgramWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the balance object exactly as deserialized.
        /// </summary>
        public static LoyaltyBalance GetLoyaltyBalance(this IProfilesServiceAPI operations)
        {
            return GetLoyaltyBalanceAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets loyalty balance
        /// </summary>
        /// <remarks>
        /// Return loyalty balance details
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<LoyaltyBalance> GetLoyaltyBalanceAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetLoyaltyBalanceWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the whole history in a single call, since the method takes no paging parameters.
        /// </summary>
        public static LoyaltyHistory GetLoyaltyHistory(this IProfilesServiceAPI operations)
        {
            return GetLoyaltyHistoryAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets loyalty history
        /// </summary>
        /// <remarks>
        /// Return loyalty history details
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<LoyaltyHistory> GetLoyaltyHistoryAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetLoyaltyHistoryWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// This is the first step of a two-step flow. VerifyMigrationToken must be called
        /// afterwards with the token the user received.
        /// </summary>
        public static void SendMigrationToken(this IProfilesServiceAPI operations)
        {
            SendMigrationTokenAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Send the migration token to the users email
        /// </summary>
        /// <remarks>
        /// To claim points a user must verify themselves. This endpoint sends a
        /// verification token to the email address. This must be verified with the
        /// Verify endpoint
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task SendMigrationTokenAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            (await operations.SendMigrationTokenWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// migrationToken is forwarded as given. This class does not trim or validate it, so an
        /// empty or null string reaches the interface call unchanged.
        /// </summary>
        public static void VerifyMigrationToken(this IProfilesServiceAPI operations, string migrationToken)
        {
            VerifyMigrationTokenAsync(operations, migrationToken).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Verify the users identity by the sent token and the corresponding users email
        /// address
        /// </summary>
        /// <remarks>
        /// To claim points a user must verify themselves. The client received the
        /// verification token via the email. Provide this token to the Verify endpoint.
        /// </remarks>
        /// <param name='migrationToken'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task VerifyMigrationTokenAsync(this IProfilesServiceAPI operations, string migrationToken, CancellationToken cancellationToken = default)
        {
            (await operations.VerifyMigrationTokenWithHttpMessagesAsync(migrationToken, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// body defaults to null and is passed through. The check-in outcome is read only from the
        /// returned CheckInResult.
        /// </summary>
        public static CheckInResult CreateCheckInByBarcode(this IProfilesServiceAPI operations, BarcodeCheckInInfo body = default(BarcodeCheckInInfo))
        {
            return CreateCheckInByBarcodeAsync(operations, body).GetAwaiter().GetResult();
        }

        public static async Task<CheckInResult> CreateCheckInByBarcodeAsync(this IProfilesServiceAPI operations, BarcodeCheckInInfo body = default(BarcodeCheckInInfo), CancellationToken cancellationToken = default)
        {
            using (var result = await operations.CreateCheckInByBarcodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Same shape as the barcode check-in, except that it takes QR data.
        /// </summary>
        public static CheckInResult CreateCheckInByQrCode(this IProfilesServiceAPI operations, QrCheckInInfo body = default(QrCheckInInfo))
        {
            return CreateCheckInByQrCodeAsync(operations, body).GetAwaiter().GetResult();
        }

        public static async Task<CheckInResult> CreateCheckInByQrCodeAsync(this IProfilesServiceAPI operations, QrCheckInInfo body = default(QrCheckInInfo), CancellationToken cancellationToken = default)
        {
            using (var result = await operations.CreateCheckInByQrCodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// The coupon is sent as a raw string body with no client-side format check, and nothing is
        /// returned. The only signal of rejection is an exception from the call.
        /// </summary>
        public static void ApplyCoupon(this IProfilesServiceAPI operations, string body)
        {
            ApplyCouponAsync(operations, body).GetAwaiter().GetResult();
        }

        public static async Task ApplyCouponAsync(this IProfilesServiceAPI operations, string body, CancellationToken cancellationToken = default)
        {
            (await operations.ApplyCouponWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Returns the current favourites list as deserialized.
        /// </summary>
        public static IList<Product> GetFavoriteProducts(this IProfilesServiceAPI operations)
        {
            return GetFavoriteProductsAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets user favorite product listing
        /// </summary>
        /// <remarks>
        /// Get all user favorite products
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Product>> GetFavoriteProductsAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetFavoriteProductsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the full favourites list after the add, not just the added product, so callers
        /// can replace their cached list with this result.
        /// </summary>
        public static IList<Product> AddFavoriteProduct(this IProfilesServiceAPI operations, Product body)
        {
            return AddFavoriteProductAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Add product to user favorites
        /// </summary>
        /// <remarks>
        /// Add user favorite product
        /// </remarks>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Product>> AddFavoriteProductAsync(this IProfilesServiceAPI operations, Product body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.AddFavoriteProductWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// The whole Product is sent even though removal is described as by id. The list returned
        /// reflects the favourites after the removal.
        /// </summary>
        public static IList<Product> RemoveFavoriteProduct(this IProfilesServiceAPI operations, Product body)
        {
            return RemoveFavoriteProductAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Remove user favorite product by id
        /// </summary>
        /// <remarks>
        /// Removes user favorite product with id
        /// </remarks>
        /// <param name='body'>
        /// The product
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Product>> RemoveFavoriteProductAsync(this IProfilesServiceAPI operations, Product body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.RemoveFavoriteProductWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the user's restriction list after the add.
        /// </summary>
        public static IList<DietaryRestrictions> AddDietaryRestriction(this IProfilesServiceAPI operations, DietaryRestrictions body)
        {
            return AddDietaryRestrictionAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Add user dietary restrictions
        /// </summary>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<DietaryRestrictions>> AddDietaryRestrictionAsync(this IProfilesServiceAPI operations, DietaryRestrictions body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.AddDietaryRestrictionWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the remaining restrictions after the removal.
        /// </summary>
        public static IList<DietaryRestrictions> RemoveDietaryRestriction(this IProfilesServiceAPI operations, DietaryRestrictions body)
        {
            return RemoveDietaryRestrictionAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Remove user dietary restrictions
        /// </summary>
        /// <remarks>
        /// Delete user dietary restrictions
        /// </remarks>
        /// <param name='body'>
        /// The dietary restrictions.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<DietaryRestrictions>> RemoveDietaryRestrictionAsync(this IProfilesServiceAPI operations, DietaryRestrictions body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.RemoveDietaryRestrictionWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns all delivery addresses stored for the user.
        /// </summary>
        public static IList<AddressInfo> GetDeliveryAddresses(this IProfilesServiceAPI operations)
        {
            return GetDeliveryAddressesAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets user delivery addresses
        /// </summary>
        /// <remarks>
        /// Get all user delivery addresses
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<AddressInfo>> GetDeliveryAddressesAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetDeliveryAddressesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// body is optional and defaults to null. Returns only the created address, not the full
        /// list.
        /// </summary>
        public static AddressInfo CreateDeliveryAddress(this IProfilesServiceAPI operations, AddUpdateDeliveryAddress body = default(AddUpdateDeliveryAddress))
        {
            return CreateDeliveryAddressAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Add user delivery address
        /// </summary>
        /// <remarks>
        /// Add user delivery address
        /// </remarks>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<AddressInfo> CreateDeliveryAddressAsync(this IProfilesServiceAPI operations, AddUpdateDeliveryAddress body = default(AddUpdateDeliveryAddress), CancellationToken cancellationToken = default)
        {
            using (var result = await operations.CreateDeliveryAddressWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// addressId is a string and is forwarded without a null or empty check.
        /// </summary>
        public static AddressInfo GetDeliveryAddressById(this IProfilesServiceAPI operations, string addressId)
        {
            return GetDeliveryAddressByIdAsync(operations, addressId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets delivery address by id
        /// </summary>
        /// <remarks>
        /// Get user delivery address by id
        /// </remarks>
        /// <param name='addressId'>
        /// The id of the delivery address
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<AddressInfo> GetDeliveryAddressByIdAsync(this IProfilesServiceAPI operations, string addressId, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetDeliveryAddressByIdWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// addressId picks the address to change; body holds the new values and may be null.
        /// </summary>
        public static AddressInfo UpdateDeliveryAddress(this IProfilesServiceAPI operations, string addressId, AddUpdateDeliveryAddress body = default(AddUpdateDeliveryAddress))
        {
            return UpdateDeliveryAddressAsync(operations, addressId, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update user delivery address
        /// </summary>
        /// <remarks>
        /// Update user delivery address
        /// </remarks>
        /// <param name='addressId'>
        /// The id of the delivery address to update
        /// </param>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<AddressInfo> UpdateDeliveryAddressAsync(this IProfilesServiceAPI operations, string addressId, AddUpdateDeliveryAddress body = default(AddUpdateDeliveryAddress), CancellationToken cancellationToken = default)
        {
            using (var result = await operations.UpdateDeliveryAddressWithHttpMessagesAsync(addressId, body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Unlike create and update, which return a single AddressInfo, delete returns the
        /// remaining list of addresses.
        /// </summary>
        public static IList<AddressInfo> DeleteDeliveryAddress(this IProfilesServiceAPI operations, string addressId)
        {
            return DeleteDeliveryAddressAsync(operations, addressId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete user delivery address
        /// </summary>
        /// <remarks>
        /// Delete user delivery address
        /// </remarks>
        /// <param name='addressId'>
        /// The id of the delivery address to delete
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<AddressInfo>> DeleteDeliveryAddressAsync(this IProfilesServiceAPI operations, string addressId, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.DeleteDeliveryAddressWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the user's vehicles as deserialized.
        /// </summary>
        public static IList<Vehicle> GetVehicles(this IProfilesServiceAPI operations)
        {
            return GetVehiclesAsync(operations).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get user vehicles
        /// </summary>
        /// <remarks>
        /// Get user vehicles
        /// </remarks>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Vehicle>> GetVehiclesAsync(this IProfilesServiceAPI operations, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.GetVehiclesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Returns the full vehicle list after the add, matching how the favourite products methods
        /// behave.
        /// </summary>
        public static IList<Vehicle> AddVehicle(this IProfilesServiceAPI operations, Vehicle body)
        {
            return AddVehicleAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Add user favorite Vehicles
        /// </summary>
        /// <remarks>
        /// Add user favorite Vehicle
        /// </remarks>
        /// <param name='body'>
        /// The Vehicle
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Vehicle>> AddVehicleAsync(this IProfilesServiceAPI operations, Vehicle body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.AddVehicleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }

        /// <summary>
        /// Sends the whole Vehicle and returns the list that remains after the removal.
        /// </summary>
        public static IList<Vehicle> RemoveVehicle(this IProfilesServiceAPI operations, Vehicle body)
        {
            return RemoveVehicleAsync(operations, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Remove user favorite Vehicle by id
        /// </summary>
        /// <remarks>
        /// Removes user favorite Vehicle with id
        /// </remarks>
        /// <param name='body'>
        /// The Vehicle
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<IList<Vehicle>> RemoveVehicleAsync(this IProfilesServiceAPI operations, Vehicle body, CancellationToken cancellationToken = default)
        {
            using (var result = await operations.RemoveVehicleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
            {
                return result.Body;
            }
        }
    }
}
