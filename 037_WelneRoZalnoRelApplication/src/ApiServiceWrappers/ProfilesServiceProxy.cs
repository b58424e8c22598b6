/*
 * Forwards each implemented IProfilesServiceAPI operation to the profiles service held by the
 * platform client, without changing arguments or results. Each forwarding method wraps the inner
 * call in a lambda and passes it, with the caller's cancellation token, to the inherited
 * ExecuteAsync, so the inner request starts only when ExecuteAsync invokes that lambda. Arguments,
 * custom headers and the token reach the inner service unchanged, and its HttpOperationResponse is
 * returned to the caller. BaseUri, the serializer settings and Dispose reach straight through to
 * the inner service, while the three vehicle operations are not forwarded and throw instead.
 */
using WelneRo.Framework.ApiClient;
using WelneRo.ZalnoRel.Application.Services.Loyalty.ErrorHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    /// <summary>
    /// Implementing IProfilesServiceAPI itself lets this proxy stand in wherever that interface is
    /// expected, while every forwarded request still passes through the base class's ExecuteAsync.
    /// </summary>
    public class ProfilesServiceProxy : ApiServiceProxy, IProfilesServiceAPI, IDisposable
    {
        /// <summary>
        /// Expression-bodied, so nothing is cached: every access reads
        /// PlatformClient.ProfileService again. Inside the lambdas below, that read happens only
        /// when ExecuteAsync runs the lambda, not when the public method is entered.
        /// </summary>
        private IProfilesServiceAPI ProfileService => PlatformClient.ProfileService;

        /// <summary>
        /// Holds no dependencies of its own; all four collaborators go to the base class, which
        /// supplies the PlatformClient and ExecuteAsync used by every member here.
        /// </summary>
        public ProfilesServiceProxy(IPlatformClient platformClient, IConnectivity connectivity, IApiExceptionMapper apiExceptionMapper, ILoyaltyErrorResponseHandler loyaltyErrorResponseHandler) : base(platformClient, connectivity, apiExceptionMapper, loyaltyErrorResponseHandler)
        {
        }

        /// <summary>
        /// Both the getter and the setter act on the inner service's BaseUri, so assigning here
        /// changes the address used by that same inner instance for every caller, not just for
        /// requests made through this proxy.
        /// </summary>
        public Uri BaseUri
        {
            get { return ProfileService.BaseUri; }
            set { ProfileService.BaseUri = value; }
        }

        /// <summary>
        /// Read-only pass-through of the inner service's serialization settings; nothing in this
        /// class alters them.
        /// </summary>
        public JsonSerializerSettings SerializationSettings
        {
            get { return ProfileService.SerializationSettings; }
        }

        /// <summary>
        /// Same pass-through as SerializationSettings, for the settings applied when response
        /// bodies are read.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings
        {
            get { return ProfileService.DeserializationSettings; }
        }

        /// <summary>
        /// Pattern shared by the forwarding methods below: the lambda captures the arguments and
        /// the token, and the same token is also handed to ExecuteAsync, so both ExecuteAsync and
        /// the inner HTTP call can observe cancellation.
        /// </summary>
        public async Task<HttpOperationResponse<UserProfile>> GetProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetProfileWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The profile object is not checked here; whatever is passed, including null, reaches the
        /// inner service as-is.
        /// </summary>
        public async Task<HttpOperationResponse<UserProfile>> UpdateProfileWithHttpMessagesAsync(UpdateUserProfile profile, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.UpdateProfileWithHttpMessagesAsync(profile, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Forwards the preferences object unchanged; the response carries a UserProfile, the same
        /// body type as GetProfile and UpdateProfile.
        /// </summary>
        public async Task<HttpOperationResponse<UserProfile>> UpdateMessagePreferencesMethodWithHttpMessagesAsync(UpdateMessagePreferences preferences, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.UpdateMessagePreferencesMethodWithHttpMessagesAsync(preferences, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Returns the non-generic HttpOperationResponse, so the caller gets the request and
        /// response messages but no deserialized body.
        /// </summary>
        public async Task<HttpOperationResponse> ResetPasswordWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.ResetPasswordWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Returns the task from ExecuteAsync directly instead of awaiting it. The awaited result
        /// is the same, but anything ExecuteAsync throws before returning its task surfaces at this
        /// call rather than inside the returned task.
        /// </summary>
        public Task<HttpOperationResponse<LoyaltyProgram>> GetLoyaltyProgramWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(async () => await ProfileService.GetLoyaltyProgramWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Forwards with only headers and the token; no account or program identifier is passed
        /// from this layer.
        /// </summary>
        public async Task<HttpOperationResponse<LoyaltyBalance>> GetLoyaltyBalanceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetLoyaltyBalanceWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Same shape as the balance call; the history body type comes from the inner service
        /// unchanged.
        /// </summary>
        public async Task<HttpOperationResponse<LoyaltyHistory>> GetLoyaltyHistoryWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetLoyaltyHistoryWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Sending and verifying the migration token are separate calls; this proxy keeps no state
        /// linking the two.
        /// </summary>
        public async Task<HttpOperationResponse> SendMigrationTokenWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.SendMigrationTokenWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The token string is forwarded untouched, so empty or null values are left for the inner
        /// service to handle.
        /// </summary>
        public async Task<HttpOperationResponse> VerifyMigrationTokenWithHttpMessagesAsync(string migrationToken, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.VerifyMigrationTokenWithHttpMessagesAsync(migrationToken, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// info defaults to null, so calling without a body forwards null to the inner service
        /// rather than an empty BarcodeCheckInInfo.
        /// </summary>
        public async Task<HttpOperationResponse<CheckInResult>> CreateCheckInByBarcodeWithHttpMessagesAsync(BarcodeCheckInInfo info = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.CreateCheckInByBarcodeWithHttpMessagesAsync(info, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Same null default as the barcode check-in; both check-in paths return a CheckInResult
        /// body.
        /// </summary>
        public async Task<HttpOperationResponse<CheckInResult>> CreateCheckInByQrCodeWithHttpMessagesAsync(QrCheckInInfo body = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.CreateCheckInByQrCodeWithHttpMessagesAsync(body, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The coupon code is passed through without trimming or validation; the non-generic
        /// response carries no body.
        /// </summary>
        public async Task<HttpOperationResponse> ApplyCouponWithHttpMessagesAsync(string code, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.ApplyCouponWithHttpMessagesAsync(code, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// All three favorite-product operations share the IList&lt;Product&gt; response type, so
        /// add and remove hand back whatever list the inner service returns.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Product>>> GetFavoriteProductsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetFavoriteProductsWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The product argument is forwarded as given; no duplicate check against the current
        /// favorites happens in this proxy.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Product>>> AddFavoriteProductWithHttpMessagesAsync(Product product, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.AddFavoriteProductWithHttpMessagesAsync(product, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Mirrors AddFavoriteProduct with the same argument and response shapes.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Product>>> RemoveFavoriteProductWithHttpMessagesAsync(Product product, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.RemoveFavoriteProductWithHttpMessagesAsync(product, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Dietary restrictions follow the same add/remove pattern as favorites, with an
        /// IList&lt;DietaryRestrictions&gt; response.
        /// </summary>
        public async Task<HttpOperationResponse<IList<DietaryRestrictions>>> AddDietaryRestrictionWithHttpMessagesAsync(DietaryRestrictions item, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.AddDietaryRestrictionWithHttpMessagesAsync(item, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Mirrors AddDietaryRestriction; the item is forwarded unchanged.
        /// </summary>
        public async Task<HttpOperationResponse<IList<DietaryRestrictions>>> RemoveDietaryRestrictionWithHttpMessagesAsync(DietaryRestrictions item, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.RemoveDietaryRestrictionWithHttpMessagesAsync(item, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Response body is a UserProfile, like the other profile-changing calls above.
        /// </summary>
        public async Task<HttpOperationResponse<UserProfile>> UpdatePushNotificationTokensWithHttpMessagesAsync(PushNotificationTokens pushNotificationTokens, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.UpdatePushNotificationTokensWithHttpMessagesAsync(pushNotificationTokens, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// model defaults to null and is forwarded as null when omitted.
        /// </summary>
        public async Task<HttpOperationResponse> MarkMessagesAsReadMethodWithHttpMessagesAsync(MarkMessagesAsRead model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.MarkMessagesAsReadMethodWithHttpMessagesAsync(model, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Disposes whatever PlatformClient.ProfileService returns at the moment of the call, since
        /// the property is re-read on each access.
        /// </summary>
        public void Dispose()
        {
            ProfileService.Dispose();
        }

        /// <summary>
        /// NotificationInfo is written out in full so it binds to the ProfilesService model type.
        /// maxCount defaults to null and is passed on as null, leaving any limit to the inner
        /// service.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Platform.Client.Services.ProfilesService.Models.NotificationInfo>>> GetNotificationsWithHttpMessagesAsync(int? maxCount = default, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetNotificationsWithHttpMessagesAsync(maxCount, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Like MarkMessagesAsRead, the model may be omitted and is then forwarded as null.
        /// </summary>
        public async Task<HttpOperationResponse> MarkNotificationsAsReadMethodWithHttpMessagesAsync(MarkNotificationsAsRead model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.MarkNotificationsAsReadMethodWithHttpMessagesAsync(model, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// notificationId is a long and is passed through without range checks.
        /// </summary>
        public async Task<HttpOperationResponse> DeleteNotificationWithHttpMessagesAsync(long notificationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.DeleteNotificationWithHttpMessagesAsync(notificationId, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Takes no filter or count parameter, unlike GetNotifications.
        /// </summary>
        public async Task<HttpOperationResponse<IList<RichMessageInfo>>> GetMessagesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetMessagesWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// The extra parentheses around the lambda have no effect; this is the same forwarding
        /// pattern as the other methods.
        /// </summary>
        public async Task<HttpOperationResponse> DeleteMessageWithHttpMessagesAsync(long messageId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync((async () => await ProfileService.DeleteMessageWithHttpMessagesAsync(messageId, customHeaders, cancellationToken)), cancellationToken);
        }

        /// <summary>
        /// Address operations forward string identifiers and models unchanged; the list call takes
        /// only headers and the token.
        /// </summary>
        public async Task<HttpOperationResponse<IList<AddressInfo>>> GetDeliveryAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetDeliveryAddressesWithHttpMessagesAsync(customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// model defaults to null, so an omitted model is sent as null.
        /// </summary>
        public async Task<HttpOperationResponse<AddressInfo>> CreateDeliveryAddressWithHttpMessagesAsync(AddUpdateDeliveryAddress model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.CreateDeliveryAddressWithHttpMessagesAsync(model, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// addressId is forwarded as given, with no null or empty check in this layer.
        /// </summary>
        public async Task<HttpOperationResponse<AddressInfo>> GetDeliveryAddressByIdWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.GetDeliveryAddressByIdWithHttpMessagesAsync(addressId, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Takes both the identifier and an optional model; if the model is omitted, null is
        /// forwarded alongside the id.
        /// </summary>
        public async Task<HttpOperationResponse<AddressInfo>> UpdateDeliveryAddressWithHttpMessagesAsync(string addressId, AddUpdateDeliveryAddress model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.UpdateDeliveryAddressWithHttpMessagesAsync(addressId, model, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Returns a list of addresses rather than a single address or an empty body, matching the
        /// GetDeliveryAddresses response type.
        /// </summary>
        public async Task<HttpOperationResponse<IList<AddressInfo>>> DeleteDeliveryAddressWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () => await ProfileService.DeleteDeliveryAddressWithHttpMessagesAsync(addressId, customHeaders, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Not forwarded: because the method is not async, the NotSupportedException is thrown
        /// directly from the call instead of being placed in a returned task.
        /// </summary>
        public Task<HttpOperationResponse<IList<Vehicle>>> GetVehiclesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same behavior as GetVehicles: throws at the call and never reaches the inner service.
        /// </summary>
        public Task<HttpOperationResponse<IList<Vehicle>>> AddVehicleWithHttpMessagesAsync(Vehicle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same behavior as the other vehicle methods; no request is made.
        /// </summary>
        public Task<HttpOperationResponse<IList<Vehicle>>> RemoveVehicleWithHttpMessagesAsync(Vehicle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
    }
}
