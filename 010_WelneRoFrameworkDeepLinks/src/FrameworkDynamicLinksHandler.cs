/*
 * Reads the URI from an Android activity's launch intent, wraps it in a FrameworkDeepLink, and
 * passes it with the activity's view model to the registered IDeepLinksService. Handling first
 * waits for Firebase to process the intent and for the service provider to be set. It reports
 * false when the intent carries no URI.
 */
using System;
using System.Threading.Tasks;

using AndroidX.AppCompat.App;

using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

using Firebase.DynamicLinks;

using Android.Gms.Extensions;

namespace WelneRo.Framework.DeepLinks
{
    public sealed class FrameworkDynamicLinksHandler : IDynamicLinksHandler
    {
        public bool IsAppLaunchedByPassedDynamicLink(AppCompatActivity activity)
        {
            if (activity is null)
            {
                throw new ArgumentNullException(nameof(activity));
            }

            // True only when the intent carries a data URI and this activity is the first activity
            // in its task.
            return (activity.Intent?.Data is not null) && activity.IsTaskRoot;
        }

        public async Task<bool> TryHandleAsync<TActivity>(TActivity activity)
            where TActivity : AppCompatActivity, INavigationView<ILifecycleViewModel>
        {
            if (activity is null)
            {
                throw new ArgumentNullException(nameof(activity));
            }

            var isHandled = false;

            // The result is discarded; awaiting it only delays reading the URI until Firebase has
            // finished with the intent.
            await FirebaseDynamicLinks.Instance.GetDynamicLink(activity.Intent).AsAsync().ConfigureAwait(true);

            var deepLinksService = await DeepLinksServiceProvider.GetServiceAsync().ConfigureAwait(true);

            var frameworkDeeLink = CreateFrameworkDeepLink(activity.Intent?.Data);

            if (!(frameworkDeeLink is null))
            {
                isHandled = await deepLinksService
                    .TryHandleAsync(
                        frameworkDeeLink,
                        activity.ViewModel,
                        IsAppLaunchedByPassedDynamicLink(activity)
                    )
                    .ConfigureAwait(true);
            }

            return isHandled;
        }

        private FrameworkDeepLink CreateFrameworkDeepLink(Android.Net.Uri deepLink)
        {
            var deepLinkString = deepLink?.ToString();
            if (deepLinkString is null || String.IsNullOrEmpty(deepLinkString))
            {
                return default;
            }

            return new FrameworkDeepLink(new System.Uri(deepLinkString));
        }
    }
}
