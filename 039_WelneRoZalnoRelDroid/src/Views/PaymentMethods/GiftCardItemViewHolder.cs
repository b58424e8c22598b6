/*
 * Binds one gift-card row to GiftCardItemViewModel. It uses the same row layout as credit cards
 * but sets a gift-card icon and also binds a balance text. Selection works the same way:
 * IsSelected drives SetSelectedState, which swaps the selection icon.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

public class GiftCardItemViewHolder : RecyclerViewBindableItemViewHolder<object, GiftCardItemViewModel>,
    IPaymentMethodItemViewHolder
{
    private ImageView _cardIconImageView;
    private TextView _cardNumberTextView;
    private TextView _balanceTextView;
    private ImageView _selectionIconImageView;

    public GiftCardItemViewHolder(View itemView) : base(itemView)
    {
        _cardIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.ufm_iv_card);
        // The icon is fixed at construction, and only the texts and the selection icon change per
        // item.
        _cardIconImageView.SetImageResource(Resource.Drawable.ic_profile_wallet_gift_card);

        _cardNumberTextView = ItemView.FindViewById<TextView>(Resource.Id.ufm_tv_card_number);
        _balanceTextView = ItemView.FindViewById<TextView>(Resource.Id.ufm_tv_balance);
        _selectionIconImageView = ItemView.FindViewById<ImageView>(Resource.Id.ufm_iv_selection_icon);
    }

    public override void Bind(BindingSet<GiftCardItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(_cardNumberTextView).For(v => v.TextBinding()).To(vm => vm.CardNumber);
        // The balance shows FormattedBalance as given, and no formatting is done here.
        bindingSet.Bind(_balanceTextView).For(v => v.TextBinding()).To(vm => vm.FormattedBalance);

        // The holder binds to itself, so each change of IsSelected calls SetSelectedState below.
        bindingSet.Bind(this).For(v => v.SetSelectedStateBinding()).To(vm => vm.IsSelected);
        bindingSet.Bind(ItemView).For(v => v.AccessibilityContentDescriptionBinding()).To(vm => vm.DisplayName);
    }

    /// <summary>
    /// Picks ic_item_selected for true and ic_item_unselected for false, then sets it on the
    /// selection icon view.
    /// </summary>
    public void SetSelectedState(bool selected)
    {
        var imageResourceId = selected ? Resource.Drawable.ic_item_selected : Resource.Drawable.ic_item_unselected;

        _selectionIconImageView.SetImageResource(imageResourceId);
    }
}
