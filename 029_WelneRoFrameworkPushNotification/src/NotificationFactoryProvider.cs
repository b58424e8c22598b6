/*
 * Gives static code access to the registered INotificationFactory, such as the Firebase messaging
 * service that Android creates outside dependency injection. Callers of GetFactoryAsync wait on a
 * one-shot TaskCompletionSource until SetServiceProvider stores a provider. After that, each call
 * resolves the factory from the stored provider.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;

namespace WelneRo.Framework.PushNotifications;

internal static class NotificationFactoryProvider
{
    private static readonly TaskCompletionSource<bool> InitializationCompletionSource
        = new TaskCompletionSource<bool>();

    private static IServiceProvider? _serviceProvider;

    internal static async Task<INotificationFactory> GetFactoryAsync()
    {
        await InitializationCompletionSource.Task;

        if (_serviceProvider is null)
        {
            throw new InvalidOperationException("'IServiceProvider' instance is not set for "
                + $"'{nameof(NotificationFactoryProvider)}'.");
        }

        return _serviceProvider.GetRequiredService<INotificationFactory>();
    }

    internal static void SetServiceProvider(IServiceProvider serviceProvider)
    {
        if (serviceProvider is null)
        {
            throw new ArgumentNullException(nameof(serviceProvider));
        }

        _serviceProvider = serviceProvider;

        // TrySetResult does not throw on a second call, which still replaces the stored provider.
        // Waiting callers are released by the first call.
        InitializationCompletionSource.TrySetResult(true);
    }
}
