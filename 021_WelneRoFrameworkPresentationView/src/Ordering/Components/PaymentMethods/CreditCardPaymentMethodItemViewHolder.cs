/*
 * Binds one credit card row of a payment method list to its item view model. The constructor looks
 * up the row's four child views once. Bind then wires them to the view model's card number, item
 * state, new-card flag, replace command, card type image and accessibility descriptor. Two value
 * converters turn the item state and the payment type into image resources for the two image
 * views.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class CreditCardPaymentMethodItemViewHolder : RecyclerViewBindableItemViewHolder<object, CreditCardPaymentMethodItemViewModel>
    {
        /// <summary>
        /// Looks up the child views by id in the inflated row, so the layout given to this holder
        /// is expected to contain all four ids.
        /// </summary>
        public CreditCardPaymentMethodItemViewHolder(View itemView) : base(itemView)
        {
            NumberCardTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_number_textview);
            PaymentMethodReplaceTextView = itemView.FindViewById<TextView>(Resource.Id.cell_payment_method_replace_textview);
            PaymentMethodStateImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_state_imageview);
            CardIconImageView = itemView.FindViewById<ImageView>(Resource.Id.cell_payment_method_card_imageview);
            
        }

        TextView NumberCardTextView { get; }
        ImageView PaymentMethodStateImageView { get; }
        TextView PaymentMethodReplaceTextView { get; }
        ImageView CardIconImageView { get; }

        public override void Bind(BindingSet<CreditCardPaymentMethodItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(NumberCardTextView, ItemReferenceType.ViewHolder)
                      .For(v => v.TextBinding())
                      .To(vm => vm.CardNumber);
            // The state image is chosen through PaymentMethodItemStateValueConverter, which maps
            // CreditCardItemState to the image resource shown.
            bindingSet.Bind(PaymentMethodStateImageView, ItemReferenceType.ViewHolder)
                      .For(v => v.SetImageResourceBinding())
                      .To(vm => vm.CreditCardItemState)
                      .WithConversion<PaymentMethodItemStateValueConverter>();
            // The replace link appears only for a new card; FlexiMvvm's
            // VisibleInvisibleValueConverter hides it as Invisible rather than Gone, so it keeps
            // its place and the row layout does not shift.
            bindingSet.Bind(PaymentMethodReplaceTextView, ItemReferenceType.ViewHolder)
                      .For<View, ViewStates>(v => v.VisibilityBinding())
                      .To(vm => vm.IsNewCard)
                      .WithConversion<FlexiMvvm.ValueConverters.VisibleInvisibleValueConverter>();
            // The same text view gets a second binding so a tap runs ReplaceCardCommand; the
            // visibility binding above decides whether it is shown.
            bindingSet.Bind(PaymentMethodReplaceTextView, ItemReferenceType.ViewHolder)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ReplaceCardCommand);
            bindingSet.Bind(CardIconImageView, ItemReferenceType.ViewHolder)
                     .For(v => v.SetImageResourceBinding())
                     .To(vm => vm.PaymentMethodTypeImage)
                     .WithConversion<PaymentTypeToImageValueConverter>();
            // Binds the whole row rather than a child view, so the accessibility descriptor
            // applies to the item as one unit.
            bindingSet.Bind(ItemView, ItemReferenceType.ViewHolder)
                .For(v => v.SetAccessibilityBinding())
                .To(vm => vm.AccessibilityDecorator.ItemAccessibilityDescriptor);
        }
    }
}
