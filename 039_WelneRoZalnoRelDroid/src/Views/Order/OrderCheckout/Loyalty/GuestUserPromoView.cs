/*
 * Inflates the guest promo layout into this constraint layout and binds its title and message text
 * views to a CheckoutLoyaltyGuestViewModel. All three Android constructors end in Initialize, so
 * both text view fields are set before any Bind call. Bind keeps the base bindings and then feeds
 * TitleString to the title and Description to the message.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.Loyalty
{
    public class GuestUserPromoView : BindableConstraintLayout<CheckoutLoyaltyGuestViewModel>
    {
        private TextView _title;
        private TextView _subtitle;

        public GuestUserPromoView(Context context) : base(context)
        {
            Initialize(context);
        }

        public GuestUserPromoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public GuestUserPromoView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }
        
        /// <summary>
        /// Inflating with this as the root attaches the layout's children to this view, which is
        /// why FindViewById on this can find them right after.
        /// </summary>
        private void Initialize(Context context)
        {
            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_guest_user_promo, this);
            _title = FindViewById<TextView>(Resource.Id.view_guest_user_promo_title);
            _subtitle = FindViewById<TextView>(Resource.Id.view_guest_user_promo_message);
        }

        /// <summary>
        /// The base call comes first so the base class's bindings are added to the same set before
        /// the two text bindings.
        /// </summary>
        public override void Bind(BindingSet<CheckoutLoyaltyGuestViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_title)
                .For(v => v.TextBinding())
                .To(vm => vm.TitleString);

            bindingSet
                .Bind(_subtitle)
                .For(v => v.TextBinding())
                .To(vm => vm.Description);
        }
    }
}
