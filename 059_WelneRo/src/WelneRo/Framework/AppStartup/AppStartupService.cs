using System.Threading.Tasks;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.AppStartup
{
    /// <summary>
    /// Brings the app state up to date: the health check first (its failure, e.g. maintenance,
    /// stops the rest), then the remote config, then the push notification token.
    /// </summary>
    public sealed class AppStartupService : IAppStartupService
    {
        private readonly IHealthCheckService _healthCheckService;
        private readonly IRemoteConfigService _remoteConfigService;
        private readonly IPushNotificationsServiceStartup _pushNotificationsServiceStartup;

        public AppStartupService(
            IHealthCheckService healthCheckService,
            IRemoteConfigService remoteConfigService,
            IPushNotificationsServiceStartup pushNotificationsServiceStartup)
        {
            _healthCheckService = healthCheckService;
            _remoteConfigService = remoteConfigService;
            _pushNotificationsServiceStartup = pushNotificationsServiceStartup;
        }

        public async Task EnsureUpToDateAppStateAsync()
        {
            await _healthCheckService.CheckAsync().ConfigureAwait(false);
            await _remoteConfigService.FetchSafelyAsync().ConfigureAwait(false);
            await _remoteConfigService.ActivateSafelyAsync().ConfigureAwait(false);
            await _pushNotificationsServiceStartup.ReUpdateNotificationTokenIfNeededAsync().ConfigureAwait(false);
        }
    }
}
