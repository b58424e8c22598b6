/*
 * Runs API calls for derived service wrappers under one error policy. A subclass passes
 * ExecuteAsync a delegate, usually built on PlatformClient. The method checks connectivity, awaits
 * the delegate and, on failure, swaps the exception for a mapped one where it can. The constructor
 * stores all four dependencies once and rejects null ones.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using FlexiMvvm;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Connectivity;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    public abstract class ApiServiceProxy
    {
        private readonly IConnectivity _connectivity;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IErrorResponseHandler _errorResponseHandler;

        protected ApiServiceProxy(
            IPlatformClient platformClient,
            IConnectivity connectivity,
            IApiExceptionMapper apiExceptionMapper,
            IErrorResponseHandler errorResponseHandler)
        {
            PlatformClient = platformClient.NotNull(nameof(platformClient));
            _connectivity = connectivity.NotNull(nameof(connectivity));
            _apiExceptionMapper = apiExceptionMapper.NotNull(nameof(apiExceptionMapper));
            _errorResponseHandler = errorResponseHandler.NotNull(nameof(errorResponseHandler));
        }

        protected IPlatformClient PlatformClient { get; }

        protected async Task<T> ExecuteAsync<T>(
            Func<Task<T>> action,
            CancellationToken cancellationToken = default,
            IErrorResponseHandler customErrorHandler = null)
        {
            // A per-call handler replaces the shared one for this call only; the exception mapper
            // below is never replaced.
            var errorHandler = customErrorHandler ?? _errorResponseHandler;

            try
            {
                // The check sits inside the try, so whatever it throws goes through the same
                // mapping as a failure of the action itself.
                _connectivity.ThrowIfNotConnected();

                return await action();
            }
            catch (Exception ex)
            {
                // Once the token is cancelled, any failure surfaces as cancellation and both
                // mappers are skipped.
                cancellationToken.ThrowIfCancellationRequested();
                
                if (_apiExceptionMapper.TryMap(ex, out var mappedEx))
                {
                    throw mappedEx;
                }

                // Reached only when the mapper declines; the handler also receives the token.
                if (errorHandler.TryHandle(ex, out var mappedErrorException, cancellationToken))
                {
                    throw mappedErrorException;
                }

                // Neither mapper matched, so the original exception is rethrown with its stack
                // trace kept.
                throw;
            }
        }
    }
}
