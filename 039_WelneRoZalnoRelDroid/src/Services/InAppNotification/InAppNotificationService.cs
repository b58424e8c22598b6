/*
 * Shows short in-app banners by attaching an InAppNotificationView to the current activity's
 * content root, and sends accessibility announcements through that same root. Only a weak
 * reference to the latest banner is kept, so the service does not keep the view alive but can
 * still reach it when the next push arrives.
 */
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Droid.Views.Shared.InAppNotification;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;
using Android.Views;
using Android.Content;

namespace WelneRo.ZalnoRel.Droid.Services.InAppNotification
{
    public class InAppNotificationService : IInAppNotificationService
    {
        private WeakReference<InAppNotificationView> _notificationViewReference;

        /// <summary>
        /// Each call builds a new view for the current activity, sets its icon, message and type,
        /// then awaits Show for durationInSeconds (2 by default).
        /// </summary>
        public async Task PushNotificationAsync(string message, ImageDescriptor iconDescriptor = null, InAppNotificationType notificationType = InAppNotificationType.Default, int durationInSeconds = 2)
        {
            try
            {
                // Prevent adding multiple views to the root view.
                if (_notificationViewReference != null
                    && _notificationViewReference.TryGetTarget(out var view))
                {
                    // Dismissing without animation removes the old banner at once, before the new
                    // one is attached.
                    view?.Dismiss(animate: false);
                }
                var contentRoot = CrossCurrentActivity.Current?.Activity.FindViewById(Android.Resource.Id.Content) as ViewGroup;
                view = new InAppNotificationView(CrossCurrentActivity.Current?.Activity);
                // Replacing the reference means only the newest banner can be dismissed by a later
                // push.
                _notificationViewReference = new WeakReference<InAppNotificationView>(view);
                view.UpdateView(iconDescriptor, message, notificationType);

                await view.Show(contentRoot, durationInSeconds);
            }
            catch (Exception)
            {
                
            }
        }

        public void PushAnnouncement(string message)
        {
            var contentRoot = CrossCurrentActivity.Current.Activity.FindViewById(Android.Resource.Id.Content) as ViewGroup;
            contentRoot.AnnounceForAccessibility(message);
        }
    }
}
