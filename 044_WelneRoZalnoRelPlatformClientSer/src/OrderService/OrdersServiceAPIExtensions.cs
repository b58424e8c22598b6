namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService
{
    using Microsoft.Rest;
    using Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for OrdersServiceAPI.
    /// </summary>
    public static class OrdersServiceAPIExtensions
    {
            /// <summary>
            /// Get the cart
            /// </summary>
            /// <remarks>
            /// This will validate the cart for store information and basic cart details
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='validate'>
            /// </param>
            /// <param name='includeUpsells'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart GetCart(this IOrdersServiceAPI operations, string cartId, bool? validate = true, bool? includeUpsells = false)
            {
                // Blocks the calling thread until the request finishes. GetAwaiter().GetResult()
                // rethrows the original HttpOperationException or SerializationException rather
                // than wrapping it in an AggregateException, so callers can catch the same
                // exception types as the async version. The defaults validate = true and
                // includeUpsells = false are repeated here so both overloads send the same query
                // when the caller leaves them out.
                return operations.GetCartAsync(cartId, validate, includeUpsells).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the cart
            /// </summary>
            /// <remarks>
            /// This will validate the cart for store information and basic cart details
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='validate'>
            /// </param>
            /// <param name='includeUpsells'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> GetCartAsync(this IOrdersServiceAPI operations, string cartId, bool? validate = true, bool? includeUpsells = false, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off any captured synchronization
                // context. The synchronous GetCart blocks on this task, so resuming on a UI or
                // request context could deadlock. Passing null for the custom headers sends only
                // the headers the client adds itself.
                using (var _result = await operations.GetCartWithHttpMessagesAsync(cartId, validate, includeUpsells, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response wrapper. Only the
                    // deserialized Cart leaves this method; response headers and status are
                    // dropped, so callers needing them must call GetCartWithHttpMessagesAsync
                    // directly.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new cart. Cart will not be given a user associated with it. Please use the transfer
            /// endpoint to update the user associated with this cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart CreateCartMethod(this IOrdersServiceAPI operations, CreateCart body)
            {
                // Synchronous wrapper over CreateCartMethodAsync. It holds the calling thread for
                // the whole round trip. The cart it returns has no user; a separate TransferCart
                // call is needed to attach one.
                return operations.CreateCartMethodAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a new cart. Cart will not be given a user associated with it. Please use the transfer
            /// endpoint to update the user associated with this cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> CreateCartMethodAsync(this IOrdersServiceAPI operations, CreateCart body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) stops the blocking wrapper above from deadlocking on a
                // single-threaded context. The null argument means no extra request headers are
                // added.
                using (var _result = await operations.CreateCartMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response object is disposed when the using block exits, so only the Body
                    // reference is kept. Headers from the create call are not available to the
                    // caller of this method.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new cart prefilled based on a previous order, and associated with a user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart CreateCartFromOrderMethod(this IOrdersServiceAPI operations, CreateCartFromOrder body)
            {
                // Blocks until the server builds the cart from the earlier order. Exceptions come
                // out unwrapped, the same as from the async call.
                return operations.CreateCartFromOrderMethodAsync(body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Create a new cart prefilled based on a previous order, and associated with a user.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> CreateCartFromOrderMethodAsync(this IOrdersServiceAPI operations, CreateCartFromOrder body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Unlike CreateCartMethodAsync, the server links the resulting cart to a user. The
                // body carries what the server needs to find the source order. Continuation runs
                // without the captured context so the sync wrapper stays safe to call.
                using (var _result = await operations.CreateCartFromOrderMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the deserialized cart after the response wrapper has been disposed;
                    // response headers are discarded.
                    return _result.Body;
                }
            }

            /// <summary>
            /// The request cart is created and all person provided/store provided
            /// fields are cleared/set to default values.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart AddProductToCart(this IOrdersServiceAPI operations, string cartId, AddUpdateProduct body)
            {
                // Synchronous form of AddProductToCartAsync. AddUpdateProduct.Validate is not
                // called here, so any checks on customizations and additions happen inside the
                // WithHttpMessages layer or on the server.
                return operations.AddProductToCartAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// The request cart is created and all person provided/store provided
            /// fields are cleared/set to default values.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> AddProductToCartAsync(this IOrdersServiceAPI operations, string cartId, AddUpdateProduct body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The whole AddUpdateProduct body is forwarded as given. A Quantity left at its
                // default of 0 is serialized as 0, because the property is a non-nullable int.
                // ConfigureAwait(false) keeps the blocking wrapper from deadlocking.
                using (var _result = await operations.AddProductToCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the updated cart is returned. The caller should replace any cart it
                    // holds with this one rather than apply the change locally.
                    return _result.Body;
                }
            }

            /// <summary>
            /// The request cart is created and all person provided/store provided
            /// fields are cleared/set to default values.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cartProductId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart UpdateProductInCart(this IOrdersServiceAPI operations, string cartId, long cartProductId, AddUpdateProduct body)
            {
                // Blocks on UpdateProductInCartAsync. cartProductId is a long that names a line
                // already in the cart, not the catalog ProductId inside the body.
                return operations.UpdateProductInCartAsync(cartId, cartProductId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// The request cart is created and all person provided/store provided
            /// fields are cleared/set to default values.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cartProductId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> UpdateProductInCartAsync(this IOrdersServiceAPI operations, string cartId, long cartProductId, AddUpdateProduct body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same AddUpdateProduct model serves both add and update, so an update sends
                // every field. Leaving a list null or Quantity at 0 sends those values rather than
                // keeping what the line had.
                using (var _result = await operations.UpdateProductInCartWithHttpMessagesAsync(cartId, cartProductId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response wrapper is disposed on exit; the returned cart holds the
                    // server's view of the cart after the update.
                    return _result.Body;
                }
            }

            /// <summary>
            /// We need to let the user know that their product in cart has been
            /// deleted
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cartProductId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart DeleteProductFromCart(this IOrdersServiceAPI operations, string cartId, long cartProductId)
            {
                // Synchronous removal of one cart line by its cartProductId. It returns the
                // remaining cart rather than nothing, so the caller can refresh its view.
                return operations.DeleteProductFromCartAsync(cartId, cartProductId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// We need to let the user know that their product in cart has been
            /// deleted
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cartProductId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> DeleteProductFromCartAsync(this IOrdersServiceAPI operations, string cartId, long cartProductId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Continuation avoids the captured context so DeleteProductFromCart can block
                // safely. A failure status arrives as HttpOperationException, not as a null
                // result.
                using (var _result = await operations.DeleteProductFromCartWithHttpMessagesAsync(cartId, cartProductId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is the cart after the line was removed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this endpoint to determine if cart can be checked out prior to
            /// executing the checkout API.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static CartValidationResult ValidateCart(this IOrdersServiceAPI operations, string cartId)
            {
                // Blocks until validation finishes. It returns a CartValidationResult instead of a
                // Cart, so a cart that fails validation can still come back as a normal result.
                return operations.ValidateCartAsync(cartId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this endpoint to determine if cart can be checked out prior to
            /// executing the checkout API.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<CartValidationResult> ValidateCartAsync(this IOrdersServiceAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Intended to run before checkout. Running it does not change the cart, and the
                // result should be checked before checkout is started.
                using (var _result = await operations.ValidateCartWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the validation result is returned; response headers are dropped when
                    // the using block disposes the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This API will transfer the cart to the user making the request. It is
            /// meant to be used when the user logs in either though LOGIN or STC.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static CartTransferResult TransferCart(this IOrdersServiceAPI operations, string cartId, CartTransfer body)
            {
                // Synchronous transfer of the cart to the user making the request. Which user that
                // is comes from the request's credentials, not from this argument list.
                return operations.TransferCartAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This API will transfer the cart to the user making the request. It is
            /// meant to be used when the user logs in either though LOGIN or STC.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<CartTransferResult> TransferCartAsync(this IOrdersServiceAPI operations, string cartId, CartTransfer body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The CartTransfer body travels alongside the cartId path value. The result type
                // is CartTransferResult, not Cart, so the caller must read the cart state from
                // that result.
                using (var _result = await operations.TransferCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the transfer outcome after disposing the HTTP response wrapper.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add Upsells to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart AddUpSells(this IOrdersServiceAPI operations, string cartId, AddUpsells body)
            {
                // Blocking form of AddUpSellsAsync; exceptions surface unwrapped.
                return operations.AddUpSellsAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add Upsells to the cart
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> AddUpSellsAsync(this IOrdersServiceAPI operations, string cartId, AddUpsells body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Upsells go through their own AddUpsells body rather than AddUpdateProduct. That
                // is why AddUpdateProduct.IsUpsell is marked JsonIgnore and is never sent.
                using (var _result = await operations.AddUpSellsWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the upsell lines added.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Execute this API prior to calling checkout ideally at pick up time
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart SetPickUpTime(this IOrdersServiceAPI operations, string cartId, string body)
            {
                // body is a raw string, not a model, so the client applies no format check. The
                // server decides which pickup time values it accepts.
                return operations.SetPickUpTimeAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Execute this API prior to calling checkout ideally at pick up time
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> SetPickUpTimeAsync(this IOrdersServiceAPI operations, string cartId, string body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The pickup time string is forwarded as is. Running this shortly before checkout
                // lessens the chance that the chosen time has already passed.
                using (var _result = await operations.SetPickUpTimeWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The cart that comes back shows the pickup time the server accepted.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove the ASAP/Requested PickUpTime for an order.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart RemovePickUpTime(this IOrdersServiceAPI operations, string cartId)
            {
                // Synchronous removal of the ASAP or requested pickup time; no body is sent.
                return operations.RemovePickUpTimeAsync(cartId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove the ASAP/Requested PickUpTime for an order.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> RemovePickUpTimeAsync(this IOrdersServiceAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only cartId is sent, which clears the pickup time. SetPickUpTime must be called
                // again before checkout if a time is needed.
                using (var _result = await operations.RemovePickUpTimeWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with its pickup time cleared.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to apply any coupons to the cart. Any exisiting coupons
            /// on the cart will be overriden by the request coupon
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart ApplyCouponMethod(this IOrdersServiceAPI operations, string cartId, ApplyCoupon body)
            {
                // Applying a coupon replaces any coupon already on the cart, so calling this twice
                // leaves only the second coupon.
                return operations.ApplyCouponMethodAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to apply any coupons to the cart. Any exisiting coupons
            /// on the cart will be overriden by the request coupon
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> ApplyCouponMethodAsync(this IOrdersServiceAPI operations, string cartId, ApplyCoupon body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) protects the blocking wrapper. Replacement happens on the
                // server, so there is no need to remove the old coupon first.
                using (var _result = await operations.ApplyCouponMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the new coupon applied.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to remove any coupons from the cart. Is it an error to
            /// call this API when no coupons are present in the cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart RemoveCoupon(this IOrdersServiceAPI operations, string cartId)
            {
                // Calling this when the cart has no coupon is an error and surfaces as
                // HttpOperationException. Callers should check the cart before removing.
                return operations.RemoveCouponAsync(cartId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to remove any coupons from the cart. Is it an error to
            /// call this API when no coupons are present in the cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> RemoveCouponAsync(this IOrdersServiceAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Sends only cartId. An empty coupon state is reported as a failed status, not as
                // a no-op.
                using (var _result = await operations.RemoveCouponWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart without its coupon.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to retrieve the loyalty information for the given cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static CartLoyaltyInfo GetRewards(this IOrdersServiceAPI operations, string cartId)
            {
                // Fetches the rewards the cart is eligible for. ApplyReward depends on IDs from
                // this result.
                return operations.GetRewardsAsync(cartId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to retrieve the loyalty information for the given cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<CartLoyaltyInfo> GetRewardsAsync(this IOrdersServiceAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Read-only request; the cart is not changed. Its result supplies the rewardId
                // values for ApplyReward.
                using (var _result = await operations.GetRewardsWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the CartLoyaltyInfo body alone.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to redeem loyalty rewards on the cart, only 1 reward can
            /// be redeemed on a cart at a time. Clients need to call GET rewards
            /// prior to executing this method to retrieve eligible loyalty rewards
            /// for this cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='rewardId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart ApplyReward(this IOrdersServiceAPI operations, string cartId, string rewardId)
            {
                // A cart can hold only one redeemed reward at a time. rewardId should come from a
                // prior GetRewards call on the same cart.
                return operations.ApplyRewardAsync(cartId, rewardId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to redeem loyalty rewards on the cart, only 1 reward can
            /// be redeemed on a cart at a time. Clients need to call GET rewards
            /// prior to executing this method to retrieve eligible loyalty rewards
            /// for this cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='rewardId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> ApplyRewardAsync(this IOrdersServiceAPI operations, string cartId, string rewardId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // rewardId and cartId are both sent as path or query values; there is no request
                // body. Applying a second reward while one is active is refused by the server or
                // replaces the first, so callers should remove the first reward explicitly.
                using (var _result = await operations.ApplyRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the reward applied.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to remove any loyalty rewards on the cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='rewardId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart RemoveReward(this IOrdersServiceAPI operations, string cartId, string rewardId)
            {
                // Synchronous removal of a redeemed reward, identified by rewardId.
                return operations.RemoveRewardAsync(cartId, rewardId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to remove any loyalty rewards on the cart.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='rewardId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> RemoveRewardAsync(this IOrdersServiceAPI operations, string cartId, string rewardId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // rewardId must match the reward currently on the cart.
                using (var _result = await operations.RemoveRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart after the reward is removed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this API to apply details of location and drinkware selection
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart ApplySpecialInstructions(this IOrdersServiceAPI operations, string cartId, AddSpecialInstruction body)
            {
                // Sets the cart-level instruction text, which is separate from the per-product
                // AddUpdateProduct.SpecialInstructions.
                return operations.ApplySpecialInstructionsAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this API to apply details of location and drinkware selection
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> ApplySpecialInstructionsAsync(this IOrdersServiceAPI operations, string cartId, AddSpecialInstruction body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The whole AddSpecialInstruction body is sent. A null SpecialInstructions is
                // serialized under the JSON name specialInstructions the way the library's
                // serializer settings decide.
                using (var _result = await operations.ApplySpecialInstructionsWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the instructions stored.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Handoff Api will also return a list of potential modifications to the
            /// cart which the STore may choose to make.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart SetHandoffInfo(this IOrdersServiceAPI operations, string cartId, HandoffInfo body)
            {
                // Besides the updated cart, the server may report modifications the store might
                // make, so callers should check the returned cart.
                return operations.SetHandoffInfoAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Handoff Api will also return a list of potential modifications to the
            /// cart which the STore may choose to make.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> SetHandoffInfoAsync(this IOrdersServiceAPI operations, string cartId, HandoffInfo body, CancellationToken cancellationToken = default(CancellationToken))
            {
                // HandoffInfo is forwarded unchanged; continuation runs without the captured
                // context.
                using (var _result = await operations.SetHandoffInfoWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart, including any store modifications the server reports.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this endpoint to set/update delivery address. Clients need to call
            /// validate delivery address prior to calling this put endpoint. This is
            /// so that cart API doesnt need to perform validations too. This is to
            /// ensure that there are minimal failures. If client doesnt call
            /// validate to ensure validity of a address model and executes this
            /// endpoint, GENERIC 400 error will be returned.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart SetDeliveryAddressMethod(this IOrdersServiceAPI operations, string cartId, SetDeliveryAddress body = default(SetDeliveryAddress))
            {
                // body defaults to null. Calling without an address sends no model, which the
                // server answers with a generic 400. Validate the address first.
                return operations.SetDeliveryAddressMethodAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this endpoint to set/update delivery address. Clients need to call
            /// validate delivery address prior to calling this put endpoint. This is
            /// so that cart API doesnt need to perform validations too. This is to
            /// ensure that there are minimal failures. If client doesnt call
            /// validate to ensure validity of a address model and executes this
            /// endpoint, GENERIC 400 error will be returned.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> SetDeliveryAddressMethodAsync(this IOrdersServiceAPI operations, string cartId, SetDeliveryAddress body = default(SetDeliveryAddress), CancellationToken cancellationToken = default(CancellationToken))
            {
                // If the delivery mode was never set, setting an address makes the server switch
                // the mode to courier. Call order against SetDeliveryModeMethod therefore changes
                // the result.
                using (var _result = await operations.SetDeliveryAddressMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the stored address and any mode change.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this endpoint to set/update the mode of delivery, default value of
            /// mode of delivery type is *dropoff*. In case client does not update
            /// this value and a later endpoint call sets delivery address, cart API
            /// will set delivery mode to courier, since delivery address is
            /// specified. If mode of delivery type is pickup then delivery address
            /// is cleared.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart SetDeliveryModeMethod(this IOrdersServiceAPI operations, string cartId, SetDeliveryMode body = default(SetDeliveryMode))
            {
                // Choosing pickup clears the delivery address. Switching back to a delivery mode
                // needs the address to be set again.
                return operations.SetDeliveryModeMethodAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this endpoint to set/update the mode of delivery, default value of
            /// mode of delivery type is *dropoff*. In case client does not update
            /// this value and a later endpoint call sets delivery address, cart API
            /// will set delivery mode to courier, since delivery address is
            /// specified. If mode of delivery type is pickup then delivery address
            /// is cleared.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> SetDeliveryModeMethodAsync(this IOrdersServiceAPI operations, string cartId, SetDeliveryMode body = default(SetDeliveryMode), CancellationToken cancellationToken = default(CancellationToken))
            {
                // body defaults to null, like the address call. The server-side default mode is
                // dropoff until this call or an address update changes it.
                using (var _result = await operations.SetDeliveryModeMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the mode, and a cleared address if pickup was chosen.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the delivery tip config from the service.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static TipsConfig GetTipsConfig(this IOrdersServiceAPI operations)
            {
                // Not tied to a cart, so no cartId is needed. The result must be fetched before
                // SetTipsMethod so tip values match the config.
                return operations.GetTipsConfigAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the delivery tip config from the service.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<TipsConfig> GetTipsConfigAsync(this IOrdersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the context-free continuation and null custom headers are passed; no
                // parameters.
                using (var _result = await operations.GetTipsConfigWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the TipsConfig used to build a valid SetTips body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this endpoint to set/update the delivery tips. Clients need to
            /// call GetTipsConfig prior to calling this put endpoint. This is so that
            /// cart API doesnt need to perform validations too. This is to ensure
            /// that there are minimal failures. If client doesnt call GetTipsConfig
            /// to ensure validity of a tipsConfig model and executes this endpoint,
            /// generic 400 error will be returned.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Cart SetTipsMethod(this IOrdersServiceAPI operations, string cartId, SetTips body = default(SetTips))
            {
                // A tip not built from GetTipsConfig is refused with a generic 400 instead of a
                // specific message.
                return operations.SetTipsMethodAsync(cartId, body).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this endpoint to set/update the delivery tips. Clients need to
            /// call GetTipsConfig prior to calling this put endpoint. This is so that
            /// cart API doesnt need to perform validations too. This is to ensure
            /// that there are minimal failures. If client doesnt call GetTipsConfig
            /// to ensure validity of a tipsConfig model and executes this endpoint,
            /// generic 400 error will be returned.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cartId'>
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Cart> SetTipsMethodAsync(this IOrdersServiceAPI operations, string cartId, SetTips body = default(SetTips), CancellationToken cancellationToken = default(CancellationToken))
            {
                // body may be null by default; the server does no validation beyond the config
                // check described above.
                using (var _result = await operations.SetTipsMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the cart with the tip applied.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Estimates loyalty points for an order total
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='subtotalAmount'>
            /// </param>
            /// <param name='receiptAmount'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static EstimateLoyaltyPointsResponse EstimateLoyaltyPoints(this IOrdersServiceAPI operations, double subtotalAmount, double receiptAmount)
            {
                // Both amounts are doubles, so values such as 12.10 may not be exact in binary.
                // The server does the rounding for the point estimate.
                return operations.EstimateLoyaltyPointsAsync(subtotalAmount, receiptAmount).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Estimates loyalty points for an order total
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='subtotalAmount'>
            /// </param>
            /// <param name='receiptAmount'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<EstimateLoyaltyPointsResponse> EstimateLoyaltyPointsAsync(this IOrdersServiceAPI operations, double subtotalAmount, double receiptAmount, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No cart is involved; the two totals alone drive the estimate, for example
                // subtotalAmount 10.0 with receiptAmount 10.8.
                using (var _result = await operations.EstimateLoyaltyPointsWithHttpMessagesAsync(subtotalAmount, receiptAmount, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the estimate without changing any cart or order.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This api retrieves an order by orderId.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='orderId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static Order GetOrderById(this IOrdersServiceAPI operations, string orderId)
            {
                // Blocking lookup of a single order by orderId.
                return operations.GetOrderByIdAsync(orderId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This api retrieves an order by orderId.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='orderId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<Models.Order> GetOrderByIdAsync(this IOrdersServiceAPI operations, string orderId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // A missing order surfaces as HttpOperationException from the failed status.
                using (var _result = await operations.GetOrderByIdWithHttpMessagesAsync(orderId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the Order body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This api retrieves user's recent orders.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static IList<Order> GetUserRecentOrders(this IOrdersServiceAPI operations)
            {
                // The user comes from the request's credentials; no identifier is passed.
                return operations.GetUserRecentOrdersAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This api retrieves user's recent orders.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<IList<Order>> GetUserRecentOrdersAsync(this IOrdersServiceAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers; the server chooses which orders count as recent.
                using (var _result = await operations.GetUserRecentOrdersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list may be empty. Guest orders found through GetDeliveryStatus do not
                    // appear here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This api retrieves delivery status for a given order. This endpoint is
            /// exposed for mobile. Also nothing is required in path as in is coming
            /// in the auth token and validation of the authenticated user is
            /// validated which ensure that guest users with valid email address that
            /// was used to place the order is allowed to retrieve the delivery
            /// statuses for the order, whereas the order does not appear in order
            /// history.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='orderId'>
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static IList<DeliveryStatus> GetDeliveryStatus(this IOrdersServiceAPI operations, string orderId)
            {
                // A guest identified by the order's email can read delivery statuses here even
                // though the order is absent from history.
                return operations.GetDeliveryStatusAsync(orderId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// This api retrieves delivery status for a given order. This endpoint is
            /// exposed for mobile. Also nothing is required in path as in is coming
            /// in the auth token and validation of the authenticated user is
            /// validated which ensure that guest users with valid email address that
            /// was used to place the order is allowed to retrieve the delivery
            /// statuses for the order, whereas the order does not appear in order
            /// history.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='orderId'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            /// <exception cref="Microsoft.Rest.HttpOperationException">
            /// Thrown when the operation returned an invalid status code
            /// </exception>
            /// <exception cref="Microsoft.Rest.SerializationException">
            /// Thrown when unable to deserialize the response
            /// </exception>
            /// <return>
            /// A response object containing the response body and response headers.
            /// </return>
            public static async Task<IList<DeliveryStatus>> GetDeliveryStatusAsync(this IOrdersServiceAPI operations, string orderId, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Access is checked against the authenticated identity, not just orderId.
                using (var _result = await operations.GetDeliveryStatusWithHttpMessagesAsync(orderId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns every status entry for the order as a list.
                    return _result.Body;
                }
            }
    }
}
