/*
 * Gives static code access to the registered IPushNotificationIdMappingStorage, which the Firebase
 * messaging service uses when showing a notification. GetStorageAsync waits on a one-shot
 * TaskCompletionSource until SetServiceProvider has stored a provider. Each call then resolves the
 * storage from that provider.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.DependencyInjection;

namespace WelneRo.Framework.PushNotifications;

internal static class PushNotificationIdMappingStorageProvider
{
    private static readonly TaskCompletionSource<bool> InitializationCompletionSource
        = new TaskCompletionSource<bool>();

    private static IServiceProvider? _serviceProvider;

    internal static async Task<IPushNotificationIdMappingStorage> GetStorageAsync()
    {
        await InitializationCompletionSource.Task;

        if (_serviceProvider is null)
        {
            throw new InvalidOperationException(
                $"'IServiceProvider' instance is not set for '{nameof(PushNotificationIdMappingStorageProvider)}'.");
        }

        return _serviceProvider.GetRequiredService<IPushNotificationIdMappingStorage>();
    }

    internal static void SetServiceProvider(IServiceProvider serviceProvider)
    {
        if (serviceProvider is null)
        {
            throw new ArgumentNullException(nameof(serviceProvider));
        }

        _serviceProvider = serviceProvider;

        // Completing the source releases every GetStorageAsync call that was waiting. A repeat
        // call only replaces the stored provider.
        InitializationCompletionSource.TrySetResult(true);
    }
}
