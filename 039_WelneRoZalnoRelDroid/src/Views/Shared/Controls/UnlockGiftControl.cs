/*
 * A bindable linear layout typed to RewardsViewModel that inflates the unlock-gift layout and
 * keeps references to its congratulations text and its button container. The three public
 * constructors run Initialize. The protected constructor taking a JNI handle skips it, so in that
 * case both references stay null.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class UnlockGiftControl : BindableLinearLayout<RewardsViewModel>
    {
        private TextView unlockGiftText;

        public UnlockGiftControl(Context context) : base(context)
        {
            Initialize();
        }

        public UnlockGiftControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public UnlockGiftControl(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize();
        }

        protected UnlockGiftControl(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public LinearLayout UnlockButtonContainer { get; set; }

        private void Initialize()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // With this as the root, Inflate attaches the views and returns this control, so both
            // lookups below search the whole control.
            var bindableLinearLayout = inflater.Inflate(Resource.Layout.fragment_my_rewards_unlock_gift_control, this);
            unlockGiftText = bindableLinearLayout.FindViewById<TextView>(Resource.Id.fragment_unlock_congrats_text);

            // Public and settable, so callers can read the container or replace the reference
            // after construction.
            UnlockButtonContainer = bindableLinearLayout.FindViewById<LinearLayout>(Resource.Id.fragment_my_rewards_unlock_gift_control_sub_layout);
        }
    }
}
