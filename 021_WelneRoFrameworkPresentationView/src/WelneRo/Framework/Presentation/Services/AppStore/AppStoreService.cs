/*
 * Opens the app's store page by sending an Android view intent for the configured store URL from
 * the current activity. If no installed app can handle that intent, it opens the HTTPS store URL
 * in the browser instead. An extension registers the service as a singleton, taking the activity
 * provider from the container and the browser and config from caller-supplied factories.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.AppConfig;
using WelneRo.Framework.Core.Services.AppStore;
using WelneRo.Framework.Infrastructure.Browser;

namespace WelneRo.Framework.Presentation.Services.AppStore
{
    public class AppStoreService : IAppStoreService
    {
        private readonly IActivityProvider _activityProvider;
        private readonly IBrowser _browser;
        private readonly IAppConfig _appConfig;

        public AppStoreService(IActivityProvider activityProvider, IBrowser browser, IAppConfig appConfig)
        {
            _activityProvider = activityProvider;
            _browser = browser;
            _appConfig = appConfig;
        }

        public async Task OpenAppPageInStoreAsync()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(_appConfig.AndroidAppStoreUrl));
                // NewTask lets the intent start its activity in a new task.
                intent.AddFlags(ActivityFlags.NewTask);
                _activityProvider.GetCurrent().StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                await _browser.OpenAsync(new Uri(_appConfig.AndroidAppStoreHttpsUrl));
            }
        }
    }

    public static class AppStoreServiceContainerExtensions
    {
        public static ISimpleIoc RegisterAppStoreService(this ISimpleIoc ioc,
            Func<ISimpleIoc, IBrowser> browser, Func<ISimpleIoc, IAppConfig> appConfig)
        {
            ioc.Register<IAppStoreService>(() =>
                new AppStoreService(ioc.Get<IActivityProvider>(), browser(ioc), appConfig(ioc)), Reuse.Singleton);
            return ioc;
        }
    }
}
