/*
 * Builds the error form of an in-app banner. The view inflates its own layout as children, exposes
 * the message text view and a close button, and lets the user end the display early.
 * InAppNotification assigns CancellationTokenSource before showing the view. Pressing close
 * cancels that source, which interrupts the display delay so the banner fades out and is removed.
 */
using System;
using System.Reflection.Emit;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.Framework;
using WelneRo.Framework.Theme;
using FlexiMvvm.Views;

namespace WelneRo.Framework.Views.Notifications
{
    public class InAppErrorNotificationView : InAppNotificationView
    {
        /// <summary>
        /// This is assigned once in Initialize; the private setter stops callers from swapping it.
        /// </summary>
        public ImageButton CloseButton { get; private set; }
        
        public InAppErrorNotificationView(Context context) : base(context)
        {
            Initialize();
        }

        public InAppErrorNotificationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public InAppErrorNotificationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        protected InAppErrorNotificationView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }
        
          private void Initialize()
        {
            // Passing this as the root attaches the inflated views directly to this view, so the
            // FindViewById lookups below search them.
            Inflate(Context, Resource.Layout.in_app_error_notification, this);

            MessageTextView = FindViewById<TextView>(Resource.Id.in_app_error_notification_message_text_view);
            CloseButton = FindViewById<ImageButton>(Resource.Id.in_app_error_notification_close_button);

            CloseButton.ClickWeakSubscribe(CloseButton_Click);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The null-conditional call is needed because the source exists only while the banner
            // is shown and is reset to null after the banner is hidden.
            CancellationTokenSource?.Cancel();
        }
    }
}
