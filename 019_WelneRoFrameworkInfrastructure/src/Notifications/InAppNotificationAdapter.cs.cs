/*
 * Shows message and error banners in the app by queuing work on the dispatcher. That work waits
 * briefly and then builds a fresh InAppNotification against the activity that is current at that
 * moment. Text and both durations are passed through unchanged.
 */
using System.Threading.Tasks;
using AndroidX.Fragment.App;
using FlexiMvvm.Bootstrappers;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Views.Notifications;
using WelneRo.Framework.Infrastructure.Dispatchers;

namespace WelneRo.Framework.Infrastructure.Notifications
{
    internal class InAppNotificationAdapter : IInAppNotification
    {
        private readonly IActivityProvider _activityProvider;
        private readonly IDispatcher _dispatcher;

        internal InAppNotificationAdapter(
            IActivityProvider activityProvider,
            IDispatcher dispatcher)
        {
            _activityProvider = activityProvider;
            _dispatcher = dispatcher;
        }

        public void ShowMessage(string message, int showDuration, int animationDuration)
        {
            _dispatcher.Invoke(async () =>
            {
                // The current activity is read only after this 100 ms pause, so a screen that
                // becomes current during the pause is the one that gets the banner.
                await Task.Delay(100);

                FragmentActivity currentActivity = _activityProvider.GetCurrent();
                // A new InAppNotification is created for every message, so no state is shared
                // between banners.
                new InAppNotification().ShowMessage(currentActivity, message, showDuration, animationDuration);
            });
        }

        public void ShowError(string message, int showDuration, int animationDuration)
        {
            _dispatcher.Invoke(async () =>
            {
                await Task.Delay(100);

                FragmentActivity currentActivity = _activityProvider.GetCurrent();
                new InAppNotification().ShowError(currentActivity, message, showDuration, animationDuration);
            });
        }
    }
}
