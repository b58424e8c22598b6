/*
 * Routes endpoint calls made through this client along one path: an optional connectivity check,
 * the caller's delegate run against the wrapped API, and translation of any thrown exception
 * through an injected mapper. The void overload funnels into the generic one, and disposing the
 * client disposes the wrapped API.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using Microsoft.Rest;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.ApiClient
{
    public abstract class ApiClientBase<TApi> : IDisposable
        where TApi : IDisposable
    {
        private readonly TApi _api;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IConnectivity _connectivity;

        /// <summary>
        /// All three dependencies are required, so a null one fails at construction rather than at
        /// the first call.
        /// </summary>
        protected ApiClientBase(TApi api, IApiExceptionMapper apiExceptionMapper, IConnectivity connectivity)
        {
            if (api == null)
            {
                throw new ArgumentNullException(nameof(api));
            }

            if (apiExceptionMapper == null)
            {
                throw new ArgumentNullException(nameof(apiExceptionMapper));
            }

            if (connectivity == null)
            {
                throw new ArgumentNullException(nameof(connectivity));
            }

            _api = api;
            _apiExceptionMapper = apiExceptionMapper;
            _connectivity = connectivity;
        }

        public virtual async Task<TResult> CallEndpoint<TResult>(Func<TApi, Task<TResult>> endpointCaller, bool checkConnectivity = true)
        {
            if (endpointCaller == null)
            {
                throw new ArgumentNullException(nameof(endpointCaller));
            }

            if (checkConnectivity)
            {
                // This check runs outside the try block, so a not-connected exception reaches the
                // caller without going through the mapper.
                _connectivity.ThrowIfNotConnected();
            }

            try
            {
                return await endpointCaller(_api).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A mapped exception is thrown fresh, so its stack trace starts here; when the
                // mapper declines, the bare throw below keeps the original trace.
                if (_apiExceptionMapper.TryMap(ex, out var result))
                {
                    throw result;
                }

                throw;
            }
        }

        public virtual async Task CallEndpoint(Func<TApi, Task> endpointCaller, bool checkConnectivity = true)
        {
            if (endpointCaller == null)
            {
                throw new ArgumentNullException(nameof(endpointCaller));
            }

            // Wraps the delegate so that it returns a null object, which lets the generic overload
            // apply its connectivity check and exception mapping unchanged.
            await this.CallEndpoint<object>(async (api) =>
            {
                await endpointCaller(api).ConfigureAwait(false);
                return null;
            }, checkConnectivity).ConfigureAwait(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the injected API, so the client owns it and the API must not be used
                // after this client is disposed.
                _api.Dispose();
            }
        }
    }
}
