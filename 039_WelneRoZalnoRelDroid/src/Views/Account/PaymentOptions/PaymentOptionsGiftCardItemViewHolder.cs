/*
 * Shows one gift card row in the payment options list. It binds to two view models: the list's
 * PaymentOptionsViewModel for edit mode and the row's GiftCardItemViewModel for card data. In edit
 * mode the row swaps its selection indicator for a delete icon. Outside edit mode the indicator
 * image follows the item's selection.
 */
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.PaymentOptions;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions
{
    public class PaymentOptionsGiftCardItemViewHolder : RecyclerViewBindableItemViewHolder<PaymentOptionsViewModel, GiftCardItemViewModel>, IPaymentOptionItemViewHolder, IPaymentMethodItemViewHolder
    {
        private ImageView _cardIconImageView;
        private TextView _cardNumberTextView;
        private TextView _balanceTextView;
        private ImageView _selectionIconImageView;
        private ImageView _deleteIconImageView;

        public PaymentOptionsGiftCardItemViewHolder(Android.Views.View itemView) : base(itemView)
        {
            _cardIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.itemPaymentOption_ivIcon);
            // Every gift card row uses the same icon, so it is set once here and never bound.
            _cardIconImageView.SetImageResource(Resource.Drawable.ic_payment_giftcard);
            _cardNumberTextView = ItemView.FindViewById<TextView>(Resource.Id.itemPaymentOption_tvName);
            _balanceTextView = ItemView.FindViewById<TextView>(Resource.Id.itemPaymentOption_tvBalance);
            _selectionIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.itemPaymentOption_ivSelectionIndicator);
            _deleteIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.itemPaymentOption_ivDeleteIcon);
        }

        public override void Bind(BindingSet<PaymentOptionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // The list-level edit flag reaches the row through SetDeleteState, so every row
            // switches at once when the flag changes.
            bindingSet.Bind(this).For(v => v.SetDeleteStateBinding()).To(vm => vm.IsEditMode);
        }

        public override void Bind(BindingSet<GiftCardItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_cardNumberTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CardNumber);

            bindingSet.Bind(_balanceTextView).For(v => v.TextBinding()).To(vm => vm.FormattedBalance);
            // IsSelected goes to SetSelectedState, which swaps the indicator image rather than
            // hiding it.
            bindingSet.Bind(this).For(v => v.SetSelectedStateBinding()).To(vm => vm.IsSelected);
            // The converter turns the bool IsRemovable into a drawable resource for the delete
            // icon. Whether that icon shows at all still depends on edit mode.
            bindingSet.Bind(_deleteIconImageView)
                .For(v => v.SetImageResourceBinding())
                .To(vm => vm.IsRemovable)
                .WithConversion<PaymentOptionDeleteIconValueConverter>();
            // The whole row's accessibility description is the card's display name, not the
            // separate number and balance texts.
            bindingSet.Bind(ItemView).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.DisplayName);
        }

        public void SetSelectedState(bool selected)
        {
            // For example, true shows the selected indicator drawable and false shows the
            // unselected one.
            var iconId = selected
                ? Resource.Drawable.ic_payment_option_selection_indicator_selected
                : Resource.Drawable.ic_payment_option_selection_indicator_unselected;
            _selectionIconImageView.SetImageResource(iconId);
        }

        public void SetDeleteState(bool deleteState)
        {
            // Only one of the two icons is visible at a time. Gone is used instead of Invisible so
            // the hidden icon takes no space. For example, true hides the selection indicator and
            // shows the delete icon.
            _selectionIconImageView.Visibility = deleteState ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            _deleteIconImageView.Visibility = deleteState ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }
    }
}
