/*
 * A ProgressBar subclass whose constructors only forward to the base, and which reapplies rounded
 * corners after each layout pass.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace WelneRo.Mitenex.Droid.Views.Shared.LoyaltyBar
{
    public partial class LoyaltyProgressBarView : ProgressBar
    {
        /// <summary>
        /// Handle constructor used by Xamarin.Android when it wraps an existing Java instance.
        /// </summary>
        protected LoyaltyProgressBarView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public LoyaltyProgressBarView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Android layout inflation calls this overload when the bar is declared in XML.
        /// </summary>
        public LoyaltyProgressBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LoyaltyProgressBarView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public LoyaltyProgressBarView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }


        /// <inheritdoc />
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            // Called after the base layout so the corner shaping sees the bar's final bounds.
            MakeRoundedCornersOnMarshmallowAndHigher();
        }
    }
}
