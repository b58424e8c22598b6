namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    using Microsoft.Rest;
    using Models;
    using UpdateUserProfile = WelneRo.Mitenex.Platform.Client.Services.ProfilesService.Models.UpdateUserProfile;

    /// <summary>
    /// Extension methods for MitenexMobileAPI.
    /// </summary>
    public static class MitenexMobileAPIExtensions
    {
            /// <summary>
            /// Retrieves the list of street addresses based on the search parameters.
            /// </summary>
            /// <remarks>
            /// The resulting search options are always provided in descending
            /// relevance order. In other words, the first entry is always the
            /// most relevant option based on the input.
            /// </remarks>
            /// <param name='body'>
            /// Optional parameters
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AddressInfo> SearchTypeaheadAddresses(this IMitenexMobileAPI operations, TypeaheadAddressSearchParams body = default(TypeaheadAddressSearchParams))
            {
                // GetAwaiter().GetResult() rethrows the original exception, for example an
                // HttpOperationException, instead of wrapping it in an AggregateException as
                // .Result would. It blocks the calling thread until the request completes.
                return operations.SearchTypeaheadAddressesAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves the list of street addresses based on the search parameters.
            /// </summary>
            /// <remarks>
            /// The resulting search options are always provided in descending
            /// relevance order. In other words, the first entry is always the
            /// most relevant option based on the input.
            /// </remarks>
            /// <param name='body'>
            /// Optional parameters
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AddressInfo>> SearchTypeaheadAddressesAsync(this IMitenexMobileAPI operations, TypeaheadAddressSearchParams body = default(TypeaheadAddressSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Body is read inside the using block, but it is a deserialized object, so it
                // stays usable after the response is disposed. Disposing only releases the
                // underlying HTTP request and response messages.
                using (var _result = await operations.SearchTypeaheadAddressesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the shopping cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the shopping cart to retrieve.
            /// </param>
            /// <param name='validate'>
            /// Optional flag indicating whether validation results should be
            /// appended to the response. Setting this flag to false will disable
            /// the default behavior that provides the caller with a single API
            /// for retrieving the cart and all additional parameters. However,
            /// by disabling this flag means that the caller will then be
            /// expected to additionally call the /validate POST endpoint in
            /// addition to retrieving the Cart to arrive at the same result.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart GetCart(this IMitenexMobileAPI operations, string cartId, bool? validate = true)
            {
                // validate is passed through as given. The default true asks for validation
                // results, while null means the flag is left for the underlying call to handle.
                return operations.GetCartAsync(cartId, validate).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves the shopping cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the shopping cart to retrieve.
            /// </param>
            /// <param name='validate'>
            /// Optional flag indicating whether validation results should be
            /// appended to the response. Setting this flag to false will disable
            /// the default behavior that provides the caller with a single API
            /// for retrieving the cart and all additional parameters. However,
            /// by disabling this flag means that the caller will then be
            /// expected to additionally call the /validate POST endpoint in
            /// addition to retrieving the Cart to arrive at the same result.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> GetCartAsync(this IMitenexMobileAPI operations, string cartId, bool? validate = true, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null argument means no custom headers. Every wrapper in this class sends
                // only what the underlying client adds itself.
                using (var _result = await operations.GetCartWithHttpMessagesAsync(cartId, validate, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates a shopping cart.
            /// </summary>
            /// <param name='body'>
            /// Cart creation parameters.  One of LocationId, DeliveryAddress or
            /// ExternalId is required.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart CreateCartMethod(this IMitenexMobileAPI operations, CreateCart body)
            {
                // Nothing is checked here. If body has none of LocationId, DeliveryAddress or
                // ExternalId set, the failure only shows up as an exception from the call.
                return operations.CreateCartMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Creates a shopping cart.
            /// </summary>
            /// <param name='body'>
            /// Cart creation parameters.  One of LocationId, DeliveryAddress or
            /// ExternalId is required.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> CreateCartMethodAsync(this IMitenexMobileAPI operations, CreateCart body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) means the code after this await does not resume on the
                // caller's synchronization context, such as a UI thread.
                using (var _result = await operations.CreateCartMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates a shopping cart clone by order.
            /// </summary>
            /// <param name='body'>
            /// Cart creation parameters.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartFromOrderResult CreateCartFromOrderMethod(this IMitenexMobileAPI operations, CreateCartFromOrder body)
            {
                return operations.CreateCartFromOrderMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Creates a shopping cart clone by order.
            /// </summary>
            /// <param name='body'>
            /// Cart creation parameters.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartFromOrderResult> CreateCartFromOrderMethodAsync(this IMitenexMobileAPI operations, CreateCartFromOrder body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateCartFromOrderMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds a product to the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to which to add.
            /// </param>
            /// <param name='body'>
            /// Parameters of the product to add.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart AddProductToCart(this IMitenexMobileAPI operations, string cartId, AddUpdateProduct body)
            {
                return operations.AddProductToCartAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Adds a product to the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to which to add.
            /// </param>
            /// <param name='body'>
            /// Parameters of the product to add.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> AddProductToCartAsync(this IMitenexMobileAPI operations, string cartId, AddUpdateProduct body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.AddProductToCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates a product in the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart in which is the product that should be updated.
            /// </param>
            /// <param name='cartProductId'>
            /// ID of the product to be updated.
            /// </param>
            /// <param name='body'>
            /// Updated information about the product.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart UpdateProductInCart(this IMitenexMobileAPI operations, string cartId, long cartProductId, AddUpdateProduct body)
            {
                // cartProductId is a long, while cartId is a string. The two identifiers are not
                // interchangeable.
                return operations.UpdateProductInCartAsync(cartId, cartProductId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Updates a product in the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart in which is the product that should be updated.
            /// </param>
            /// <param name='cartProductId'>
            /// ID of the product to be updated.
            /// </param>
            /// <param name='body'>
            /// Updated information about the product.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> UpdateProductInCartAsync(this IMitenexMobileAPI operations, string cartId, long cartProductId, AddUpdateProduct body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.UpdateProductInCartWithHttpMessagesAsync(cartId, cartProductId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Deletes a product from the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart in which is the product that should be deleted.
            /// </param>
            /// <param name='cartProductId'>
            /// ID of the product to be deleted.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart DeleteProductFromCart(this IMitenexMobileAPI operations, string cartId, long cartProductId)
            {
                return operations.DeleteProductFromCartAsync(cartId, cartProductId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Deletes a product from the shopping Cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart in which is the product that should be deleted.
            /// </param>
            /// <param name='cartProductId'>
            /// ID of the product to be deleted.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> DeleteProductFromCartAsync(this IMitenexMobileAPI operations, string cartId, long cartProductId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.DeleteProductFromCartWithHttpMessagesAsync(cartId, cartProductId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Validates a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to validate
            /// </param>
            /// <param name='checkUpSell'>
            /// Optional flag indicating whether this call should generate an
            /// up-sell response.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartValidationResult ValidateCart(this IMitenexMobileAPI operations, string cartId, bool? checkUpSell = false)
            {
                // The default for checkUpSell is false, so an up-sell response is only requested
                // when a caller passes true explicitly.
                return operations.ValidateCartAsync(cartId, checkUpSell).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Validates a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to validate
            /// </param>
            /// <param name='checkUpSell'>
            /// Optional flag indicating whether this call should generate an
            /// up-sell response.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartValidationResult> ValidateCartAsync(this IMitenexMobileAPI operations, string cartId, bool? checkUpSell = false, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.ValidateCartWithHttpMessagesAsync(cartId, checkUpSell, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Transfers a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to transfer
            /// </param>
            /// <param name='body'>
            /// Optional parameters for the transfer. At last one of the values in
            /// this body must be non-empty.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartTransferResult TransferCart(this IMitenexMobileAPI operations, string cartId, CartTransfer body)
            {
                // Only the at-least-one-non-empty rule in the parameter docs governs body. This
                // wrapper forwards it unchanged.
                return operations.TransferCartAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Transfers a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to transfer
            /// </param>
            /// <param name='body'>
            /// Optional parameters for the transfer. At last one of the values in
            /// this body must be non-empty.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartTransferResult> TransferCartAsync(this IMitenexMobileAPI operations, string cartId, CartTransfer body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.TransferCartWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Rebuilds a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to rebuild
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartRebuildResult RebuildCart(this IMitenexMobileAPI operations, string cartId)
            {
                return operations.RebuildCartAsync(cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Rebuilds a cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to rebuild
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartRebuildResult> RebuildCartAsync(this IMitenexMobileAPI operations, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RebuildCartWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets the preferred order time.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart to set the preferred order time.
            /// </param>
            /// <param name='body'>
            /// Parameters includding the desired order time.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart SetTimeWanted(this IMitenexMobileAPI operations, string cartId, TimeWantedParameters body = default(TimeWantedParameters))
            {
                // body defaults to null and is forwarded as null. Only the underlying call decides
                // what an absent time wanted body means.
                return operations.SetTimeWantedAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sets the preferred order time.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart to set the preferred order time.
            /// </param>
            /// <param name='body'>
            /// Parameters includding the desired order time.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> SetTimeWantedAsync(this IMitenexMobileAPI operations, string cartId, TimeWantedParameters body = default(TimeWantedParameters), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SetTimeWantedWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes the preferred order time.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart to remove the preferred order time.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart RemoveTimeWanted(this IMitenexMobileAPI operations, string cartId)
            {
                return operations.RemoveTimeWantedAsync(cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Removes the preferred order time.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart to remove the preferred order time.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> RemoveTimeWantedAsync(this IMitenexMobileAPI operations, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RemoveTimeWantedWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets checkout information including all available payments and
            /// rewards.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo GetCheckoutInfo(this IMitenexMobileAPI operations, string cartId, bool? validate = true)
            {
                // This defaults validate to true, the same as GetCart, so both calls request
                // validation results unless the caller opts out.
                return operations.GetCheckoutInfoAsync(cartId, validate).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Gets checkout information including all available payments and
            /// rewards.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo> GetCheckoutInfoAsync(this IMitenexMobileAPI operations, string cartId, bool? validate = true, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetCheckoutInfoWithHttpMessagesAsync(cartId, validate, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applies UpSell actions (such as add product to cart) taken by the
            /// user and returns updated checkout info containing new up-sell.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart.
            /// </param>
            /// <param name='body'>
            /// Request that contains list of completed up-sell actions.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo AddUpSellsMethod(this IMitenexMobileAPI operations, string cartId, AddUpSells body)
            {
                return operations.AddUpSellsMethodAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Applies UpSell actions (such as add product to cart) taken by the
            /// user and returns updated checkout info containing new up-sell.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the cart.
            /// </param>
            /// <param name='body'>
            /// Request that contains list of completed up-sell actions.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo> AddUpSellsMethodAsync(this IMitenexMobileAPI operations, string cartId, AddUpSells body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.AddUpSellsMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets the delivery info.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart for which to set the delivery info.
            /// </param>
            /// <param name='body'>
            /// Delivery info to set.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart SetDeliveryInfo(this IMitenexMobileAPI operations, string cartId, DeliveryInfo body)
            {
                return operations.SetDeliveryInfoAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sets the delivery info.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart for which to set the delivery info.
            /// </param>
            /// <param name='body'>
            /// Delivery info to set.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> SetDeliveryInfoAsync(this IMitenexMobileAPI operations, string cartId, DeliveryInfo body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SetDeliveryInfoWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves configuration about tipping options presented to the
            /// user.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.TipsConfig GetTipsConfig(this IMitenexMobileAPI operations)
            {
                return operations.GetTipsConfigAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves configuration about tipping options presented to the
            /// user.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.TipsConfig> GetTipsConfigAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetTipsConfigWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets either the configured tip  based on the index of the available
            /// tip options or provides the custom tip amount. This is a "toggle"
            /// endpoint meaning that when tip amount is supplied, it is set on the
            /// cart and when the custom tip amount is not supplied, the tip is
            /// removed from the cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart for which to set the tips.
            /// </param>
            /// <param name='body'>
            /// Contains the tip selection
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart SetTipsMethod(this IMitenexMobileAPI operations, string cartId, SetTips body)
            {
                // Whether the tip is set or removed depends on the contents of body, since it is a
                // toggle. Sending the same request twice does not necessarily leave the same
                // state.
                return operations.SetTipsMethodAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sets either the configured tip  based on the index of the available
            /// tip options or provides the custom tip amount. This is a "toggle"
            /// endpoint meaning that when tip amount is supplied, it is set on the
            /// cart and when the custom tip amount is not supplied, the tip is
            /// removed from the cart.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart for which to set the tips.
            /// </param>
            /// <param name='body'>
            /// Contains the tip selection
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> SetTipsMethodAsync(this IMitenexMobileAPI operations, string cartId, SetTips body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SetTipsMethodWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This is a void operation. The response carries no body, so only success or an
            /// exception is observable.
            /// </summary>
            public static void GetHealthStatus(this IMitenexMobileAPI operations)
            {
                // This returns nothing, but the call still blocks and still throws on failure. Use
                // it for its side effect or to surface errors.
                operations.GetHealthStatusAsync().GetAwaiter().GetResult();

            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task GetHealthStatusAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.GetHealthStatusWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Retrieves the list of locations based on the common search
            /// parameters.
            /// </summary>
            /// <remarks>
            /// The results and input are generically tailored as Common
            /// locations.
            /// </remarks>
            /// <param name='body'>
            /// Optional parameters
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> CommonSearch(this IMitenexMobileAPI operations, CommonLocationSearchParams body = default(CommonLocationSearchParams))
            {
                return operations.CommonSearchAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves the list of locations based on the common search
            /// parameters.
            /// </summary>
            /// <remarks>
            /// The results and input are generically tailored as Common
            /// locations.
            /// </remarks>
            /// <param name='body'>
            /// Optional parameters
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> CommonSearchAsync(this IMitenexMobileAPI operations, CommonLocationSearchParams body = default(CommonLocationSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CommonSearchWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Search locations by the specified criteria.
            /// </summary>
            /// <param name='body'>
            /// Contains fields to populate when searching for locations.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> Search(this IMitenexMobileAPI operations, LocationSearchParams body = default(LocationSearchParams))
            {
                return operations.SearchAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Search locations by the specified criteria.
            /// </summary>
            /// <param name='body'>
            /// Contains fields to populate when searching for locations.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> SearchAsync(this IMitenexMobileAPI operations, LocationSearchParams body = default(LocationSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SearchWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieve locations within the specified radius.
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> SearchByRadius(this IMitenexMobileAPI operations, LocationRadiusSearchParams body = default(LocationRadiusSearchParams))
            {
                return operations.SearchByRadiusAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieve locations within the specified radius.
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> SearchByRadiusAsync(this IMitenexMobileAPI operations, LocationRadiusSearchParams body = default(LocationRadiusSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SearchByRadiusWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves locations within the specified rectangle
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> SearchByRectangle(this IMitenexMobileAPI operations, LocationRectangleSearchParams body = default(LocationRectangleSearchParams))
            {
                return operations.SearchByRectangleAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves locations within the specified rectangle
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> SearchByRectangleAsync(this IMitenexMobileAPI operations, LocationRectangleSearchParams body = default(LocationRectangleSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SearchByRectangleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves the locations based on the provided delivery zone.
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> SearchByDeliveryAddress(this IMitenexMobileAPI operations, LocationDeliveryAddressSearchParams body = default(LocationDeliveryAddressSearchParams))
            {
                return operations.SearchByDeliveryAddressAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves the locations based on the provided delivery zone.
            /// </summary>
            /// <param name='body'>
            /// Search parameters.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> SearchByDeliveryAddressAsync(this IMitenexMobileAPI operations, LocationDeliveryAddressSearchParams body = default(LocationDeliveryAddressSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SearchByDeliveryAddressWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves detailed information of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location GetLocationByLocationId(this IMitenexMobileAPI operations, long locationId)
            {
                return operations.GetLocationByLocationIdAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves detailed information of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location> GetLocationByLocationIdAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationByLocationIdWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves shortened information of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort GetLocationShortByLocationId(this IMitenexMobileAPI operations, long locationId)
            {
                return operations.GetLocationShortByLocationIdAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves shortened information of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> GetLocationShortByLocationIdAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationShortByLocationIdWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves detailed information of specific locations.
            /// </summary>
            /// <param name='ids'>
            /// IDs of the locations to retrieve.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location> GetLocationsByLocationIds(this IMitenexMobileAPI operations, System.Collections.Generic.IList<long> ids)
            {
                return operations.GetLocationsByLocationIdsAsync(ids).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves detailed information of specific locations.
            /// </summary>
            /// <param name='ids'>
            /// IDs of the locations to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location>> GetLocationsByLocationIdsAsync(this IMitenexMobileAPI operations, System.Collections.Generic.IList<long> ids, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationsByLocationIdsWithHttpMessagesAsync(ids, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves shortened information of specific locations.
            /// </summary>
            /// <param name='ids'>
            /// IDs of the locations to retrieve.
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> GetLocationsShortByLocationIds(this IMitenexMobileAPI operations, System.Collections.Generic.IList<long> ids)
            {
                return operations.GetLocationsShortByLocationIdsAsync(ids).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves shortened information of specific locations.
            /// </summary>
            /// <param name='ids'>
            /// IDs of the locations to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort>> GetLocationsShortByLocationIdsAsync(this IMitenexMobileAPI operations, System.Collections.Generic.IList<long> ids, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationsShortByLocationIdsWithHttpMessagesAsync(ids, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves detailed information of a specific location.
            /// </summary>
            /// <param name='externalId'>
            /// External ID of the location to retrieve.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location GetLocationByExternalId(this IMitenexMobileAPI operations, string externalId)
            {
                return operations.GetLocationByExternalIdAsync(externalId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves detailed information of a specific location.
            /// </summary>
            /// <param name='externalId'>
            /// External ID of the location to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Location> GetLocationByExternalIdAsync(this IMitenexMobileAPI operations, string externalId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationByExternalIdWithHttpMessagesAsync(externalId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves shortened information of a specific location.
            /// </summary>
            /// <param name='externalId'>
            /// External ID of the location to retrieve.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort GetLocationShortByExternalId(this IMitenexMobileAPI operations, string externalId)
            {
                return operations.GetLocationShortByExternalIdAsync(externalId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves shortened information of a specific location.
            /// </summary>
            /// <param name='externalId'>
            /// External ID of the location to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LocationShort> GetLocationShortByExternalIdAsync(this IMitenexMobileAPI operations, string externalId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationShortByExternalIdWithHttpMessagesAsync(externalId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This takes no user or location argument. Which favourites come back depends only on
            /// the state of the client passed as operations.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation> GetFavoriteLocations(this IMitenexMobileAPI operations)
            {
                return operations.GetFavoriteLocationsAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation>> GetFavoriteLocationsAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetFavoriteLocationsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This returns the single FavoriteLocation that was added, not the whole list. Call
            /// GetFavoriteLocations to refresh a cached list.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation AddFavoriteLocations(this IMitenexMobileAPI operations, long locationId)
            {
                return operations.AddFavoriteLocationsAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation> AddFavoriteLocationsAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.AddFavoriteLocationsWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// No body is returned, so the caller must drop the location from any local list
            /// itself.
            /// </summary>
            public static void DeleteFavoriteLocations(this IMitenexMobileAPI operations, long locationId)
            {
                operations.DeleteFavoriteLocationsAsync(locationId).GetAwaiter().GetResult();

            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task DeleteFavoriteLocationsAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.DeleteFavoriteLocationsWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation GetDefaultLocation(this IMitenexMobileAPI operations)
            {
                return operations.GetDefaultLocationAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation> GetDefaultLocationAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetDefaultLocationWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation SetDefaultLocation(this IMitenexMobileAPI operations, long locationId)
            {
                return operations.SetDefaultLocationAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteLocation> SetDefaultLocationAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SetDefaultLocationWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This shares MatrixSearchParams with GetRouteToLocation but returns a DistanceMatrix
            /// rather than a RouteMatrix.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DistanceMatrix GetDistanceToLocation(this IMitenexMobileAPI operations, MatrixSearchParams body = default(MatrixSearchParams))
            {
                return operations.GetDistanceToLocationAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DistanceMatrix> GetDistanceToLocationAsync(this IMitenexMobileAPI operations, MatrixSearchParams body = default(MatrixSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetDistanceToLocationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.RouteMatrix GetRouteToLocation(this IMitenexMobileAPI operations, MatrixSearchParams body = default(MatrixSearchParams))
            {
                return operations.GetRouteToLocationAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.RouteMatrix> GetRouteToLocationAsync(this IMitenexMobileAPI operations, MatrixSearchParams body = default(MatrixSearchParams), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetRouteToLocationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyProgram GetLoyaltyProgram(this IMitenexMobileAPI operations)
            {
                return operations.GetLoyaltyProgramAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyProgram> GetLoyaltyProgramAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLoyaltyProgramWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyBalance GetLoyaltyBalance(this IMitenexMobileAPI operations)
            {
                return operations.GetLoyaltyBalanceAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyBalance> GetLoyaltyBalanceAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLoyaltyBalanceWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyHistory GetLoyaltyHistory(this IMitenexMobileAPI operations)
            {
                return operations.GetLoyaltyHistoryAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyHistory> GetLoyaltyHistoryAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLoyaltyHistoryWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applies the coupon.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyBalance ApplyCouponMethod(this IMitenexMobileAPI operations, ApplyCoupon body)
            {
                // This returns a LoyaltyBalance, not a Cart. For applying a coupon to a cart, use
                // CartApplyCoupon instead.
                return operations.ApplyCouponMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Applies the coupon.
            /// </summary>
            /// <param name='body'>
            /// Request model containing the coupon.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyBalance> ApplyCouponMethodAsync(this IMitenexMobileAPI operations, ApplyCoupon body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.ApplyCouponMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates the check in by barcode.  This method let you use barcode
            /// data in order to check in with available rewards.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckInResult CreateCheckInByBarcode(this IMitenexMobileAPI operations, BarcodeCheckInInfo body)
            {
                return operations.CreateCheckInByBarcodeAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Creates the check in by barcode.  This method let you use barcode
            /// data in order to check in with available rewards.
            /// </summary>
            /// <param name='body'>
            /// Data required to check in by barcode
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckInResult> CreateCheckInByBarcodeAsync(this IMitenexMobileAPI operations, BarcodeCheckInInfo body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateCheckInByBarcodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Redemption CreateRedemptionByRewardIdMethod(this IMitenexMobileAPI operations, CreateRedemptionByRewardId body)
            {
                return operations.CreateRedemptionByRewardIdMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Redemption> CreateRedemptionByRewardIdMethodAsync(this IMitenexMobileAPI operations, CreateRedemptionByRewardId body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateRedemptionByRewardIdMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Redemption CreateRedemptionByBankedCurrencyMethod(this IMitenexMobileAPI operations, CreateRedemptionByBankedCurrency body)
            {
                return operations.CreateRedemptionByBankedCurrencyMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Redemption> CreateRedemptionByBankedCurrencyMethodAsync(this IMitenexMobileAPI operations, CreateRedemptionByBankedCurrency body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateRedemptionByBankedCurrencyMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the loyalty rewards for a specific cart (when the cart is not
            /// specified the result will be all loyalty rewards).
            /// </summary>
            /// <param name='cartId'>
            /// Cart Id (should be specified in Guid)
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartReward> GetRewards(this IMitenexMobileAPI operations, string cartId)
            {
                // A null cartId is forwarded as is. According to the summary, the result then
                // covers all loyalty rewards rather than one cart's rewards.
                return operations.GetRewardsAsync(cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Gets the loyalty rewards for a specific cart (when the cart is not
            /// specified the result will be all loyalty rewards).
            /// </summary>
            /// <param name='cartId'>
            /// Cart Id (should be specified in Guid)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CartReward>> GetRewardsAsync(this IMitenexMobileAPI operations, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetRewardsWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo ApplyReward(this IMitenexMobileAPI operations, string cartId, string rewardId)
            {
                // rewardId is a string, and the result is the updated CheckoutInfo rather than the
                // Cart.
                return operations.ApplyRewardAsync(cartId, rewardId).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo> ApplyRewardAsync(this IMitenexMobileAPI operations, string cartId, string rewardId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.ApplyRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo RemoveReward(this IMitenexMobileAPI operations, string cartId, string rewardId)
            {
                return operations.RemoveRewardAsync(cartId, rewardId).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CheckoutInfo> RemoveRewardAsync(this IMitenexMobileAPI operations, string cartId, string rewardId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RemoveRewardWithHttpMessagesAsync(cartId, rewardId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applies the coupon.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart CartApplyCoupon(this IMitenexMobileAPI operations, string cartId, ApplyCartCoupon body)
            {
                // This returns the updated Cart, whereas ApplyCouponMethod returns a
                // LoyaltyBalance. The two take different body types.
                return operations.CartApplyCouponAsync(cartId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Applies the coupon.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to which to apply coupon.
            /// </param>
            /// <param name='body'>
            /// Request model containing the coupon.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> CartApplyCouponAsync(this IMitenexMobileAPI operations, string cartId, ApplyCartCoupon body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CartApplyCouponWithHttpMessagesAsync(cartId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart RemoveCoupon(this IMitenexMobileAPI operations, string cartId)
            {
                // Only cartId is sent, so whatever coupon is currently on the cart is the one
                // removed.
                return operations.RemoveCouponAsync(cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Remvoes the coupon.
            /// </summary>
            /// <param name='cartId'>
            /// ID of the Cart to which to apply coupon.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Cart> RemoveCouponAsync(this IMitenexMobileAPI operations, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RemoveCouponWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the core menu.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Menu GetCoreMenu(this IMitenexMobileAPI operations)
            {
                return operations.GetCoreMenuAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get the core menu.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Menu> GetCoreMenuAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetCoreMenuWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the menu of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Menu GetLocationMenu(this IMitenexMobileAPI operations, long locationId)
            {
                return operations.GetLocationMenuAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get the menu of a specific location.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location to retrieve.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Menu> GetLocationMenuAsync(this IMitenexMobileAPI operations, long locationId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetLocationMenuWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get product details.
            /// </summary>
            /// <param name='locationId'>
            /// Location Id
            /// </param>
            /// <param name='productId'>
            /// Product Xref Id (should be in Guid format)
            /// </param>
            /// <param name='bundleTypeId'>
            /// Bundle Type Id
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.ProductDetails GetProductDetails(this IMitenexMobileAPI operations, long locationId, string productId, string bundleTypeId = default(string))
            {
                // bundleTypeId is optional and is forwarded as null when omitted. productId is
                // sent as given, with no Guid format check here.
                return operations.GetProductDetailsAsync(locationId, productId, bundleTypeId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get product details.
            /// </summary>
            /// <param name='locationId'>
            /// Location Id
            /// </param>
            /// <param name='productId'>
            /// Product Xref Id (should be in Guid format)
            /// </param>
            /// <param name='bundleTypeId'>
            /// Bundle Type Id
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.ProductDetails> GetProductDetailsAsync(this IMitenexMobileAPI operations, long locationId, string productId, string bundleTypeId = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetProductDetailsWithHttpMessagesAsync(locationId, productId, bundleTypeId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a new bundle to the Cart.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Bundle CreateBundleMethod(this IMitenexMobileAPI operations, long locationId, CreateBundle body)
            {
                return operations.CreateBundleMethodAsync(locationId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Add a new bundle to the Cart.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Bundle> CreateBundleMethodAsync(this IMitenexMobileAPI operations, long locationId, CreateBundle body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateBundleMethodWithHttpMessagesAsync(locationId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the composite bundle.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location.
            /// </param>
            /// <param name='bundleTypeId'>
            /// ID of the bundle type (should be Guid).
            /// </param>
            /// <param name='cartBundleId'>
            /// ID of the cart bundle.
            /// </param>
            /// <param name='cartId'>
            /// ID of the cart.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Bundle GetBundle(this IMitenexMobileAPI operations, long locationId, string bundleTypeId, long cartBundleId, string cartId)
            {
                // All four identifiers are required. cartBundleId is a long, while bundleTypeId
                // and cartId are strings.
                return operations.GetBundleAsync(locationId, bundleTypeId, cartBundleId, cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Gets the composite bundle.
            /// </summary>
            /// <param name='locationId'>
            /// ID of the location.
            /// </param>
            /// <param name='bundleTypeId'>
            /// ID of the bundle type (should be Guid).
            /// </param>
            /// <param name='cartBundleId'>
            /// ID of the cart bundle.
            /// </param>
            /// <param name='cartId'>
            /// ID of the cart.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Bundle> GetBundleAsync(this IMitenexMobileAPI operations, long locationId, string bundleTypeId, long cartBundleId, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetBundleWithHttpMessagesAsync(locationId, bundleTypeId, cartBundleId, cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.NutritionalInfo> GetNutritionalInfo(this IMitenexMobileAPI operations, CustomizedProduct body)
            {
                return operations.GetNutritionalInfoAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.NutritionalInfo>> GetNutritionalInfoAsync(this IMitenexMobileAPI operations, CustomizedProduct body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetNutritionalInfoWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves a list of the most recent orders of the autenticated user.
            /// </summary>
            /// <remarks>
            /// If the user does not have any orders, an empty list is returned.
            /// </remarks>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Order> GetUserRecentOrders(this IMitenexMobileAPI operations)
            {
                // According to the remarks, an empty list rather than null means the user has no
                // orders.
                return operations.GetUserRecentOrdersAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves a list of the most recent orders of the autenticated user.
            /// </summary>
            /// <remarks>
            /// If the user does not have any orders, an empty list is returned.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Order>> GetUserRecentOrdersAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetUserRecentOrdersWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update Arrival Notification
            /// </summary>
            /// <param name='orderId'>
            /// Order ID
            /// </param>
            /// <param name='body'>
            /// Arrival Notification info.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Order SubmitArrivalNotification(this IMitenexMobileAPI operations, string orderId, ArrivalNotification body = default(ArrivalNotification))
            {
                // body may be null and is forwarded unchanged.
                return operations.SubmitArrivalNotificationAsync(orderId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Update Arrival Notification
            /// </summary>
            /// <param name='orderId'>
            /// Order ID
            /// </param>
            /// <param name='body'>
            /// Arrival Notification info.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Order> SubmitArrivalNotificationAsync(this IMitenexMobileAPI operations, string orderId, ArrivalNotification body = default(ArrivalNotification), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SubmitArrivalNotificationWithHttpMessagesAsync(orderId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile GetProfile(this IMitenexMobileAPI operations)
            {
                return operations.GetProfileAsync().GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile> GetProfileAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetProfileWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile UpdateProfile(this IMitenexMobileAPI operations, UpdateUserProfile body)
            {
                return operations.UpdateProfileAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile> UpdateProfileAsync(this IMitenexMobileAPI operations, UpdateUserProfile body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.UpdateProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile UpdateNotificationPreferencesMethod(this IMitenexMobileAPI operations, UpdateNotificationPreferences body)
            {
                return operations.UpdateNotificationPreferencesMethodAsync(body).GetAwaiter().GetResult();
            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UserProfile> UpdateNotificationPreferencesMethodAsync(this IMitenexMobileAPI operations, UpdateNotificationPreferences body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.UpdateNotificationPreferencesMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            public static void UpdatePushNotificationTokens(this IMitenexMobileAPI operations, PushNotificationTokens body)
            {
                // This is fire-and-forget in shape only. It still waits for the response, and the
                // response is disposed without being read.
                operations.UpdatePushNotificationTokensAsync(body).GetAwaiter().GetResult();

            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task UpdatePushNotificationTokensAsync(this IMitenexMobileAPI operations, PushNotificationTokens body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.UpdatePushNotificationTokensWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            public static void MarkNotificationsAsReadMethod(this IMitenexMobileAPI operations, MarkNotificationsAsRead body = default(MarkNotificationsAsRead))
            {
                operations.MarkNotificationsAsReadMethodAsync(body).GetAwaiter().GetResult();

            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task MarkNotificationsAsReadMethodAsync(this IMitenexMobileAPI operations, MarkNotificationsAsRead body = default(MarkNotificationsAsRead), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.MarkNotificationsAsReadMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            public static void ResetPassword(this IMitenexMobileAPI operations)
            {
                // This takes no body at all, so the account affected is determined solely by the
                // client's current state.
                operations.ResetPasswordAsync().GetAwaiter().GetResult();

            }
    
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task ResetPasswordAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.ResetPasswordWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Gets the list of favorite products.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct> GetFavoriteProducts(this IMitenexMobileAPI operations, long? locationId = default(long?))
            {
                // A null locationId is forwarded as null, in which case no per-location
                // availability marking is requested.
                return operations.GetFavoriteProductsAsync(locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Gets the list of favorite products.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct>> GetFavoriteProductsAsync(this IMitenexMobileAPI operations, long? locationId = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetFavoriteProductsWithHttpMessagesAsync(locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a new favorite product.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct> AddFavoriteProduct(this IMitenexMobileAPI operations, AddRemoveFavoriteProduct body, long? locationId = default(long?))
            {
                // Add and remove both return the full updated favourites list, so callers can
                // replace their local copy with the result.
                return operations.AddFavoriteProductAsync(body, locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Add a new favorite product.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct>> AddFavoriteProductAsync(this IMitenexMobileAPI operations, AddRemoveFavoriteProduct body, long? locationId = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.AddFavoriteProductWithHttpMessagesAsync(body, locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove a configured favorite product.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct> RemoveFavoriteProduct(this IMitenexMobileAPI operations, AddRemoveFavoriteProduct body, long? locationId = default(long?))
            {
                return operations.RemoveFavoriteProductAsync(body, locationId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Remove a configured favorite product.
            /// </summary>
            /// <param name='locationId'>
            /// Optional Location Id (item will be marked as Unavailable in
            /// specified location)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.FavoriteProduct>> RemoveFavoriteProductAsync(this IMitenexMobileAPI operations, AddRemoveFavoriteProduct body, long? locationId = default(long?), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RemoveFavoriteProductWithHttpMessagesAsync(body, locationId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the list of configured cars.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car> GetCars(this IMitenexMobileAPI operations)
            {
                return operations.GetCarsAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get the list of configured cars.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car>> GetCarsAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetCarsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a new car.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car> AddCar(this IMitenexMobileAPI operations, Car body)
            {
                // AddCar and RemoveCar both take a full Car object and return the complete updated
                // list of cars.
                return operations.AddCarAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Add a new car.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car>> AddCarAsync(this IMitenexMobileAPI operations, Car body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.AddCarWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove a configured car.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car> RemoveCar(this IMitenexMobileAPI operations, Car body)
            {
                return operations.RemoveCarAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Remove a configured car.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Car>> RemoveCarAsync(this IMitenexMobileAPI operations, Car body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RemoveCarWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves a list of configured delivery addresses.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo> GetDeliveryAddresses(this IMitenexMobileAPI operations)
            {
                return operations.GetDeliveryAddressesAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves a list of configured delivery addresses.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo>> GetDeliveryAddressesAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetDeliveryAddressesWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a new delivery address.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo CreateDeliveryAddress(this IMitenexMobileAPI operations, AddUpdateDeliveryAddressInfo body = default(AddUpdateDeliveryAddressInfo))
            {
                // body defaults to null and is forwarded unchanged.
                return operations.CreateDeliveryAddressAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Add a new delivery address.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo> CreateDeliveryAddressAsync(this IMitenexMobileAPI operations, AddUpdateDeliveryAddressInfo body = default(AddUpdateDeliveryAddressInfo), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CreateDeliveryAddressWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Retrieves information about a specific delivery address.
            /// </summary>
            /// <param name='addressId'>
            /// The ID of the delivery address.
            /// </param>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo GetDeliveryAddressById(this IMitenexMobileAPI operations, string addressId)
            {
                return operations.GetDeliveryAddressByIdAsync(addressId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Retrieves information about a specific delivery address.
            /// </summary>
            /// <param name='addressId'>
            /// The ID of the delivery address.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo> GetDeliveryAddressByIdAsync(this IMitenexMobileAPI operations, string addressId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetDeliveryAddressByIdWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Updates a configured delivery address.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo UpdateDeliveryAddress(this IMitenexMobileAPI operations, string addressId, AddUpdateDeliveryAddressInfo body = default(AddUpdateDeliveryAddressInfo))
            {
                return operations.UpdateDeliveryAddressAsync(addressId, body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Updates a configured delivery address.
            /// </summary>
            /// <param name='addressId'>
            /// The ID of the delivery address to update.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo> UpdateDeliveryAddressAsync(this IMitenexMobileAPI operations, string addressId, AddUpdateDeliveryAddressInfo body = default(AddUpdateDeliveryAddressInfo), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.UpdateDeliveryAddressWithHttpMessagesAsync(addressId, body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Removes a configured delivery address.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo> DeleteDeliveryAddress(this IMitenexMobileAPI operations, string addressId)
            {
                // Delete returns the remaining list of addresses, unlike Create and Update, which
                // return a single address.
                return operations.DeleteDeliveryAddressAsync(addressId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Removes a configured delivery address.
            /// </summary>
            /// <param name='addressId'>
            /// The ID of the delivery address to update.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddressInfo>> DeleteDeliveryAddressAsync(this IMitenexMobileAPI operations, string addressId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.DeleteDeliveryAddressWithHttpMessagesAsync(addressId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get recommendations for a specific cart.
            /// </summary>
            public static System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UpSellItem> GetRecommendations(this IMitenexMobileAPI operations, string cartId)
            {
                return operations.GetRecommendationsAsync(cartId).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Get recommendations for a specific cart.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.UpSellItem>> GetRecommendationsAsync(this IMitenexMobileAPI operations, string cartId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.GetRecommendationsWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign in by username and password.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// </remarks>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult SignIn(this IMitenexMobileAPI operations, SignInParameters body)
            {
                return operations.SignInAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sign in by username and password.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> SignInAsync(this IMitenexMobileAPI operations, SignInParameters body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SignInWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign in by authenticated 3rd party provider.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// Register pre-authenticated users This will return error message
            /// - email not found in third party provider
            ///
            /// Register pre-authenticated users with no email address(twitter) -
            /// Pass temporary token in thirdPartyToken field under this may
            /// return error message - email not found in third party provider
            /// pass user email in email field in request returns twitter id
            ///
            /// Register pre-authenticated users with her email address -Send part
            /// of the token (before the last colon) without added ":MITENEX:3RDP"
            /// code in thirdPartyToken field This will return error message -
            /// temporary token validation failed with 3rd party provider Pass
            /// token with added code ":MITENEX:3RDP" without changing the text
            /// after last colon but pass user email in email field in request
            /// store user email in system reconstruct the whole new access token
            /// based on the token hash, temporary token and hash. git  user
            /// information from 3rd party provider.
            /// </remarks>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult SignInSocial(this IMitenexMobileAPI operations, SignInSocialParameters body)
            {
                return operations.SignInSocialAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sign in by authenticated 3rd party provider.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// Register pre-authenticated users This will return error message
            /// - email not found in third party provider
            ///
            /// Register pre-authenticated users with no email address(twitter) -
            /// Pass temporary token in thirdPartyToken field under this may
            /// return error message - email not found in third party provider
            /// pass user email in email field in request returns twitter id
            ///
            /// Register pre-authenticated users with her email address -Send part
            /// of the token (before the last colon) without added ":MITENEX:3RDP"
            /// code in thirdPartyToken field This will return error message -
            /// temporary token validation failed with 3rd party provider Pass
            /// token with added code ":MITENEX:3RDP" without changing the text
            /// after last colon but pass user email in email field in request
            /// store user email in system reconstruct the whole new access token
            /// based on the token hash, temporary token and hash. git  user
            /// information from 3rd party provider.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> SignInSocialAsync(this IMitenexMobileAPI operations, SignInSocialParameters body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SignInSocialWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Complete the 3rd party social signup
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// This will return error message - email not found in third
            /// party provider
            /// </remarks>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult CompleteSignInSocial(this IMitenexMobileAPI operations, SignInSocialCommonParameters body)
            {
                return operations.CompleteSignInSocialAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Complete the 3rd party social signup
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// This will return error message - email not found in third
            /// party provider
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> CompleteSignInSocialAsync(this IMitenexMobileAPI operations, SignInSocialCommonParameters body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.CompleteSignInSocialWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign in a guest user.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// </remarks>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult SignInGuest(this IMitenexMobileAPI operations)
            {
                return operations.SignInGuestAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Sign in a guest user.
            /// </summary>
            /// <remarks>
            /// When successfully authenticated, the service will respond with a
            /// JWT token used for authenticating subsequent API requests.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> SignInGuestAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SignInGuestWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Create a new user account and authenticate the user.
            /// </summary>
            /// <remarks>
            /// Please note that the authentication bearer token is not returned
            /// for by this endpoint.  As a result, in order for the user to be
            /// able to make authenticate requests, he will need to sign in using
            /// the `/sign-in` endpoint.
            /// </remarks>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult SignUp(this IMitenexMobileAPI operations, SignUpParameters body)
            {
                // The returned AuthenticationResult is not a usable session according to the
                // remarks. The caller must still call SignIn afterwards.
                return operations.SignUpAsync(body).GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Create a new user account and authenticate the user.
            /// </summary>
            /// <remarks>
            /// Please note that the authentication bearer token is not returned
            /// for by this endpoint.  As a result, in order for the user to be
            /// able to make authenticate requests, he will need to sign in using
            /// the `/sign-in` endpoint.
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> SignUpAsync(this IMitenexMobileAPI operations, SignUpParameters body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.SignUpWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Renew the authentication token.
            /// </summary>
            public static WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult Refresh(this IMitenexMobileAPI operations)
            {
                // This takes no arguments, so the token being renewed is whatever credential the
                // client currently holds.
                return operations.RefreshAsync().GetAwaiter().GetResult();
            }
    
            /// <summary>
            /// Renew the authentication token.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.AuthenticationResult> RefreshAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                using (var _result = await operations.RefreshWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sign user out.
            /// </summary>
            /// <remarks>
            /// The authentication token for the signed out user is invalidated (if
            /// sign-in was guest user, the account is deleted).
            /// </remarks>
            public static void Logout(this IMitenexMobileAPI operations)
            {
                // According to the remarks, after this call succeeds the current token is
                // invalidated. A guest session's account is also deleted, so the client must sign
                // in again before making further calls.
                operations.LogoutAsync().GetAwaiter().GetResult();

            }
    
            /// <summary>
            /// Sign user out.
            /// </summary>
            /// <remarks>
            /// The authentication token for the signed out user is invalidated (if
            /// sign-in was guest user, the account is deleted).
            /// </remarks>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task LogoutAsync(this IMitenexMobileAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.LogoutWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Trigger an email with password reset link.
            /// </summary>
            public static void ForgotPasswordMethod(this IMitenexMobileAPI operations, ForgotPassword body)
            {
                // The response is disposed unread. Success only means the request was accepted,
                // not that an email was delivered.
                operations.ForgotPasswordMethodAsync(body).GetAwaiter().GetResult();

            }
    
            /// <summary>
            /// Trigger an email with password reset link.
            /// </summary>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task ForgotPasswordMethodAsync(this IMitenexMobileAPI operations, ForgotPassword body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                (await operations.ForgotPasswordMethodWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

    }
}
