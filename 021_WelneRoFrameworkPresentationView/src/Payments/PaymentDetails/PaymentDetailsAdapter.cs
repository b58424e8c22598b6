/*
 * Supplies the rows of the payment details list. It maps each item to a view type and builds a
 * matching view holder. OnGetItemViewType picks a number from the item's view-model class (credit
 * card, gift card or header), and OnCreateItemViewHolder inflates the cell layout for that number.
 * Any other item falls back to the base class's view type. Any number not listed gets an empty
 * holder around a Gone view, so that row takes no space and no item binding is made.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class PaymentDetailsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These numbers only need to be distinct and to match between the two overrides; changing
        /// one changes both lookups.
        /// </summary>
        private const int CreditCardPaymentMethodItemViewType = 1;
        private const int PaymentMethodHeaderItemViewType = 2;
        private const int GiftCardPaymentMethodItemViewType = 3;

        public PaymentDetailsAdapter(object itemsContext, RecyclerView recyclerView)
            : base(recyclerView)
        {
            // The activity passes its PaymentDetailsViewModel as this context.
            ItemsContext = itemsContext;
        }

        protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case CreditCardPaymentMethodItemViewType:
                    // Inflating with attachToRoot false leaves it to the RecyclerView to attach
                    // the row to the parent.
                    return new CreditCardPaymentMethodItemViewHolder(inflater.Inflate(Resource.Layout.cell_credit_card_payment_method, parent, false));
                case GiftCardPaymentMethodItemViewType:
                    return new GiftCardPaymentMethodItemViewHolder(inflater.Inflate(Resource.Layout.cell_gift_card_payment_method, parent, false));
                case PaymentMethodHeaderItemViewType:
                    return new PaymentMethodHeaderItemViewHolder(inflater.Inflate(Resource.Layout.cell_payment_method_header, parent, false));
                default:
                    // A Gone placeholder view keeps an unknown type from producing a visible blank
                    // row.
                    FlexiMvvm.Collections.RecyclerViewObservableEmptyViewHolder viewHolder = new FlexiMvvm.Collections.RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
                    return viewHolder;
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case CreditCardPaymentMethodItemViewModel _:
                    return CreditCardPaymentMethodItemViewType;
                case GiftCardPaymentMethodItemViewModel _:
                    return GiftCardPaymentMethodItemViewType;
                case PaymentMethodHeaderItemViewModel _:
                    return PaymentMethodHeaderItemViewType;
                default:
                    // Items of any other class are typed by the base adapter, which may map them
                    // to a number none of the cases above handles.
                    return base.OnGetItemViewType(item);
            }
        }
    }
}
