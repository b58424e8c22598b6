using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Card that inflates order_confirmation_rewards into itself. Every constructor except the handle
    /// constructor runs Initialize; that one looks up the existing button, so RewardsButton is set
    /// however the view is created.
    /// </summary>
    public class OrderConfirmationRewardsView : ContainerCardView
    {
        public OrderConfirmationRewardsView(Context context) : base(context) => Initialize();

        public OrderConfirmationRewardsView(Context context, IAttributeSet attrs) : base(context, attrs) => Initialize();

        public OrderConfirmationRewardsView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr) => Initialize();

        protected OrderConfirmationRewardsView(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) =>
            RewardsButton = FindViewById<Button>(Resource.Id.order_confirmation_rewards_view_rewards_button);

        public Button RewardsButton { get; private set; }

        private void Initialize()
        {
            // The layout is attached to this card, so the button lookup searches only the card's
            // own children.
            var view = Inflate(Context, Resource.Layout.order_confirmation_rewards, this);

            RewardsButton =
                view.FindViewById<Button>(Resource.Id.order_confirmation_rewards_view_rewards_button);
        }
    }
}
