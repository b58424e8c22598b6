/*
 * Shows short-lived message or error banners over an activity's content root. ShowMessage and
 * ShowError first fade out and remove any banner already present, then create a view and place it
 * at the top of the visible frame. They fade the banner in, keep it for showDuration milliseconds
 * or until its token is cancelled, and fade it out again. A fixed tag marks the banner so the next
 * call can find it. Each view carries its own cancellation source, which is disposed when the view
 * is removed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using WelneRo.Framework.Theme;
using AndroidView = Android.Views.View;

namespace WelneRo.Framework.Views.Notifications
{
    public class InAppNotification
    {
        /// <summary>
        /// This tag is set on every banner, so that FindViewWithTag can locate a banner that is
        /// still in the host.
        /// </summary>
        private const int InAppNotificationViewTag = 1001;
        
        /// <summary>
        /// Because this method is async void, callers cannot await it; both durations are in
        /// milliseconds, and the steps after the await run once any previous banner has faded out.
        /// </summary>
        public async void ShowMessage(Activity activity, string message, int showDuration, int animationDuration)
        {
            var hostView = activity.GetRootView();

            // Waiting here keeps a new banner from being stacked on top of one that is still
            // visible.
            await HideInAppNotificationViewAsync(hostView, animationDuration);
            var view = CreateInAppMessageNotificationView(activity);
            SetupInAppNotificationView(activity, hostView, view, message);
            ShowInAppNotificationView(hostView, view, showDuration, animationDuration);
            PostAccessibilityNotification(view, message);
        }

        public async void ShowError(Activity activity, string message, int showDuration, int animationDuration)
        {
            var hostView = activity.GetRootView();

            await HideInAppNotificationViewAsync(hostView, animationDuration);
            var view = CreateInAppErrorNotificationView(activity);
            SetupInAppNotificationView(activity, hostView, view, message);
            ShowInAppNotificationView(hostView, view, showDuration, animationDuration);
            PostAccessibilityNotification(view, message);
        }

        /// <summary>
        /// These virtual factories let a subclass supply its own view types; the view must set
        /// MessageTextView, because setup writes the message into it.
        /// </summary>
        protected virtual InAppNotificationView CreateInAppMessageNotificationView(Activity activity)
        {
            return new InAppMessageNotificationView(activity);
        }

        protected virtual InAppNotificationView CreateInAppErrorNotificationView(Activity activity)
        {
            return new InAppErrorNotificationView(activity);
        }

        /// <summary>
        /// This returns null when no banner is in the host, and the caller skips hiding in that
        /// case.
        /// </summary>
        private InAppNotificationView FindInAppNotificationView(FrameLayout hostView)
        {
            return (InAppNotificationView)hostView.FindViewWithTag(InAppNotificationViewTag);
        }

        private void PostAccessibilityNotification(InAppNotificationView view, string message)
        {
            view.AnnounceForAccessibility(message);
        }

        private void SetupInAppNotificationView(Activity activity, FrameLayout hostView, InAppNotificationView view, string message)
        {
            // The banner starts fully transparent so that ShowInAppNotificationView can fade it
            // in.
            view.Alpha = 0;
            view.Tag = InAppNotificationViewTag;
            // Each display gets a fresh source; the close button cancels it, and the hide step
            // disposes it.
            view.CancellationTokenSource = new CancellationTokenSource();
            view.MessageTextView.Text = message;

            var hostViewVisibleFrame = new Rect();
            hostView.GetWindowVisibleDisplayFrame(hostViewVisibleFrame);
            // The visible display frame excludes areas covered by system windows, so this width is
            // the space the banner can actually use.
            var hostViewWidth = hostViewVisibleFrame.Right - hostViewVisibleFrame.Left;
            
            var preferredWidth = activity.Theme.GetInAppNotificationPreferredWidth();
            var minHeight = activity.Theme.GetInAppNotificationMinHeight();
            // GetDimension returns pixels as a float, and the cast drops the fraction.
            var leftInset = (int) activity.Theme.Resources.GetDimension(WelneRo.Framework.Resource.Dimension.inset1x);
            var topInset = GetInAppNotificationViewTopInset(activity, hostViewVisibleFrame);
            var rightInset = (int) activity.Theme.Resources.GetDimension(WelneRo.Framework.Resource.Dimension.inset1x);

            //create layout params
            var layoutParams = new FrameLayout.LayoutParams(Math.Min(preferredWidth, hostViewWidth - (leftInset + rightInset)), AndroidView.LayoutParams.WrapContent);
            // The width set above is the smaller of the preferred width and the room between the
            // side insets. For example, a 1080 px frame with 32 px insets and a preferred 900
            // gives min(900, 1016) = 900, while a 720 px frame gives 656.
            layoutParams.Gravity = GravityFlags.CenterHorizontal;
            // The margins keep the banner inside the insets, and the bottom margin is zero because
            // the banner sits at the top of the host.
            layoutParams.SetMargins(leftInset, topInset, rightInset, 0);
            
            //setup view
            view.MinHeight = minHeight;
            hostView.AddView(view, layoutParams);
        }

        private int GetInAppNotificationViewTopInset(Activity activity, Rect hostViewVisibleFrame)
        {
            // This takes the larger of the visible frame's top edge and inset2x. For example, a
            // top of 63 px and an inset of 32 px gives 63, so the banner never starts above the
            // visible area.
            return (int) Math.Max(hostViewVisibleFrame.Top, activity.Theme.Resources.GetDimension(WelneRo.Framework.Resource.Dimension.inset2x));
        }

        private void ShowInAppNotificationView(FrameLayout hostView, InAppNotificationView view, int showDuration, int animationDuration)
        {
            // The banner fades in over animationDuration, then the end action waits showDuration
            // and hides the view in every case.
            view
                .Animate()
                .Alpha(1)
                .SetDuration(animationDuration)
                .WithEndAction(new Java.Lang.Runnable(async () =>
                {
                    try
                    {
                        // A cancelled token makes Delay throw, and the catch swallows that so the
                        // finally block hides the banner early. If the source is already null, the
                        // wait cannot be cut short.
                        await Task.Delay(showDuration, view.CancellationTokenSource?.Token ?? CancellationToken.None);
                    }
                    catch (OperationCanceledException)
                    {
                        // ignored
                    }
                    finally
                    {
                        await HideInAppNotificationViewAsync(hostView, view, animationDuration);
                    }
                }))
                .Start();
        }

        private async Task HideInAppNotificationViewAsync(FrameLayout hostView, int animationDuration)
        {
            var view = FindInAppNotificationView(hostView);

            if (view != null)
            {
                await HideInAppNotificationViewAsync(hostView, view, animationDuration);
            }
        }

        private Task HideInAppNotificationViewAsync(FrameLayout hostView, InAppNotificationView view, int animationDuration)
        {
            // This source is completed from the fade-out's end action, so awaiting the returned
            // task waits until the view has been removed.
            var taskCompletionSource = new TaskCompletionSource<bool>();
            
            view
                .Animate()
                .Alpha(0)
                .SetDuration(animationDuration)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    hostView.RemoveView(view);
                    // The source is disposed and cleared only after the view has left the host;
                    // the close handlers' null checks depend on this reset.
                    view.CancellationTokenSource?.Dispose();
                    view.CancellationTokenSource = null;
                    taskCompletionSource.SetResult(true);
                }))
                .Start();
            
            return taskCompletionSource.Task;
        }
    }
}
