/*
 * Gives static code access to the registered IPushNotificationsService, which the Firebase
 * messaging service uses to hand over new tokens. GetServiceAsync waits on a one-shot
 * TaskCompletionSource until SetServiceProvider has stored a provider. Each call then resolves the
 * service from that provider.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework.PushNotifications;

namespace WelneRo.Framework.PushNotifications;

internal static class PushNotificationsServiceProvider
{
    private static readonly TaskCompletionSource<bool> InitializationCompletionSource
        = new TaskCompletionSource<bool>();

    private static IServiceProvider? _serviceProvider;

    internal static async Task<IPushNotificationsService> GetServiceAsync()
    {
        await InitializationCompletionSource.Task;

        if (_serviceProvider is null)
        {
            throw new InvalidOperationException("'IServiceProvider' instance is not set for "
                + $"'{nameof(PushNotificationsServiceProvider)}'.");
        }

        return _serviceProvider.GetRequiredService<IPushNotificationsService>();
    }

    internal static void SetServiceProvider(IServiceProvider serviceProvider)
    {
        if (serviceProvider is null)
        {
            throw new ArgumentNullException(nameof(serviceProvider));
        }

        _serviceProvider = serviceProvider;

        // Completing the source releases every GetServiceAsync call that was waiting. A repeat
        // call only replaces the stored provider.
        InitializationCompletionSource.TrySetResult(true);
    }
}
