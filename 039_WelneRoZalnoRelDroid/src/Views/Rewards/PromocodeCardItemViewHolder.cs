/*
 * Binds one promo code card in the rewards list. The constructor finds the description, expiry
 * date and terms button views once. Bind then shows the code's name and its expiration date, and
 * sends button taps to the item's terms command.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using Android.Widget;
using Android.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards
{
    public class PromocodeCardItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, PromocodeItemViewModel>
    {
        readonly TextView _descriptionView;
        readonly TextView _expiredDateView;
        readonly Button _rewardsPromocodeCardTermsAndConditionsButton;

        public PromocodeCardItemViewHolder(View itemView) : base(itemView)
        {
            _descriptionView = ItemView.FindViewById<TextView>(Resource.Id.item_promocode_card_text);
            _expiredDateView = ItemView.FindViewById<TextView>(Resource.Id.item_promocode_card_expired_date);
            _rewardsPromocodeCardTermsAndConditionsButton = ItemView.FindViewById<Button>(Resource.Id.item_promocode_card_terms_and_conditions_button);
        }

        public override void Bind(BindingSet<PromocodeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_descriptionView).For(v => v.TextBinding()).To(vm => vm.Name);
            // The expiration date is not shown raw; the converter named in WithConversion produces
            // the displayed string from it.
            bindingSet.Bind(_expiredDateView).For(v => v.TextBinding()).To(vm => vm.ExpirationDate).WithConversion<PromocodeExpireDateToHawaiiTimeStringConverter>();
            // A tap on the button runs the item's own command rather than a command on the list's
            // view model.
            bindingSet.Bind(_rewardsPromocodeCardTermsAndConditionsButton).For(v => v.ClickBinding()).To(vm => vm.TermsAndConditionsCommand);
        }
    }
}
