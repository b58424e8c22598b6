/*
 * Keeps the user's server-side cart in step with a copy held in the user context's order
 * container, and turns that cart into order and checkout models. Most public operations run on the
 * thread pool under one AsyncLock. They reconcile the cart through
 * EnsureCartExistsAndRefreshAsync, call the orders API, and store the returned cart through
 * UpdateCartAsync, which persists it, stamps the update time and raises OnOrderChanged. A stored
 * cart counts as fresh for 20 minutes after that stamp; a missing, mismatched or expired one is
 * re-fetched or rebuilt from the favorite location's order options.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.SuggestedSell;
using WelneRo.ZalnoRel.Application.Domain;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Order;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order.Mappers;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;
using CreateCartFromOrder = WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.CreateCartFromOrder;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.ZalnoRel.Application.AppConstants;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
	/// <summary>
	/// The lock and the update timestamp belong to the instance, so they only order and time calls
	/// that go through the same instance. The cart data itself is read from and written to the user
	/// context's order container.
	/// </summary>
	public class OrderService : IOrderService
	{
		/// <summary>
		/// A cart read back from the container counts as current only while no more than this span
		/// has passed since UpdateCartAsync last stored it. A cart stored 19 minutes ago is
		/// returned by GetCachedCartAsync; one stored 21 minutes ago reads as null and forces a
		/// server refresh.
		/// </summary>
		private readonly TimeSpan _cartExpirationThreshold = TimeSpan.FromMinutes(20);

		private readonly IFavoriteLocationService _favoriteLocationService;

		/// <summary>
		/// Cart, reward, coupon, tip and recent-order requests go through this API; payment and
		/// upsell lookups use their own services.
		/// </summary>
		private readonly IOrdersServiceAPI _ordersServiceApi;
		private readonly ILogger<OrderService> _logger;
		private readonly ISessionContainer _sessionContainer;
		private readonly IUserContextService _userContextService;
		private readonly IMenuService _menuService;
		private readonly IPaymentService _paymentService;
		private readonly ILocationService _locationService;
		private readonly IConnectivity _connectivity;
		private readonly ILoyaltyService _loyaltyService;
		private readonly ISuggestedSellHeadersBuilder _suggestedSellHeadersBuilder;
		private readonly IOrderUpsellPlatformInvoker _orderUpsellPlatformInvoker;
		/// <summary>
		/// Injected container used only for upsell item ids: an id is recorded when an upsell
		/// product is added, removed on delete, and all ids are cleared in ClearDataAsync. Cart,
		/// tip and reward state live in the container returned by the user context service instead.
		/// </summary>
		private readonly IOrderContainer _orderContainer;

		/// <summary>
		/// Serializes the public cart operations so that refresh, server call and local store
		/// happen as one step per caller. Nito's AsyncLock is not reentrant, so code that already
		/// holds it must call the private helpers and never a public method that takes the lock
		/// again, or it waits on itself.
		/// </summary>
		private readonly AsyncLock _mutex = new AsyncLock();

		/// <summary>
		/// Holds the UTC time of the last non-null store and null once the cart is cleared. It is
		/// not persisted, so a new instance starts with null and treats any stored cart as expired
		/// until it has refreshed once.
		/// </summary>
		private DateTime? _cartUpdateTime;

		/// <summary>
		/// Raised after every local cart store or clear, carrying the number of product lines (zero
		/// when the cart was cleared); handlers run on a separate task, not on the caller's thread.
		/// </summary>
		public event EventHandler<OrderChangedEventArgs> OnOrderChanged;

		/// <summary>
		/// Only the orders API is kept from the platform client; every other dependency is stored
		/// as given.
		/// </summary>
		public OrderService(IPlatformClient platformClient,
			ILoggerFactory loggerFactory,
			ISessionContainer sessionContainer,
			IUserContextService userContextService,
			IMenuService menuService,
			IPaymentService paymentService,
			ILocationService locationService,
			IFavoriteLocationService favoriteLocationService,
			IConnectivity connectivity,
			ILoyaltyService loyaltyService,
			ISuggestedSellHeadersBuilder suggestedSellHeadersBuilder,
			IOrderUpsellPlatformInvoker orderUpsellPlatformInvoker,
			IOrderContainer orderContainer)
		{
			_ordersServiceApi = platformClient.OrdersService;
			_logger = loggerFactory.CreateLogger<OrderService>();
			_sessionContainer = sessionContainer;
			_userContextService = userContextService;
			_menuService = menuService;
			_paymentService = paymentService;
			_locationService = locationService;
			_favoriteLocationService = favoriteLocationService;
			_connectivity = connectivity;
			_loyaltyService = loyaltyService;
			_suggestedSellHeadersBuilder = suggestedSellHeadersBuilder;
			_orderUpsellPlatformInvoker = orderUpsellPlatformInvoker;
			_orderContainer = orderContainer;
		}

		/// <summary>
		/// Runs under the lock and relies on the default of GetOrderInternalAsync, which creates a
		/// cart when none exists, so this call can create a server-side cart. The validate flag is
		/// forwarded to the server fetch of the cart.
		/// </summary>
		public async Task<OrderModel> GetOrderAsync(bool validate = false)
		{
			return await Task.Run(async () =>
			{
				using(await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					return await this.GetOrderInternalAsync(validate).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Unlike GetOrderAsync, this never creates a cart. It returns null when no cart id is
		/// stored, and it can return the locally stored cart without a server call when that cart
		/// is fresh and matches the stored id. forceLocationRefresh only affects the restaurant
		/// lookup used to fill the order.
		/// </summary>
		public async Task<OrderModel> GetCurrentOrderAsync(bool forceLocationRefresh = false)
		{
			return await Task.Run(async () =>
			{
				using(await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					return await this.GetOrderInternalAsync(createCartIfMissing: false, includeUpsellsIfNeeded: false, forceLocationRefresh: forceLocationRefresh).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Callers hold the lock. Returns null when reconciliation yields no cart, for example when
		/// no cart id is stored and createCartIfMissing is false; otherwise the cart is expanded
		/// into an OrderModel with location and menu data. Both public callers pass
		/// includeUpsellsIfNeeded as false.
		/// </summary>
		private async Task<OrderModel> GetOrderInternalAsync(bool validate = false, bool createCartIfMissing = true, bool includeUpsellsIfNeeded = false, bool forceLocationRefresh = false, CancellationToken cancellationToken = default)
		{
			OrderModel order = null;
			cancellationToken.ThrowIfCancellationRequested();
				
			var cart = await EnsureCartExistsAndRefreshAsync(createCartIfMissing: createCartIfMissing, validateRequired: validate, includeUpsellsIfNeeded: includeUpsellsIfNeeded, cancellationToken: cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			if (cart != null)
			{
				order = await this.GetOrderWithProductsAsync(cart, forceLocationRefresh).ConfigureAwait(continueOnCapturedContext: false);
			}

			return order;
		}

		/// <summary>
		/// Checks connectivity before waiting for the lock, then reconciles the cart and builds the
		/// checkout model with a forced reward refresh, so for signed-in users the rewards come
		/// from the server rather than from the container cache. isNeedTipValues adds tip options
		/// only when the cart also allows tips.
		/// </summary>
		public async Task<CheckoutOrderModel> GetCheckoutOrderAsync(bool createCartIfMissing = false, bool validateRequired = false, bool isNeedTipValues = false)
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync(createCartIfMissing, validateRequired).ConfigureAwait(continueOnCapturedContext: false);

					return await this.PrepareCheckoutOrderModelAsync(cart, isNeedTipValues, forceRewardsRefresh: true).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Only one reward may be applied at a time, and never together with a coupon. Both checks
		/// run on the freshly reconciled cart and throw InvalidOperationException before any server
		/// call. The apply request is sent for the cartId argument, not for the id of the
		/// reconciled cart, and the cart it returns is stored and turned into a checkout model.
		/// </summary>
		public async Task<CheckoutOrderModel> ApplyRewardOrOfferAsync(string id, string cartId, CancellationToken cancellationToken = default(CancellationToken))
		{
			return await Task.Run(async () =>
			{
				_connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);

					var appliedRewards = cart.AppliedRewards;
					if (appliedRewards?.Any() == true)
					{
						throw new InvalidOperationException("Previous reward must be removed before apply a new reward.");
					}

					if (!string.IsNullOrWhiteSpace(cart.Coupon?.CouponCode))
					{
						throw new InvalidOperationException("Coupon must be removed from the cart to apply a reward.");
					}

					try
					{
						cart = await this._ordersServiceApi.ApplyRewardAsync(cartId, id, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Apply reward operation failed"));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);

					return await this.PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			});
		}

		/// <summary>
		/// Removes every reward on the reconciled cart. With none applied, no remove request is
		/// made and the checkout model of the unchanged cart is returned.
		/// </summary>
		public async Task<CheckoutOrderModel> RemoveRewardAsync()
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);

					cart = await this.RemoveRewardsAsync(cart, cart.AppliedRewards).ConfigureAwait(continueOnCapturedContext: false);

					return await this.PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Callers hold the lock. A single reward is removed with one request whose response is the
		/// updated cart. Several rewards are removed with concurrent requests whose responses are
		/// discarded, followed by one validated fetch of the cart, so the result reflects all
		/// removals. Example: three applied rewards cause three remove calls in parallel, then one
		/// GetCartAsync with validate true.
		/// </summary>
		private async Task<Cart> RemoveRewardsAsync(Cart cart, ICollection<Reward> rewardsToDelete)
		{
			// Null or empty input returns the cart as given, without a connectivity check and
			// without any local store.
			if (rewardsToDelete == null || !rewardsToDelete.Any())
			{
				return cart;
			}

			_connectivity.ThrowIfNotConnected();

			var newCart = cart;
			if (rewardsToDelete.Count == 1)
			{
				// If we have only one reward then an older service can be used,
				// because a DELETE method has to be called once
				try
				{
					newCart = await this._ordersServiceApi.RemoveRewardAsync(cart.Id, rewardsToDelete.First().Id).ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove reward operation failed"));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove reward operation failed"));
					throw;
				}
			}

			if (rewardsToDelete.Count > 1)
			{
				try
				{
					// If any removal fails, WhenAll throws once all requests have finished. The
					// cart is then neither re-fetched nor stored, although some of the rewards may
					// already have been removed on the server.
					await Task.WhenAll(rewardsToDelete.Select(x => this._ordersServiceApi.RemoveRewardAsync(cart.Id, x.Id))).ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove rewards operation failed."));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove rewards operation failed."));
					throw;
				}

				try
				{
					newCart = await this._ordersServiceApi.GetCartAsync(cart.Id, validate: true).ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Get cart operation failed."));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Get cart operation failed."));
					throw;
				}
			}

			// Compared by reference: when the server calls produced a different object, it is
			// persisted and announced through OnOrderChanged.
			if (cart != newCart)
			{
				await this.UpdateCartAsync(newCart).ConfigureAwait(continueOnCapturedContext: false);
			}

			return newCart;
		}

		/// <summary>
		/// Validates the code before checking connectivity or taking the lock. A cart with an
		/// applied reward is rejected. A code equal to the one already on the cart, ignoring case,
		/// returns the current checkout model without a server call; for example, applying "save10"
		/// to a cart holding "SAVE10" sends nothing.
		/// </summary>
		public async Task<CheckoutOrderModel> ApplyPromoCodeAsync(string couponCode)
		{
			return await Task.Run(async () =>
			{
				Guard.NotEmpty(couponCode, nameof(couponCode));

				_connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					if (cart.AppliedRewards.Any())
					{
						throw new InvalidOperationException("Applied reward must be removed from the cart to apply a coupon.");
					}

					var cartCouponCode = cart.Coupon?.CouponCode;
					if (!string.IsNullOrWhiteSpace(cartCouponCode) && string.Equals(cartCouponCode, couponCode, StringComparison.InvariantCultureIgnoreCase))
					{
						return await PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(false);
					}

					// Domain errors pass through as they are. Any other failure is logged and
					// rethrown as PromoCodeException with the localized cannot-be-applied message.
					// The cart is stored only when the apply call has returned.
					try
					{
						cart = await this._ordersServiceApi.ApplyCouponMethodAsync(cart.Id, new ApplyCoupon { CouponCode = couponCode }).ConfigureAwait(continueOnCapturedContext: false);
						await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply a coupon."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply a coupon."));
						throw new PromoCodeException(Strings.Promo_Code_Cannot_Be_Applied_Exception, ex);
					}

					return await this.PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// A cart without a coupon skips both the remove request and the local store, but a
		/// checkout model is still built and returned.
		/// </summary>
		public async Task<CheckoutOrderModel> RemovePromoCodeAsync()
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					if (cart.Coupon != null)
					{
						try
						{
							cart = await this._ordersServiceApi.RemoveCouponAsync(cart.Id).ConfigureAwait(continueOnCapturedContext: false);
						}
						catch (DomainException ex)
						{
							this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove coupon operation failed."));
							throw;
						}
						catch (Exception ex)
						{
							this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Remove coupon operation failed."));
							throw;
						}

						await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
					}

					return await this.PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Callers hold the lock. Rewards are loaded before the order model; by default they come
		/// from the container cache, falling back to the server when that cache holds null, and
		/// guests get an empty list. Tip options are fetched only when the cart allows tips and the
		/// caller asked for them. A failed tip lookup leaves Tips null rather than failing
		/// checkout.
		/// </summary>
		private async Task<CheckoutOrderModel> PrepareCheckoutOrderModelAsync(Cart cart, bool isNeedTipValues = false, bool forceRewardsRefresh = false)
		{
			var rewards = await this.GetAvailableRewardsAsync(cart.Id, forceRefresh: forceRewardsRefresh).ConfigureAwait(continueOnCapturedContext: false);
			var orderModel = await this.GetOrderWithProductsAsync(cart).ConfigureAwait(continueOnCapturedContext: false);

			var checkoutOrderModel = new CheckoutOrderModel
			{
				Order = orderModel,
				AvailableRewards = rewards.ToList()
			};

			if (cart.AllowsTip && isNeedTipValues)
			{
				var tips = await GetTipsAsync().ConfigureAwait(false);
				checkoutOrderModel.Tips = tips;
			}

			return checkoutOrderModel;
		}

		/// <summary>
		/// The basket-size limit is checked against the locally stored cart before connectivity and
		/// the lock, so the check is skipped when that cart is missing or older than 20 minutes.
		/// Inside the lock the cart is reconciled, the product added, a stored percent tip
		/// recomputed for the new subtotal, and the product id recorded for upsell products. The
		/// cart is stored only after all of these succeed.
		/// </summary>
		public async Task<OrderModel> AddToOrderAsync(AddUpdateProduct product)
		{
			return await Task.Run(async () =>
			{
				var cart = await GetCachedCartAsync().ConfigureAwait(false);
				if (cart?.Products?.Count >= Constants.Basket.BasketSize)
				{
					throw new CartException(Strings.Exception_AddToCart_MaxProductsCount);
				}

				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					cart = await EnsureCartExistsAndRefreshAsync().ConfigureAwait(false);
					try
					{
						cart = await this._ordersServiceApi.AddProductToCartAsync(cart.Id, product);
						// Must follow the add, because the percent tip is derived from the
						// subtotal of the cart the add returned.
						cart = await CheckTipInfoAndSetIfPercentExistAsync(cart);
						if (product.IsUpsell)
						{
							await _orderContainer.AddUpsellItemIdAsync(product.ProductId);
						}
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to add product to cart."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to add product to cart."));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);

					return await this.GetOrderWithProductsAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Reconciles the cart, replaces the order line identified by orderProductId on the server,
		/// and stores the result. No percent-tip recalculation happens on this path, unlike add and
		/// delete.
		/// </summary>
		public async Task UpdateProductInOrderAsync(AddUpdateProduct productBase, long orderProductId)
		{
			await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						cart = await this._ordersServiceApi.UpdateProductInCartAsync(cart.Id, orderProductId, productBase).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to update product."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to update product."));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// After the delete, a stored percent tip is recomputed for the new subtotal, and the same
		/// orderProductId is handed to the upsell container's remove. A failure in any of the three
		/// calls leaves the local cart unchanged.
		/// </summary>
		public async Task DeleteProductFromOrderAsync(long orderProductId)
		{
			await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						cart = await this._ordersServiceApi.DeleteProductFromCartAsync(cart.Id, orderProductId).ConfigureAwait(continueOnCapturedContext: false);
						cart = await CheckTipInfoAndSetIfPercentExistAsync(cart);
						await _orderContainer.RemoveUpsellItemIdAsync(orderProductId);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to delete product."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to delete product."));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Used to update a tip information after adding/deleting product from cart.
		/// Partner has 2 tips. First is a percent tip, Second is amount tip.
		/// Percent tip is generated from product subtotal/amount and has to be changed after product delete/adding.
		/// This method update a basket info if it is required
		/// </summary>
		/// <param name="cart"></param>
		/// <returns></returns>
		private async Task<Cart> CheckTipInfoAndSetIfPercentExistAsync(Cart cart)
		{
			//Automatic tip update when user changes the cart
			var tipInfo = await (await _userContextService
				.GetOrderContainerAsync().ConfigureAwait(false))
				.GetTipInfoAsync()
				.ConfigureAwait(false);
			// Recomputes only when a percent was chosen and the cart still takes tips. An amount
			// tip is a fixed value and is left alone. The cart the server returns with the new tip
			// replaces the one passed in.
			if (tipInfo?.Percent != null && cart.AllowsTip)
			{
				// The value sent is computed by the converter from the stored percent and the
				// cart's current subtotal, so it follows the subtotal after each change.
				var selfTip = DollarPercentConverter.ConvertPercentToDollars(
					tipInfo.Percent.Value,
					cart.Subtotal
				);
				cart = await _ordersServiceApi.SetTipsMethodAsync(
					cart.Id,
					OrderProductExtensions.ToModel(selfTip));
			}

			// A stored percent on a cart that does not take tips is only logged as a warning; the
			// stored tip info stays in the container.
			if (tipInfo?.Percent != null && !cart.AllowsTip)
			{
				_logger.LogWarning("Unexpected tip values: {TipPercentFromCache}, {CartAllowsTip}, {SelectedCartTip}",
					tipInfo.Percent,
					cart.AllowsTip,
					cart.Tip
				);
			}

			return cart;
		}

		/// <summary>
		/// Payment goes through the payment service, not the orders API. PaymentException reaches
		/// the caller unchanged, and every other error becomes a CartException with the generic
		/// user message. The finally block forces a full garbage collection on success and on
		/// failure alike.
		/// </summary>
		public async Task<SubmitOrderResult> SubmitOrderAsync(PaymentInfo paymentInfo)
		{
			return await Task.Run(async () =>
			{
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					try
					{
						this._connectivity.ThrowIfNotConnected();

						var paymentResponse = await this._paymentService.SubmitOrderAsync(paymentInfo).ConfigureAwait(continueOnCapturedContext: false);
						var result = new SubmitOrderResult
						{
							PaymentResponse = paymentResponse
						};

						// Runs only after the payment service has returned, so a failed payment
						// leaves the local cart in place.
						await this.TryRemoveCartAsync().ConfigureAwait(continueOnCapturedContext: false);

						// VendorId from the payment response serves as the location id for the
						// confirmation's restaurant info; a failed lookup leaves RestaurantInfo
						// null instead of failing the submission.
						result.RestaurantInfo = await this.TryFetchLocationAsync(paymentResponse.VendorId).ConfigureAwait(continueOnCapturedContext: false);
						result.LoyaltyInfo = await this.TryFetchLoyaltyInfoAsync(paymentResponse);

						return result;
					}
					catch (PaymentException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new CartException(Strings.UserError_Dialog_Message_Generic, ex);
					}
					finally
					{
						GC.Collect();
					}
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Same flow as SubmitOrderAsync except that the payment service's multiple-payment submit
		/// is called. Cart clearing, the restaurant and loyalty lookups, and error mapping are the
		/// same.
		/// </summary>
		public async Task<SubmitOrderResult> SubmitOrderWithMultiplePaymentsAsync(PaymentInfo paymentInfo)
		{
			return await Task.Run(async () =>
			{
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					try
					{
						this._connectivity.ThrowIfNotConnected();

						var paymentResponse = await this._paymentService.SubmitOrderWithMultiplePaymentsAsync(paymentInfo).ConfigureAwait(continueOnCapturedContext: false);
						var result = new SubmitOrderResult
						{
							PaymentResponse = paymentResponse
						};

						await this.TryRemoveCartAsync().ConfigureAwait(continueOnCapturedContext: false);

						result.RestaurantInfo = await this.TryFetchLocationAsync(paymentResponse.VendorId).ConfigureAwait(continueOnCapturedContext: false);
						result.LoyaltyInfo = await this.TryFetchLoyaltyInfoAsync(paymentResponse);

						return result;
					}
					catch (PaymentException)
					{
						throw;
					}
					catch (Exception ex)
					{
						throw new CartException(Strings.UserError_Dialog_Message_Generic, ex);
					}
					finally
					{
						GC.Collect();
					}
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Skips the server when the locally stored cart already holds the same text. With an
		/// expired or missing local cart no comparison is possible, so the instructions are sent
		/// after reconciliation. Null is sent as an empty string.
		/// </summary>
		public async Task SetSpecialInstructionsAsync(string specialInstructions)
		{
			await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await GetCachedCartAsync().ConfigureAwait(false);
					if (cart != null && cart.SpecialInstructions == specialInstructions)
						return;

					cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						cart = await this._ordersServiceApi.ApplySpecialInstructionsAsync(cart.Id, new AddSpecialInstruction(specialInstructions ?? string.Empty)).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply special instructions."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply special instructions."));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// The reconcile step sits inside the try, so its errors are logged here as well. An
		/// HttpOperationException with status 400 becomes a CartException with the localized
		/// pickup-time message. Other HTTP errors, domain errors and anything else are logged and
		/// rethrown unchanged.
		/// </summary>
		public async Task SetPickupTimeAsync(string demandedWhen)
		{
			await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					try
					{
						var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
						cart = await this._ordersServiceApi.SetPickUpTimeAsync(cart.Id, demandedWhen).ConfigureAwait(continueOnCapturedContext: false);

						await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (HttpOperationException httpEx)
					{
						this._logger.LogError(httpEx, httpEx.FormatForLog(messageHeader: "Failed to set pickup time."));
						if (httpEx.Response.StatusCode == HttpStatusCode.BadRequest)
						{
							throw new CartException(Strings.Exception_Set_Pickup_Time_Failed, httpEx);
						}

						throw;
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to set pickup time."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to set pickup time."));
						throw;
					}
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// ASAP is expressed by removing the pickup time from the server cart, then storing the
		/// cart that comes back.
		/// </summary>
		public async Task SetPickupTimeAsapAsync()
		{
			await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();
				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						cart = await this._ordersServiceApi.RemovePickUpTimeAsync(cart.Id).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to remove pickup time to set 'ASAP'."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to remove pickup time to set 'ASAP'."));
						throw;
					}

					await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Returns NothingToTransfer without any request when no cart exists, since here the cart
		/// is only reconciled, never created. Otherwise the cart is moved to restaurantId if it is
		/// elsewhere, given the delivery address if one is supplied, and given the mode for the
		/// handoff mode. A null from any step carries through the rest and yields Failed.
		/// </summary>
		public async Task<TransferCartResult> TransferToAnotherLocationAsync(long restaurantId, HandoffMode mode, AddressInfo addressInfo)
		{
			return await Task.Run(async () =>
			{
				_connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var transferResult = TransferCartResult.NothingToTransfer;
					var sourceCart = await this.EnsureCartExistsAndRefreshAsync(createCartIfMissing: false).ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						if (sourceCart != null)
						{
							var cart = await TryTransferCartIfNeededAsync(sourceCart, restaurantId)
								.ConfigureAwait(continueOnCapturedContext: false);
							cart = await TryChangeDeliveryAddressAsync(cart, addressInfo)
								.ConfigureAwait(continueOnCapturedContext: false);
							cart = await TryChangeDeliveryModeAsync(cart, mode)
								.ConfigureAwait(continueOnCapturedContext: false);

							// TryTransferCartIfNeededAsync returns null when some products could
							// not be moved, and the later steps pass that null through, so the
							// outcome depends only on the final cart.
							transferResult = cart == null
								? TransferCartResult.Failed
								: TransferCartResult.Succeeded;

							// Also runs for a Failed result, where the null cart deletes the
							// stored order info, tip choice and upsell-shown flag.
							await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
						}
					}
					catch (InvalidCartException invalidCartException)
					{
						// An invalid cart after the transfer is reported as Failed rather than
						// thrown. A 400 from the API is handled the same way, while other HTTP
						// errors fall through to the later clauses.
						this._logger.LogCritical(invalidCartException,
							invalidCartException.FormatForLog(
								messageHeader: "Basket is invalid after transferring."));
						await this.UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
						transferResult = TransferCartResult.Failed;
					}
					catch (HttpOperationException ex) when (ex.Response?.StatusCode == HttpStatusCode.BadRequest)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to transfer cart."));
						await this.UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
						transferResult = TransferCartResult.Failed;
					}
					catch (DomainException domainException)
					{
						// Domain errors clear the local cart and propagate. Any other error clears
						// it and is wrapped in a CartException with the localized transfer
						// message.
						await this.UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
						this._logger.LogError(domainException, domainException.FormatForLog(messageHeader: "Failed to transfer cart."));
						throw;
					}
					catch (Exception ex)
					{
						await this.UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to transfer cart."));
						throw new CartException(Strings.Exception_TransferCart_Failed, ex);
					}

					return transferResult;
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Returns the cart unchanged when it is already at restaurantId. A transfer that leaves
		/// any product behind returns null instead of the partial cart, so the caller reports the
		/// transfer as failed.
		/// </summary>
		private async Task<Cart> TryTransferCartIfNeededAsync(Cart cart, long restaurantId)
		{
			if (cart == null || cart.RestaurantId == restaurantId)
			{
				return cart;
			}

			var transferResult = await this._ordersServiceApi.TransferCartAsync(cart.Id, new CartTransfer(restaurantId));

			return transferResult.ProductsNotTransferred?.Count > 0
				? null
				: transferResult.Cart;
		}

		/// <summary>
		/// No address means no request. The address fields are copied one by one, and special
		/// instructions are not set on this path.
		/// </summary>
		private async Task<Cart> TryChangeDeliveryAddressAsync(
			Cart cart,
			AddressInfo addressInfo
		)
		{
			if (cart == null || addressInfo == null)
			{
				return cart;
			}

			var deliveryAddress = new SetDeliveryAddress
			{
				StreetAddress = addressInfo.Street,
				ZipCode = addressInfo.ZipCode,
				City = addressInfo.City,
				Apartment = addressInfo.Apartment,
				BuildingName = addressInfo.BuildingName,
				Floor = addressInfo.Floor,
			};

			return await this._ordersServiceApi.SetDeliveryAddressMethodAsync(cart.Id, deliveryAddress).ConfigureAwait(false);
		}

		/// <summary>
		/// Dispatch maps to delivery and PickUpWindow to curbside; any other handoff mode sends no
		/// mode request. Whether or not the mode changed, the stored tip choice is dropped when the
		/// resulting cart does not take tips.
		/// </summary>
		private async Task<Cart> TryChangeDeliveryModeAsync(Cart cart,
			HandoffMode handoffMode)
		{
			if (cart == null)
			{
				return cart;
			}

			var deliveryMode = handoffMode switch
			{
				HandoffMode mode when mode == HandoffMode.Dispatch =>
					new SetDeliveryMode(DeliveryMode.Delivery),
				HandoffMode mode when mode == HandoffMode.PickUpWindow =>
					new SetDeliveryMode(DeliveryMode.Curbside),
				_ => null
			};

			if (deliveryMode != null)
			{
				cart = await this._ordersServiceApi.SetDeliveryModeMethodAsync(cart.Id, deliveryMode).ConfigureAwait(false);
			}
			
			if (!cart.AllowsTip)
			{
				await RemoveTipInfoAsync();
			}
				

			return cart;
		}

		/// <summary>
		/// Clears only the tip choice kept in the user context's order container; the tip already
		/// on the server cart is not changed by this call.
		/// </summary>
		private async Task RemoveTipInfoAsync()
		{
			await (await _userContextService.GetOrderContainerAsync().ConfigureAwait(false))
				.SetTipInfoAsync(null)
				.ConfigureAwait(false);
		}

		/// <summary>
		/// Guests get an empty list without a connectivity check or request. With forceRefresh
		/// false, the container's cached rewards are used, and only a null cache falls through to
		/// the server; an empty cached list is returned as it is. A server fetch overwrites the
		/// cache. The default here is true, while PrepareCheckoutOrderModelAsync passes false
		/// unless told otherwise.
		/// </summary>
		[Obsolete("This is method for old loyalty")]
		private async Task<IEnumerable<RewardModel>> GetAvailableRewardsAsync(string cartId, bool forceRefresh = true)
		{
			var availableRewards = new List<RewardModel>();

			if (await this.GetIsGuestAsync().ConfigureAwait(continueOnCapturedContext: false))
			{
				return availableRewards;
			}

			_connectivity.ThrowIfNotConnected();

			try
			{
				var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
				if (forceRefresh == false)
				{
					availableRewards = (await container.GetRewardsAsync().ConfigureAwait(continueOnCapturedContext: false))?.ToList();
				}

				if (forceRefresh || availableRewards == null)
				{
					var loyaltyInfo = await this._ordersServiceApi.GetRewardsAsync(cartId).ConfigureAwait(continueOnCapturedContext: false);
					availableRewards = loyaltyInfo.Rewards.Select(reward => reward.ToModel()).ToList();
					await container.SetRewardsAsync(availableRewards).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get available rewards."));
				throw;
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get available rewards."));
				throw;
			}

			return availableRewards;
		}

		/// <summary>
		/// Loyalty details are looked up only for a positive total; a null response, a zero total
		/// or unavailable loyalty leave EstimatedLoyaltyPointsEarned null. The estimate uses
		/// subtotal minus discount, passed as both arguments, so a subtotal of 25 with a discount
		/// of 5 asks for the estimate of 20. Any error is logged and the partly filled info
		/// returned.
		/// </summary>
		private async Task<OrderLoyaltyInfo> TryFetchLoyaltyInfoAsync(Application.Services.Payment.SubmitOrderResponse paymentResponse)
		{
			var info = new OrderLoyaltyInfo();
			try
			{
				info.EstimatedLoyaltyPointsEarned = null;
				if (paymentResponse?.Total > 0)
				{
					info.IsLoyaltyAvailable = await this._loyaltyService.IsLoyaltyAvailableAsync();
					if (info.IsLoyaltyAvailable)
					{
						var loyaltyPointsEarned = paymentResponse.Subtotal - paymentResponse.Discount;
						info.EstimatedLoyaltyPointsEarned = await this._loyaltyService.EstimateLoyaltyPointsAsync(loyaltyPointsEarned, loyaltyPointsEarned).ConfigureAwait(false);
					}
				}
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get loyalty information for order."));
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get loyalty information for order."));
			}

			return info;
		}

		/// <summary>
		/// Clears the local cart, tip choice and upsell-shown flag through UpdateCartAsync, then
		/// every recorded upsell item id. Nothing is sent to the orders API from here.
		/// </summary>
		public async Task ClearDataAsync()
		{
			await Task.Run(async () =>
			{
				await this.TryRemoveCartAsync().ConfigureAwait(continueOnCapturedContext: false);
				await _orderContainer.RemoveAllUpsellItemIds();
			}).ConfigureAwait(continueOnCapturedContext: false);
		}
		
		/// <summary>
		/// Reconciles the cart and re-sends its current delivery address together with the new
		/// instructions, copying the stored id and fields into the request. Domain errors are
		/// logged and rethrown; other errors are rethrown as CartException.
		/// </summary>
		public async Task SetDeliveryInstructionsAsync(string deliveryInstructions)
		{
			using (await this._mutex.LockAsync().ConfigureAwait(false))
			{
				try
				{
					var cart = await this.EnsureCartExistsAndRefreshAsync().ConfigureAwait(false);

					var appDelAddress = cart.HandoffInfo?.DispatchInfo?.DeliveryAddress;

					var deliveryAddress = new SetDeliveryAddress
					{
						Id = appDelAddress.Id,
						StreetAddress = appDelAddress.StreetAddress,
						City = appDelAddress.City,
						ZipCode = appDelAddress.ZipCode,
						BuildingName = appDelAddress.Building,
						Floor = appDelAddress.Floor,
						Apartment = appDelAddress.Apartment,
						SpecialInstructions = deliveryInstructions
					};

					cart = await this._ordersServiceApi.SetDeliveryAddressMethodAsync(cart.Id, deliveryAddress).ConfigureAwait(false);

					await this.UpdateCartAsync(cart).ConfigureAwait(false);
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply special delivery instructions."));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to apply special delivery instructions."));
					throw new CartException(Strings.Exception_CreateCart_Failed, ex);
				}
			}
		}

		/// <summary>
		/// Callers hold the lock. Using the stored cart id, the locally stored cart and the flags,
		/// it decides whether to return the local cart, fetch one from the server, or create one
		/// from the favorite location's order options, and it stores whatever it settles on.
		/// Example: with default flags and a fresh matching local cart, the fast path is skipped
		/// because createCartIfMissing is true, and the final branch re-fetches and stores the
		/// cart.
		/// </summary>
		private async Task<Cart> EnsureCartExistsAndRefreshAsync(bool createCartIfMissing = true, bool validateRequired = false, bool includeUpsellsIfNeeded = false, CancellationToken cancellationToken = default)
		{
			cancellationToken.ThrowIfCancellationRequested();

			var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			var isCartIdExists = await container.IsCartIdCreatedAsync().ConfigureAwait(continueOnCapturedContext: false);

			var storedCardId = await container.GetCartIdAsync().ConfigureAwait(continueOnCapturedContext: false);
			var cart = await this.GetCachedCartAsync().ConfigureAwait(continueOnCapturedContext: false);
			// Upsells are requested only when the caller wants them and the container says they
			// have not been shown yet. A true result here also disables the fast path below.
			var includeUpsells = includeUpsellsIfNeeded && !await this.AreUpsellsAlreadyShownAsync().ConfigureAwait(continueOnCapturedContext: false);
			
			// Fast path: a local cart that is fresh (see GetCachedCartAsync) and matches the
			// stored id is returned without any request. This happens only when the caller asked
			// for no validation, no creation and no upsells.
			if (!validateRequired && !createCartIfMissing && !includeUpsells && cart != null && string.Equals(cart.Id, storedCardId, StringComparison.OrdinalIgnoreCase))
			{
				return cart;
			}

			var updateCartRequired = false;
			// A local cart is discarded when the container reports no cart id, or when its id
			// differs from the stored one, ignoring case. In the mismatch case the stored id is
			// also ignored for this call, so a cart is then only created anew when creation or
			// validation was requested.
			if (cart != null)
			{
				if (!isCartIdExists)
				{
					cart = null;
					updateCartRequired = true;
				}
				else if (!string.Equals(cart.Id, storedCardId, StringComparison.OrdinalIgnoreCase))
				{
					cart = null;
					isCartIdExists = false;
					updateCartRequired = true;
				}
			}

			if (cart == null && (isCartIdExists || createCartIfMissing || validateRequired))
			{
				if (isCartIdExists)
				{
					// The stored id is fetched from the server. When the server reports the cart
					// missing or invalid, the helper either replaces it with a new cart or throws,
					// depending on the flags.
					cart = await this.SyncCartOrCreateNewIfExpiredAsync(
						storedCardId,
						validateRequired,
						includeUpsells,
						createCartIfMissing
					).ConfigureAwait(false);
					updateCartRequired = true;
				}

				// Falls back to a new cart built from the favorite location's order options. With
				// no options, or with a handoff mode other than dispatch or pick-up window, the
				// cart stays null, and if a store is due that null clears the local order.
				if (cart == null)
				{
					var orderOptions = await _favoriteLocationService.GetOrderOptionsAsync();
					if (orderOptions != null)
					{
						cart = await CreateCartFromOrderOptions(orderOptions);
						updateCartRequired = true;
					}
				}
			}

			// A store is due whenever the local cart was discarded or a cart came from the server
			// in the branches above. Otherwise a kept local cart is re-fetched with creation
			// allowed, whatever the caller passed, and stored again, which renews its timestamp.
			if (updateCartRequired)
			{
				await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
			}
			else if (cart != null)
			{
				cart = await SyncCartOrCreateNewIfExpiredAsync(cart.Id, validateRequired, includeUpsells, createCartIfMissing: true).ConfigureAwait(false);
				await UpdateCartAsync(cart).ConfigureAwait(false);
			}

			return cart;
		}

		/// <summary>
		/// A null response is treated as a failure with its own localized message rather than
		/// returned. Domain errors pass through; other errors are wrapped in CartException.
		/// </summary>
		private async Task<Cart> CreateCartAsync(long orderLocationId)
		{
			Cart cart;
			try
			{
				cart = await this._ordersServiceApi.CreateCartMethodAsync(new CreateCart(orderLocationId)).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket."));
				throw;
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket."));
				throw new CartException(Strings.Exception_CreateCart_Failed, ex);
			}

			if (cart == null)
			{
				this._logger.LogError("Received an empty basket in request for basket creation.");
				throw new CartException(Strings.Exception_CreateCart_CartIsEmpty);
			}

			return cart;
		}

		/// <summary>
		/// Creates a cart for the restaurant, then sets the delivery address on it and returns the
		/// cart from the address call. addressInfo is dereferenced directly, so callers must pass
		/// one.
		/// </summary>
		private async Task<Cart> CreateCartForDispatchAsync(long restaurantId,
			AddressInfo addressInfo)
		{
			try
			{
				var cart = await this.CreateCartAsync(restaurantId).ConfigureAwait(false);

				var deliveryAddress = new SetDeliveryAddress
				{
					StreetAddress = addressInfo.Street,
					ZipCode = addressInfo.ZipCode,
					City = addressInfo.City,
					Apartment = addressInfo.Apartment,
					BuildingName = addressInfo.BuildingName,
					Floor = addressInfo.Floor
				};

				return await this._ordersServiceApi.SetDeliveryAddressMethodAsync(
					cart.Id,
					deliveryAddress
				).ConfigureAwait(false);
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket."));
				throw;
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket."));
				throw new CartException(Strings.Exception_CreateCart_Failed, ex);
			}
		}
		
		/// <summary>
		/// Returns the container's cart only while this instance's timestamp is at most 20 minutes
		/// old. When the timestamp is null, the subtraction yields null, the comparison is false
		/// and the negation true, so the cart reads as null; the same happens past the threshold.
		/// Example: an update 5 minutes ago gives 00:05 &lt;= 00:20, so the cart is returned.
		/// </summary>
		private async Task<Cart> GetCachedCartAsync()
		{
			var container = await this._userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			var cart = await container.GetCartAsync().ConfigureAwait(continueOnCapturedContext: false);

			if (!((DateTime.UtcNow - this._cartUpdateTime) <= this._cartExpirationThreshold))
			{
				cart = null;
			}

			return cart;
		}

		/// <summary>
		/// All local cart changes go through here. A cart is stored with persist true. Null deletes
		/// the stored order info, clears the tip choice and marks upsells as not shown. The
		/// timestamp is set before the container calls and again after them, so the 20-minute
		/// window starts once the store has finished; listeners are notified last.
		/// </summary>
		private async Task UpdateCartAsync(Cart cart)
		{
			this._cartUpdateTime = cart != null ? (DateTime?)DateTime.UtcNow : null;

			var container = await this._userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			if (cart != null)
			{
				await container.SetCartAsync(cart, persist: true).ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				await container.DeleteOrderInfoAsync().ConfigureAwait(continueOnCapturedContext: false);
				await container.SetTipInfoAsync(null).ConfigureAwait(continueOnCapturedContext: false);
				await container.MarkUpsellsAsAlreadyShownAsync(shown: false).ConfigureAwait(continueOnCapturedContext: false);
			}

			this._cartUpdateTime = cart != null ? (DateTime?)DateTime.UtcNow : null;
			this.RaiseOrderChanged(cart);
		}		

		/// <summary>
		/// Fetches the cart by id and turns server-side invalid or missing carts into local state
		/// changes. An invalid cart always ends in InvalidCartException, after the local cart is
		/// cleared or, when creation is allowed, replaced with a cart built from order options. A
		/// missing cart is reported the same way when validation was requested. Without validation,
		/// a replacement is returned quietly, or the cart is cleared and the exception thrown when
		/// creation is not allowed.
		/// </summary>
		private async Task<Cart> SyncCartOrCreateNewIfExpiredAsync(string cartId, bool validateRequired = false, bool includeUpsells = false, bool createCartIfMissing = true)
		{
			Cart result = null;

			try
			{
				result = await this._ordersServiceApi.GetCartAsync(cartId, validate: validateRequired, includeUpsells: includeUpsells).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (InvalidCartException invalidCartException)
			{
				if (!createCartIfMissing)
				{
					await UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
					throw new InvalidCartException(Strings.Exception_Invalid_Cart, invalidCartException);
				}

				// The replacement follows the favorite location's handoff mode, so a dispatch
				// favorite gets its delivery address set. It is stored even when null, which
				// clears the local order before the exception is thrown.
				var orderOptions = await _favoriteLocationService.GetOrderOptionsAsync();
				if (orderOptions != null)
				{
					result = await CreateCartFromOrderOptions(orderOptions);
				}

				await UpdateCartAsync(result).ConfigureAwait(continueOnCapturedContext: false);
				this._logger.LogCritical(invalidCartException, invalidCartException.FormatForLog(messageHeader: "Basket is invalid."));
				throw new InvalidCartException(Strings.Exception_Invalid_Cart, invalidCartException);
			}
			catch (CartNotFoundException ex) when (validateRequired)
			{
				if (!createCartIfMissing)
				{
					await UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
					throw new InvalidCartException(Strings.Exception_Invalid_Cart, ex);
				}

				var orderOptions = await _favoriteLocationService.GetOrderOptionsAsync();
				if (orderOptions != null)
				{
					// Unlike the invalid-cart branch, the replacement is created for the store id
					// alone, without applying a delivery address.
					result = await CreateCartAsync(orderOptions.StoreInfo.Id).ConfigureAwait(continueOnCapturedContext: false);
				}

				await this.UpdateCartAsync(result).ConfigureAwait(continueOnCapturedContext: false);
				this._logger.LogCritical(ex, ex.FormatForLog(messageHeader: "Basket not found when was received with validation."));
				throw new InvalidCartException(Strings.Exception_Invalid_Cart, ex);
			}
			catch (CartNotFoundException cartNotFoundException)
			{
				if (!createCartIfMissing)
				{
					await UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);
					throw new InvalidCartException(Strings.Exception_Invalid_Cart, cartNotFoundException);
				}

				var orderOptions = await _favoriteLocationService.GetOrderOptionsAsync();
				if (orderOptions != null)
				{
					// Here the replacement, or null when there are no order options, is returned
					// without being stored or logged; both call sites in
					// EnsureCartExistsAndRefreshAsync store the result afterwards.
					result = await CreateCartAsync(orderOptions.StoreInfo.Id).ConfigureAwait(continueOnCapturedContext: false);
				}
				// user can get a cartId earlier before a fav location has been chosen
				// and after it we have to create a new cart for a new location
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get basket."));
				throw;
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get basket."));
				// Failures that are not domain errors are wrapped in CartException with the
				// get-cart message; the local cart is left as it was.
				throw new CartException(Strings.Exception_GetCart_Failed, ex);
			}

			return result;
		}

		/// <summary>
		/// A missing session counts as a guest, which makes GetAvailableRewardsAsync return no
		/// rewards.
		/// </summary>
		private async Task<bool> GetIsGuestAsync()
		{
			var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(continueOnCapturedContext: false);
			return sessionInfo?.IsGuest ?? true;
		}

		/// <summary>
		/// Copies cart totals and settings into an OrderModel and maps rewards, taxes and fees;
		/// null tax and fee lists become empty lists. It then loads restaurant info and menu
		/// products concurrently, and the two loaders write to different parts of the model.
		/// </summary>
		private async Task<OrderModel> GetOrderWithProductsAsync(Platform.Client.Services.OrderService.Models.Cart cart, bool forceLocationRefresh = false)
		{
			var order = new OrderModel
			{
				Id = cart.Id,
				Discount = cart.Discount,
				RestaurantId = cart.RestaurantId,
				SalesTax = cart.SalesTax,
				ServiceFees = cart.TotalFees,
				Subtotal = cart.Subtotal,
				Total = cart.Total,
				SpecialInstructions = cart.SpecialInstructions,
				IsSpecialInstructionsAvailable = cart.IsSpecialInstructionsConfigured,
				LeadTimeEstimateMinutes = cart.LeadTimeEstimateMinutes,
				RestaurantOnline = cart.RestaurantOnline,
				CurrentPickupTime = cart.PickUpTime,
				CurrentPickupMode = TimeModeMapper.ToApplicationEnum(cart.TimeMode),
				PromoCode = cart.Coupon?.CouponCode,
				EarliestReadyTime = cart.EarliestReadyTime,
				Tip = cart.Tip,
				AllowsTip = cart.AllowsTip,
				CustomerHandoffCharge = cart.CustomerHandoffCharge,
				HandoffMode = HandoffModeMapper.ToDomain(cart.HandoffInfo.HandoffMode),
				MinDispatchOrderValue = cart.MinDispatchOrderValue,
				DeliveryAddress = GetDeliveryAddress(
					cart.HandoffInfo?.DispatchInfo?.DeliveryAddress
				)
			};

			GetOrderWithProductsFillRewards(cart, order);
			var taxes = cart.Taxes?.Select(TaxItemMapper.Map).ToList() ?? new List<TaxItem>();
			order.SetTaxes(taxes);

			var fees = cart.Fees?.Select(FeeItemMapper.Map).ToList() ?? new List<FeeItem>();
			order.SetFees(fees);

			// Both loaders run at once. An exception from either surfaces from WhenAll only after
			// both have finished.
			await Task.WhenAll(this.GetOrderWithProductsFillLocationInfoAsync(order, forceLocationRefresh),
				this.GetOrderWithProductsFillProductsAsync(cart, order)).ConfigureAwait(continueOnCapturedContext: false);

			return order;
		}

		/// <summary>
		/// Builds a one-line address: the street first, then floor and apartment through localized
		/// format strings, then the building name, joined by the separator. Blank parts are
		/// skipped, and a blank street returns an empty string even when other parts exist.
		/// Example: street "Main St 1", blank floor, apartment "4" and building "North" give "Main
		/// St 1, " plus the formatted apartment, then ", North".
		/// </summary>
		private string GetDeliveryAddress(DeliveryAddress deliveryAddress,
			string separator = ", ")
		{
			if (string.IsNullOrWhiteSpace(deliveryAddress?.StreetAddress))
			{
				return string.Empty;
			}

			var stringBuilder = new StringBuilder(deliveryAddress.StreetAddress);

			if (!string.IsNullOrWhiteSpace(deliveryAddress.Floor))
			{
				stringBuilder.Append(separator);
				stringBuilder.AppendFormat(
					Strings.DeliveryAddressInfo_Floor_Format,
					deliveryAddress.Floor
				);
			}

			if (!string.IsNullOrWhiteSpace(deliveryAddress.Apartment))
			{
				stringBuilder.Append(separator);
				stringBuilder.AppendFormat(
					Strings.DeliveryAddressInfo_Apartment_Format,
					deliveryAddress.Apartment
				);
			}

			if (!string.IsNullOrWhiteSpace(deliveryAddress.Building))
			{
				stringBuilder.Append(separator);
				stringBuilder.Append(deliveryAddress.Building);
			}

			return stringBuilder.ToString();
		}

		private void GetOrderWithProductsFillRewards(Cart cart, OrderModel order)
		{
			var appliedRewards = cart.AppliedRewards?.Select(r => r.ToModel()).ToList() ?? new List<RewardModel>();

			order.SetAppliedRewards(appliedRewards);
		}

		/// <summary>
		/// Menu data is requested once for the distinct product ids. An inner join then pairs each
		/// cart line with its menu product, so a line whose product the menu service does not
		/// return is left out. Example: lines for products 7, 7 and 9 request [7, 9]; if only 7
		/// comes back, the order gets two product models. With no lines, SetProducts is not called.
		/// </summary>
		private async Task GetOrderWithProductsFillProductsAsync(Cart cart, OrderModel order)
		{
			if (cart.Products == null || !cart.Products.Any())
			{
				return;
			}

			var productIds = cart.Products.Select(product => product.ProductId).Distinct().ToList();
			var menuProducts = await this._menuService.GetProductsAsync(cart.RestaurantId, productIds).ConfigureAwait(continueOnCapturedContext: false);

			var models = cart.Products.Join(
					menuProducts,
					op => op.ProductId,
					mp => mp.Id,
					(op, mp) => op.ToModel(mp));
			order.SetProducts(models);
		}

		private async Task GetOrderWithProductsFillLocationInfoAsync(OrderModel order, bool forceLocationRefresh = false)
		{
#pragma warning disable CS0612
			Platform.Client.Services.LocationsService.Models.Location location = null;
			if (order.RestaurantId != 0)
			{
				location = await this._locationService.GetLocationByIdAsync(order.RestaurantId, forceLocationRefresh).ConfigureAwait(continueOnCapturedContext: false);
				order.RestaurantInfo = StoreShortInfo.CreateFromLocation(location);
			}

			IList<Platform.Client.Services.LocationsService.Models.WorkHours> regularWorkHours = null;
			if (location?.LocationInfo?.WorkHours?.Count > 0)
			{
				regularWorkHours = location.LocationInfo.WorkHours;
			}
			order.SetRestaurantWorkHours(regularWorkHours);
			
			IList<Platform.Client.Services.LocationsService.Models.WorkHours> dispatchWorkHours = null;
			if (location?.LocationInfo?.DispatchWorkHours?.Count > 0)
			{
				dispatchWorkHours = location.LocationInfo.DispatchWorkHours;
			}
			order.SetDispatchRestaurantWorkHours(dispatchWorkHours);
#pragma warning restore CS0612
		}

		/// <summary>
		/// Clears the local cart through UpdateCartAsync and leaves the timestamp null, so any cart
		/// read afterwards counts as expired.
		/// </summary>
		private async Task TryRemoveCartAsync()
		{
			await this.UpdateCartAsync(null).ConfigureAwait(continueOnCapturedContext: false);

			this._cartUpdateTime = null;
		}

		/// <summary>
		/// Takes no lock itself, since GetCurrentOrderAsync takes it. The current cart's restaurant
		/// is tried first without creating a cart, then the favorite location's store id. Failures
		/// of both are logged and null returned, while a cancellation from the fallback is
		/// rethrown. A current cart with RestaurantId 0 yields 0, not the fallback, because the
		/// value is present.
		/// </summary>
		public async Task<long?> GetOrderLocationIdOrDefaultAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				long? restaurantId = null;

				cancellationToken.ThrowIfCancellationRequested();

				try
				{
					try
					{
						var currentOrder = await GetCurrentOrderAsync().ConfigureAwait(false);
						restaurantId = currentOrder?.RestaurantId;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get order location"));
					}

					if (!restaurantId.HasValue)
					{
						try
						{
							restaurantId = await this.GetDefaultOrderLocationIdAsync(cancellationToken).ConfigureAwait(false);
						}
						catch (OperationCanceledException)
						{
							throw;
						}
						catch (Exception ex)
						{
							this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get default order location"));
						}
					}
				}
				catch (OperationCanceledException)
				{
					throw;
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get order location or default"));
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get order location or default"));
				}

				return restaurantId;
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Returns null when there are no order options or when they carry no store info.
		/// </summary>
		private async Task<long?> GetDefaultOrderLocationIdAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			cancellationToken.ThrowIfCancellationRequested();

			var orderOptions = await _favoriteLocationService.GetOrderOptionsAsync().ConfigureAwait(continueOnCapturedContext: false);
			return orderOptions?.StoreInfo?.Id;
		}

		/// <summary>
		/// Any error, including cancellation, yields null, so the submit result simply lacks
		/// restaurant info.
		/// </summary>
		private async Task<StoreShortInfo> TryFetchLocationAsync(long locationId, CancellationToken cancellationToken = default(CancellationToken))
		{
			try
			{
#pragma warning disable CS0612
				return StoreShortInfo.CreateFromLocation(await this._locationService.GetLocationByIdAsync(locationId, forceRefresh: false, cancellationToken).ConfigureAwait(continueOnCapturedContext: false));
#pragma warning restore CS0612
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// A null list from the API becomes an empty list. Cancellation and domain errors
		/// propagate; other failures become RecentOrdersException with a localized message. No lock
		/// is taken, and the local cart is not read.
		/// </summary>
		public async Task<IReadOnlyCollection<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default)
		{
			return await Task.Run(async () =>
			{
				try
				{
					var orders = await this._ordersServiceApi.GetUserRecentOrdersAsync(cancellationToken);
					return orders
							?.Select(o => o.ToModel())
							.ToList()
					       ?? new List<RecentOrder>();
				}
				catch (OperationCanceledException)
				{
					throw;
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get recent orders."));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get recent orders."));
					throw new RecentOrdersException(Strings.Exception_RecentOrdersFailed_Text, ex);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Creates a new server cart from the recent order and replaces the local cart with it.
		/// Dispatch orders get the recent delivery address (street, zip code, city and instructions
		/// only). Every other handoff mode is set to curbside and the stored tip choice is dropped.
		/// Domain errors pass through; other errors become CartException with the
		/// create-from-recent message.
		/// </summary>
		public async Task<CheckoutOrderModel> CreateFromRecentOrderAsync(RecentOrder recentOrder)
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				try
				{
					using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
					{
						var cart = await this._ordersServiceApi.CreateCartFromOrderMethodAsync(new CreateCartFromOrder(recentOrder.Id, false)).ConfigureAwait(continueOnCapturedContext: false);
						if (recentOrder.HandoffMode == HandoffMode.Dispatch)
						{
							var setDeliveryAddress = new SetDeliveryAddress
							{
								StreetAddress = recentOrder.DeliveryAddress.StreetAddress,
								ZipCode = recentOrder.DeliveryAddress.ZipCode,
								City = recentOrder.DeliveryAddress.City,
								SpecialInstructions = recentOrder.DeliveryAddress.SpecialInstructions,
							};
							cart = await this._ordersServiceApi.SetDeliveryAddressMethodAsync(cart.Id, setDeliveryAddress).ConfigureAwait(false);
						}
						else
						{
							var setDeliveryMode = new SetDeliveryMode(DeliveryMode.Curbside);
							cart = await this._ordersServiceApi
								.SetDeliveryModeMethodAsync(cart.Id, setDeliveryMode)
								.ConfigureAwait(false);

							await RemoveTipInfoAsync();
						}
						
						await this.UpdateCartAsync(cart).ConfigureAwait(false);

						return await PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(false);
					}
				}
				catch (DomainException ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket from recent order."));
					throw;
				}
				catch (Exception ex)
				{
					this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to create basket from recent order."));
					throw new CartException(Strings.Exception_CreateOrderFromRecent_Failed, ex);
				}
			}).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// The item count is the number of cart product lines, or 0 for a null cart. The handler is
		/// copied before the null check and started on a task that is not awaited, so the caller
		/// does not wait for listeners and their exceptions do not reach it.
		/// </summary>
		private void RaiseOrderChanged(Cart cart)
		{
			var amountOfProducts = cart?.Products?.Count ?? 0;

			var handler = this.OnOrderChanged;
			if (handler != null)
			{
				Task.Factory.StartNew(() => handler(this, new OrderChangedEventArgs { ItemsCount = amountOfProducts }));
			}
		}

		/// <summary>
		/// Dispatch options create a cart with the user's address, and pick-up window options
		/// create a plain cart for the store. Any other mode returns null, which callers treat as
		/// having no cart.
		/// </summary>
		private async Task<Cart> CreateCartFromOrderOptions(OrderOptionsModel orderOptions)
		{
			//switch is not allowed because of the switch _pattern matching
			if (orderOptions.HandoffMode == HandoffMode.Dispatch)
			{
				return await CreateCartForDispatchAsync(
					orderOptions.StoreInfo.Id,
					orderOptions.UserAddress
				).ConfigureAwait(false);
			}
			else if (orderOptions.HandoffMode == HandoffMode.PickUpWindow)
			{
				return await CreateCartAsync(orderOptions.StoreInfo.Id).ConfigureAwait(false);
			}

			return null;
		}

		/// <summary>
		/// Returns tips and sets default tip/ If the value didn't previously cache then use the default one
		/// </summary>
		public async Task<TipsModel> GetTipsAsync(CancellationToken cancellationToken = default)
		{
			// Runs without the lock and is called from PrepareCheckoutOrderModelAsync while the
			// lock is held. The server's tip configuration is adjusted with the user's stored
			// choice: a stored percent replaces the default value, and a stored amount is passed
			// on as the custom tip. Any error is logged and null is returned, so checkout
			// continues without tip options.
			_connectivity.ThrowIfNotConnected();

			double? customTip = null;
			TipsConfig tips;

			try
			{
				tips = await this._ordersServiceApi.GetTipsConfigAsync(cancellationToken).ConfigureAwait(false);

				var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(false);
				var tipInfo = await container.GetTipInfoAsync().ConfigureAwait(false);
				var cart = await container.GetCartAsync().ConfigureAwait(false);

				if (tipInfo != null)
				{
					if (tipInfo.Percent.HasValue)
					{
						tips.DefaultValue = tipInfo.Percent.Value;
					}

					if (tipInfo.Amount.HasValue)
					{
						customTip = tipInfo.Amount.Value;
					}
				}
			}
			catch (DomainException ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get tips."));
				return null;
			}
			catch (Exception ex)
			{
				this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get tips."));
				return null;
			}

			return tips?.ToModel(customTip);
		}
		
		/// <summary>
		/// Reads the stored cart directly from the container, without reconciliation or the
		/// 20-minute check. The tip choice is stored before the server call, so it stays even if
		/// that call fails. A percent takes precedence over an amount, and with neither a tip of 0
		/// is sent. The returned cart is then stored and a checkout model built.
		/// </summary>
		public async Task<CheckoutOrderModel> SetTipAsync(TipInfo tipInfo,
			CancellationToken cancellationToken = default(CancellationToken))
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
					var cart = await container.GetCartAsync().ConfigureAwait(continueOnCapturedContext: false);

					try
					{
						await container.SetTipInfoAsync(tipInfo);

						var tipValue = 0.0d;

						if (tipInfo?.Percent != null)
						{
							tipValue = DollarPercentConverter.ConvertPercentToDollars((double)tipInfo.Percent, cart.Subtotal);
						}
						else if (tipInfo?.Amount != null)
						{
							tipValue = (double)tipInfo.Amount;
						}
						cart = await this._ordersServiceApi.SetTipsMethodAsync(
							cart.Id,
							OrderProductExtensions.ToModel(tipValue),
							cancellationToken)
							.ConfigureAwait(continueOnCapturedContext: false);

						await this.UpdateCartAsync(cart).ConfigureAwait(continueOnCapturedContext: false);

						return await this.PrepareCheckoutOrderModelAsync(cart).ConfigureAwait(continueOnCapturedContext: false);
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to set tip."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Set tip operation failed."));
						throw;
					}
				}
			});
		}

		/// <summary>
		/// The upsell's product id must parse as a long. The product is added with quantity 1 and
		/// marked as an upsell, so AddToOrderAsync records it in the upsell container.
		/// AddToOrderAsync takes the lock itself, so this method must be called without holding it.
		/// </summary>
		public async Task<OrderModel> AddUpsellAsync(UpsellItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			if (long.TryParse(item.ProductId, out var productId))
			{
				var product = new AddUpdateProduct
				{
					ProductId = productId,
					Quantity = 1,
					IsUpsell = true
				};

				return await AddToOrderAsync(product).ConfigureAwait(false);
			}
			else
			{
				throw new ArgumentException("Unable to add upsell to basket, product id is not a long value");
			}
		}

		/// <summary>
		/// Uses the stored cart's id as it is, without reconciliation, and attaches the
		/// suggested-sell headers built for this request. The returned sequence is copied into a
		/// list.
		/// </summary>
		public async Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync(CancellationToken cancellationToken = default(CancellationToken))
		{
			return await Task.Run(async () =>
			{
				this._connectivity.ThrowIfNotConnected();

				using (await this._mutex.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
				{
					var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
					var cart = await container.GetCartAsync().ConfigureAwait(continueOnCapturedContext: false);

					try
					{
						var suggestedSellHeaders = _suggestedSellHeadersBuilder.Build();

						var getUpsellsRequest = new GetUpsellsRequest(cart.Id);

						return (await _orderUpsellPlatformInvoker.CallGetUpsellsAsync(getUpsellsRequest, suggestedSellHeaders, cancellationToken))
							.ToList();
					}
					catch (DomainException ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Retrieving upsells failed."));
						throw;
					}
					catch (Exception ex)
					{
						this._logger.LogError(ex, ex.FormatForLog(messageHeader: "Retrieving upsells failed."));
						throw;
					}
				}
			});
		}
		/// <summary>
		/// Reads the flag that EnsureCartExistsAndRefreshAsync checks before requesting upsells;
		/// UpdateCartAsync resets it to false whenever the cart is cleared.
		/// </summary>
		public async Task<bool> AreUpsellsAlreadyShownAsync()
		{
			var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			return await container.AreUpsellsAlreadyShownAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Setting true stops later refreshes that ask for upsells from requesting them, until the
		/// flag is reset or the cart cleared.
		/// </summary>
		public async Task MarkUpsellsAsAlreadyShownAsync(bool shown)
		{
			var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			await container.MarkUpsellsAsAlreadyShownAsync(shown).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Stored in the container only; unlike SetPickupTimeAsync, nothing is sent to the server
		/// here.
		/// </summary>
		public async Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted)
		{
			var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			await container.SetUserPickupTimeWantedAsync(timeWanted).ConfigureAwait(continueOnCapturedContext: false);
		}

		public async Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync()
		{
			var container = await _userContextService.GetOrderContainerAsync().ConfigureAwait(continueOnCapturedContext: false);
			return await container.GetUserPickupTimeWantedAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
	}
}
