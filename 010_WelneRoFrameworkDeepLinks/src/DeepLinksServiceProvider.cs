/*
 * Gates deep-link service lookup on a one-time setup: GetServiceAsync waits until
 * SetServiceProvider has run, then resolves IDeepLinksService from the stored provider. A later
 * SetServiceProvider call replaces the provider, but the gate stays open once it has been opened.
 */
using System;
using System.Threading.Tasks;

using FlexiMvvm.DependencyInjection;

namespace WelneRo.Framework.DeepLinks
{
    internal static class DeepLinksServiceProvider
    {
        private static readonly TaskCompletionSource<bool> InitializationCompletionSource =
            new TaskCompletionSource<bool>();

        private static IServiceProvider _serviceProvider;

        internal static async Task<IDeepLinksService> GetServiceAsync()
        {
            // If SetServiceProvider is never called, this await never completes.
            await InitializationCompletionSource.Task;

            if (_serviceProvider is null)
            {
                throw new InvalidOperationException(
                    $"'{nameof(IServiceProvider)}' instance is not set for '{typeof(DeepLinksServiceProvider).Name}'."
                );
            }

            return _serviceProvider.GetRequiredService<IDeepLinksService>();
        }

        internal static void SetServiceProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;

            InitializationCompletionSource.TrySetResult(true);
        }
    }
}
