/*
 * Temporary banner that is added on top of a root layout. UpdateView fills in the text, icon and
 * colours. Show adds the banner fully transparent, fades it in, announces the message, waits the
 * given number of seconds and then dismisses it. Dismiss, which the close button also triggers,
 * cancels the pending wait, can fade the banner out, and removes it. The weak root reference marks
 * whether the banner is shown, and the cancellation token is how a manual dismiss ends Show's
 * timer.
 */
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using FlexiMvvm.Views;
using System;
using Android.Graphics.Drawables;
using WelneRo.ZalnoRel.Application.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.InAppNotification
{
    /// <summary>
    /// Custom View for Android In App Notification.
    /// Use UpdateView method to set:
    ///  - image that should be displayed in notification icon
    ///  - notification message
    /// </summary>
    public class InAppNotificationView : LinearLayout
    {
        /// <summary>
        /// Weak, so the banner does not keep the root layout alive. Null means the banner was never
        /// shown or has been dismissed.
        /// </summary>
        private WeakReference<ViewGroup> _rootView;

        private IDisposable _dismissButtonSubscription;

        /// <summary>
        /// One source per instance; Dismiss cancels it, disposes it and sets the field to null.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public InAppNotificationView(Context context) : base(context)
        {
            InitView();
        }

        public InAppNotificationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView();
        }

        public InAppNotificationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView();
        }

        public InAppNotificationView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitView();
        }

        protected InAppNotificationView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            InitView();
        }

        /// <summary>
        /// Looked up on each access instead of cached.
        /// </summary>
        private TextView NotificationMessageTextView => FindViewById<TextView>(Resource.Id.notification_message_text_view);

        public void UpdateView(ImageDescriptor imageSource, string message, InAppNotificationType notificationType)
        {
            NotificationMessageTextView.Text = message;

            var iconImageView = FindViewById<ImageView>(Resource.Id.notification_icon);
            // When the descriptor maps to no drawable resource, the icon is hidden.
            if (ImageSourceMapper.TryGetImageResource(imageSource, out int resourceId))
            {
                iconImageView.SetImageResource(resourceId);
            }
            else
            {
                iconImageView.Visibility = ViewStates.Gone;
            }

            // Default gets the success background. Warning gets the error background, bold white
            // text and a white close icon. Any other type keeps the layout's own styling.
            if (notificationType == InAppNotificationType.Default)
            {
                var notifActionView = FindViewById<LinearLayout>(Resource.Id.notification_action_layout);
                notifActionView.SetBackgroundResource(Resource.Drawable.in_app_notification_background_success);
            }
            else if (notificationType == InAppNotificationType.Warning)
            {
                var notifActionView = FindViewById<LinearLayout>(Resource.Id.notification_action_layout);
                var titleTextView = FindViewById<TextView>(Resource.Id.notification_message_text_view);
                var closeBtn = FindViewById<ImageButton>(Resource.Id.button_close);

                notifActionView.SetBackgroundResource(Resource.Drawable.in_app_notification_background_error);
                titleTextView.SetTextAppearance(Resource.Style.Text_OpenSans_Bold_White);
                closeBtn.SetImageResource(Resource.Drawable.ic_close_white);
            }
        }

        public async Task Show(ViewGroup rootView, int durationSeconds)
        {
            _rootView = new WeakReference<ViewGroup>(rootView);
            // The announcement reads the text that is present now, so UpdateView has to run before
            // Show.
            string message = NotificationMessageTextView.Text;

            // Zero alpha before the view is added keeps the first frame invisible until the
            // fade-in.
            Alpha = 0;
            Visibility = ViewStates.Visible;
            rootView.AddView(this);

            // The token is taken before the fade-in is awaited. If Dismiss runs during the fade,
            // the source is already null, but this token is already cancelled, so the delay ends
            // at once.
            var cancellationToken = _cancellationTokenSource.Token;

            await Animate()
                .Alpha(1)
                .SetDuration(200)
                .StartAsync();

            rootView.AnnounceForAccessibility(message);

            try
            {
                // A cancelled token makes the delay throw OperationCanceledException. Dismiss has
                // already handled removal, so Show just returns.
                await Task.Delay(TimeSpan.FromSeconds(durationSeconds), cancellationToken);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // Dismiss is async void and is not awaited, so Show completes before the fade-out
            // finishes.
            Dismiss(true);
        }

        public async void Dismiss(bool animate = true)
        {
            // Returning on a null reference makes repeated calls, such as the timer firing after a
            // button click, do nothing.
            if (_rootView is null)
            {
                return;
            }

            // Cancelling ends Show's pending delay, so the timer cannot dismiss the banner a
            // second time.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;

            // Stops the close button from calling Dismiss again.
            _dismissButtonSubscription?.Dispose();

            if (_rootView.TryGetTarget(out var rootView))
            {
                if (rootView is not null && animate)
                {
                    await Animate()
                        .Alpha(0)
                        .SetDuration(200)
                        .StartAsync();
                }

                // Removal comes after the fade-out, so the fade is visible before the banner
                // leaves the hierarchy.
                rootView?.RemoveView(this);
                _rootView = null;
            }
        }

        private void InitView()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // Attaching to this layout makes the inflated views its children, which is why the
            // FindViewById calls on this view find them.
            layoutInflater.Inflate(Resource.Layout.in_app_notification_layout, this, true);

            var closeButton = FindViewById<ImageButton>(Resource.Id.button_close);
            _dismissButtonSubscription = closeButton.ClickWeakSubscribe(DismissButtonClick);
        }

        private void DismissButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
