/*
 * Binds one credit-card row in a payment-method list to CreditCardItemViewModel. The constructor
 * sets a fixed card icon, and bindings supply the card number, the selected-state icon and the
 * row's accessibility description.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

public class CreditCardItemViewHolder : RecyclerViewBindableItemViewHolder<object, CreditCardItemViewModel>,
    IPaymentMethodItemViewHolder
{
    private ImageView _cardIconImageView;
    private TextView _cardNumberTextView;
    private ImageView _selectionIconImageView;

    public CreditCardItemViewHolder(View itemView) : base(itemView)
    {
        _cardIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.ufm_iv_card);
        // The icon is set once here rather than bound, because the row layout is shared with gift
        // cards.
        _cardIconImageView.SetImageResource(Resource.Drawable.ic_profile_wallet_credit_card);

        _cardNumberTextView = ItemView.FindViewById<TextView>(Resource.Id.ufm_tv_card_number);

        _selectionIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.ufm_iv_selection_icon);
    }

    public override void Bind(BindingSet<CreditCardItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(_cardNumberTextView).For(v => v.TextBinding()).To(vm => vm.CardNumber);

        // Binding to the holder itself calls SetSelectedState whenever IsSelected changes.
        bindingSet.Bind(this).For(v => v.SetSelectedStateBinding()).To(vm => vm.IsSelected);
        bindingSet.Bind(ItemView).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.DisplayName);
    }

    /// <summary>
    /// True shows the selected drawable and false shows the unselected one.
    /// </summary>
    public void SetSelectedState(bool selected)
    {
        var imageResourceId = selected ? Resource.Drawable.ic_item_selected : Resource.Drawable.ic_item_unselected;
        _selectionIconImageView.SetImageResource(imageResourceId);
    }
}
