/*
 * Declares the asynchronous contract a caller uses to reach the profiles service, covering the
 * profile, notifications and messages, loyalty, check-ins, saved items, delivery addresses,
 * vehicles, account tokens and coupons. Every operation takes an optional header dictionary and a
 * cancellation token, and returns a Microsoft.Rest HttpOperationResponse. Its Request and Response
 * properties expose the raw HTTP exchange alongside any typed Body. BaseUri and the two serializer
 * settings objects belong to the instance and so apply to all of its operations. Because the
 * contract extends IDisposable, whoever creates an instance owns it and should dispose it when
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService
{
    /// <summary>
    /// Client for the platform's profiles service; each operation's method and path are in
    /// ProfilesServiceAPI.Routes.
    /// </summary>
    public interface IProfilesServiceAPI : IDisposable
    {
        /// <summary>
        /// Settable, so the endpoint can be changed on a live instance; no operation takes its own
        /// base address, so every call on the instance shares this one value.
        /// </summary>
        Uri BaseUri { get; set; }
        /// <summary>
        /// Kept apart from the deserialization settings so outgoing and incoming JSON can be
        /// configured differently; JsonSerializerSettings is a mutable class, so the returned
        /// object can be altered even though the property has no setter.
        /// </summary>
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }

        /// <summary>
        /// Returns a whole UserProfile rather than only the preferences. The body has no default,
        /// so unlike the check-in, address and read-marking bodies it must always be passed.
        /// </summary>
        Task<HttpOperationResponse<Models.UserProfile>> UpdateMessagePreferencesMethodWithHttpMessagesAsync(Models.UpdateMessagePreferences body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.UserProfile>> UpdatePushNotificationTokensWithHttpMessagesAsync(Models.PushNotificationTokens body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// maxCount is a nullable int defaulting to null, so callers may omit it entirely; the
        /// result is a list, which can be empty.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.NotificationInfo>>> GetNotificationsWithHttpMessagesAsync(int? maxCount = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.RichMessageInfo>>> GetMessagesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes no identifier, so which profile is returned is not chosen by any argument here.
        /// </summary>
        Task<HttpOperationResponse<Models.UserProfile>> GetProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.UserProfile>> UpdateProfileWithHttpMessagesAsync(Models.UpdateUserProfile body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyProgram>> GetLoyaltyProgramWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyBalance>> GetLoyaltyBalanceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.LoyaltyHistory>> GetLoyaltyHistoryWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The body defaults to its type's default value, so calls compile without it; the same
        /// holds for the QR code variant below.
        /// </summary>
        Task<HttpOperationResponse<Models.CheckInResult>> CreateCheckInByBarcodeWithHttpMessagesAsync(Models.BarcodeCheckInInfo body = default(Models.BarcodeCheckInInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CheckInResult>> CreateCheckInByQrCodeWithHttpMessagesAsync(Models.QrCheckInInfo body = default(Models.QrCheckInInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Product>>> GetFavoriteProductsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Adding and removing a favourite each return an IList of Product rather than the single
        /// item passed in, so a change always hands back a collection; dietary restrictions and
        /// vehicles follow the same shape.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Product>>> AddFavoriteProductWithHttpMessagesAsync(Models.Product body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Product>>> RemoveFavoriteProductWithHttpMessagesAsync(Models.Product body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.DietaryRestrictions>>> AddDietaryRestrictionWithHttpMessagesAsync(Models.DietaryRestrictions body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.DietaryRestrictions>>> RemoveDietaryRestrictionWithHttpMessagesAsync(Models.DietaryRestrictions body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.AddressInfo>>> GetDeliveryAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// AddUpdateDeliveryAddress is the body type for both creating and updating an address;
        /// update also needs the string addressId.
        /// </summary>
        Task<HttpOperationResponse<Models.AddressInfo>> CreateDeliveryAddressWithHttpMessagesAsync(Models.AddUpdateDeliveryAddress body = default(Models.AddUpdateDeliveryAddress), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AddressInfo>> GetDeliveryAddressByIdWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.AddressInfo>> UpdateDeliveryAddressWithHttpMessagesAsync(string addressId, Models.AddUpdateDeliveryAddress body = default(Models.AddUpdateDeliveryAddress), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Deleting an address returns a list of AddressInfo, whereas deleting a notification or
        /// message returns the non-generic response with no Body.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.AddressInfo>>> DeleteDeliveryAddressWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Vehicle>>> GetVehiclesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Vehicle>>> AddVehicleWithHttpMessagesAsync(Models.Vehicle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.Vehicle>>> RemoveVehicleWithHttpMessagesAsync(Models.Vehicle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The non-generic HttpOperationResponse carries no Body, so callers of this and the
        /// remaining methods see only the request, status and headers.
        /// </summary>
        Task<HttpOperationResponse> MarkNotificationsAsReadMethodWithHttpMessagesAsync(Models.MarkNotificationsAsRead body = default(Models.MarkNotificationsAsRead), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Notification and message identifiers are long values, while delivery address identifiers
        /// are strings.
        /// </summary>
        Task<HttpOperationResponse> DeleteNotificationWithHttpMessagesAsync(long notificationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> MarkMessagesAsReadMethodWithHttpMessagesAsync(Models.MarkMessagesAsRead body = default(Models.MarkMessagesAsRead), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> DeleteMessageWithHttpMessagesAsync(long messageId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> ResetPasswordWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse> SendMigrationTokenWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The token is passed as a plain string argument rather than inside a model body.
        /// </summary>
        Task<HttpOperationResponse> VerifyMigrationTokenWithHttpMessagesAsync(string migrationToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The body is a plain string rather than a model type and has no default, so a coupon
        /// value must always be supplied.
        /// </summary>
        Task<HttpOperationResponse> ApplyCouponWithHttpMessagesAsync(string body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
