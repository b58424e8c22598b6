/*
 * Serves as the abstract base for in-app banner views. It is a ConstraintLayout that carries the
 * message text view and the cancellation source that InAppNotification uses to end the display
 * early.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace WelneRo.Framework.Views.Notifications
{
    public abstract class InAppNotificationView : ConstraintLayout
    {
        /// <summary>
        /// Subclasses must assign this while building their layout, because InAppNotification
        /// writes the message into it without a null check.
        /// </summary>
        public TextView MessageTextView { get; protected set; }
        /// <summary>
        /// InAppNotification sets this when the banner is shown; it is null before that and again
        /// after the banner is hidden.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource { get; set; }
        
        protected InAppNotificationView(Context context) : base(context)
        {
        }

        protected InAppNotificationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected InAppNotificationView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected InAppNotificationView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
