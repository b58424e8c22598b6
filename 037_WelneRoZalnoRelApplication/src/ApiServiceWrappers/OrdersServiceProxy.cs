/*
 * Wraps the orders API client so that each cart, order, tip, loyalty and delivery call goes
 * through the ExecuteAsync routine inherited from ApiServiceProxy. Each call method builds a
 * lambda around the matching call on the inner OrdersService. It hands that lambda, with the
 * caller's cancellation token, to ExecuteAsync and returns whatever that yields. The inner client
 * is looked up from PlatformClient on every access. The endpoint address and JSON settings are
 * read from it, and the address is also written to it, so this proxy holds no service state of its
 * own.
 */
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Network;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Application.Services.Order.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
	/// <summary>
	/// Because it implements IOrdersServiceAPI itself, it can stand in wherever the orders client
	/// is expected; PlatformClientProxy builds one and exposes it as its OrdersService.
	/// </summary>
	public class OrdersServiceProxy : ApiServiceProxy, IOrdersServiceAPI, IDisposable
	{
		/// <summary>
		/// All four dependencies go straight to the base class; the handler is the order-specific
		/// IOrderErrorResponseHandler, so order calls get a different handler from the general one
		/// that some other proxies receive.
		/// </summary>
		public OrdersServiceProxy(
			IPlatformClient platformClient,
			IConnectivity connectivity,
			IApiExceptionMapper apiExceptionMapper,
			IOrderErrorResponseHandler userErrorResponseHandler) :
			base(platformClient, connectivity, apiExceptionMapper, userErrorResponseHandler)
		{
		}

		/// <summary>
		/// Read anew on each access instead of being stored, so if PlatformClient's OrdersService
		/// changes, later calls use the new one; every call and setting below goes through this
		/// property.
		/// </summary>
		IOrdersServiceAPI OrdersService => PlatformClient.OrdersService;

		/// <summary>
		/// Setting BaseUri writes straight into the inner client, so the new address is also seen
		/// by any other code holding that same client.
		/// </summary>
		public Uri BaseUri { get => OrdersService.BaseUri; set => OrdersService.BaseUri = value; }
		/// <summary>
		/// Delegated to the inner client with no override, so the proxy serializes and deserializes
		/// exactly as the inner client does.
		/// </summary>
		public JsonSerializerSettings SerializationSettings => OrdersService.SerializationSettings;
		public JsonSerializerSettings DeserializationSettings => OrdersService.DeserializationSettings;

		/// <summary>
		/// Defaults validate to true and includeUpsells to false; an explicit null for either is
		/// forwarded unchanged to the inner call.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> GetCartWithHttpMessagesAsync(string cartId, bool? validate = true, bool? includeUpsells = false, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			// Every method follows this shape: the lambda is not run here but handed to
			// ExecuteAsync, arguments pass through untouched, and the same token goes both to
			// ExecuteAsync and into the inner call.
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetCartWithHttpMessagesAsync(cartId, validate, includeUpsells, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// The request body goes to the inner client as given; there is no null check here, so a
		/// null createCart reaches the inner call.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> CreateCartMethodWithHttpMessagesAsync(CreateCart createCart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.CreateCartMethodWithHttpMessagesAsync(createCart, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Same wrapping as CreateCartMethod; only the body type, CreateCartFromOrder, and the
		/// inner method differ.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> CreateCartFromOrderMethodWithHttpMessagesAsync(CreateCartFromOrder createCart, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.CreateCartFromOrderMethodWithHttpMessagesAsync(createCart, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Both cartId and the AddUpdateProduct body reach the inner call unvalidated, so an empty
		/// cartId is not caught at this layer.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> AddProductToCartWithHttpMessagesAsync(string cartId, AddUpdateProduct product, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.AddProductToCartWithHttpMessagesAsync(cartId, product, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// cartProductId is a long passed alongside the string cartId; neither is checked here, so
		/// any value, including zero or negative, is left to the inner call.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> UpdateProductInCartWithHttpMessagesAsync(string cartId, long cartProductId, AddUpdateProduct product, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.UpdateProductInCartWithHttpMessagesAsync(cartId, cartProductId, product, customHeaders, cancellationToken);
			}, cancellationToken);
		}


		public async Task<HttpOperationResponse<Cart>> DeleteProductFromCartWithHttpMessagesAsync(string cartId, long cartProductId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.DeleteProductFromCartWithHttpMessagesAsync(cartId, cartProductId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Yields CartValidationResult, not Cart; the result type of each method follows its inner
		/// call through the lambda given to ExecuteAsync.
		/// </summary>
		public async Task<HttpOperationResponse<CartValidationResult>> ValidateCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.ValidateCartWithHttpMessagesAsync(cartId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Returns CartTransferResult; cartId and the CartTransfer body go through as they are.
		/// </summary>
		public async Task<HttpOperationResponse<CartTransferResult>> TransferCartWithHttpMessagesAsync(string cartId, CartTransfer cartTransfer, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.TransferCartWithHttpMessagesAsync(cartId, cartTransfer, customHeaders, cancellationToken);
			}, cancellationToken);
		}


		/// <summary>
		/// pickUpTime is a plain string handed on as is, with no parsing or format check in this
		/// proxy.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> SetPickUpTimeWithHttpMessagesAsync(string cartId, string pickUpTime, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.SetPickUpTimeWithHttpMessagesAsync(cartId, pickUpTime, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Sends only the cart id, in contrast to SetPickUpTime, which also sends the time.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> RemovePickUpTimeWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.RemovePickUpTimeWithHttpMessagesAsync(cartId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> ApplyCouponMethodWithHttpMessagesAsync(string cartId, ApplyCoupon coupon, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.ApplyCouponMethodWithHttpMessagesAsync(cartId, coupon, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Sends only the cart id, unlike ApplyCouponMethod, which carries the ApplyCoupon body.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> RemoveCouponWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.RemoveCouponWithHttpMessagesAsync(cartId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Yields CartLoyaltyInfo, whereas ApplyReward and RemoveReward return the Cart.
		/// </summary>
		public async Task<HttpOperationResponse<CartLoyaltyInfo>> GetRewardsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetRewardsWithHttpMessagesAsync(cartId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> ApplyRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.ApplyRewardWithHttpMessagesAsync(cartId, rewardId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> RemoveRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.RemoveRewardWithHttpMessagesAsync(cartId, rewardId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> ApplySpecialInstructionsWithHttpMessagesAsync(string cartId, AddSpecialInstruction specialInstructions, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.ApplySpecialInstructionsWithHttpMessagesAsync(cartId, specialInstructions, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> SetHandoffInfoWithHttpMessagesAsync(string cartId, HandoffInfo handoffInfo, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.SetHandoffInfoWithHttpMessagesAsync(cartId, handoffInfo, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// model defaults to null, and a null model is forwarded to the inner call unchanged;
		/// SetDeliveryModeMethod and SetTipsMethod behave the same way.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> SetDeliveryAddressMethodWithHttpMessagesAsync(string cartId, SetDeliveryAddress model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.SetDeliveryAddressMethodWithHttpMessagesAsync(cartId, model, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> SetDeliveryModeMethodWithHttpMessagesAsync(string cartId, SetDeliveryMode model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.SetDeliveryModeMethodWithHttpMessagesAsync(cartId, model, customHeaders, cancellationToken);
			}, cancellationToken);
		}


		/// <summary>
		/// This is the only cart call here with no cart or order id; it sends just the headers and
		/// the token.
		/// </summary>
		public async Task<HttpOperationResponse<TipsConfig>> GetTipsConfigWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetTipsConfigWithHttpMessagesAsync(customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Cart>> SetTipsMethodWithHttpMessagesAsync(string cartId, SetTips model = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.SetTipsMethodWithHttpMessagesAsync(cartId, model, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// The amounts are doubles passed straight through, with no rounding or range check; for
		/// example, 12.5 and 13.75 reach the inner call exactly as given.
		/// </summary>
		public async Task<HttpOperationResponse<EstimateLoyaltyPointsResponse>> EstimateLoyaltyPointsWithHttpMessagesAsync(double subtotalAmount, double receiptAmount, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.EstimateLoyaltyPointsWithHttpMessagesAsync(subtotalAmount, receiptAmount, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		public async Task<HttpOperationResponse<Order>> GetOrderByIdWithHttpMessagesAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetOrderByIdWithHttpMessagesAsync(orderId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Takes no user id; the inner call receives only the headers and the token.
		/// </summary>
		public async Task<HttpOperationResponse<IList<Order>>> GetUserRecentOrdersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetUserRecentOrdersWithHttpMessagesAsync(customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// Returns a list of DeliveryStatus entries for a single order id.
		/// </summary>
		public async Task<HttpOperationResponse<IList<DeliveryStatus>>> GetDeliveryStatusWithHttpMessagesAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.GetDeliveryStatusWithHttpMessagesAsync(orderId, customHeaders, cancellationToken);
			}, cancellationToken);
		}

		/// <summary>
		/// The AddUpsells body is forwarded as is, and, like the other cart updates, the Cart that
		/// the inner call returns is passed back.
		/// </summary>
		public async Task<HttpOperationResponse<Cart>> AddUpSellsWithHttpMessagesAsync(string cartId, AddUpsells body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
		{
			return await ExecuteAsync(async () =>
			{
				return await OrdersService.AddUpSellsWithHttpMessagesAsync(cartId, body, customHeaders, cancellationToken);
			}, cancellationToken);
		}
		/// <summary>
		/// Disposes the inner orders client reached through PlatformClient rather than anything the
		/// proxy creates, so disposal affects that client and not only this wrapper. A second
		/// Dispose calls the inner Dispose again, because nothing here guards against it.
		/// </summary>
		public void Dispose()
		{
			OrdersService.Dispose();
		}
	}
}
