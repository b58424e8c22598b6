/*
 * Maps the items and groups of a grouped payment method list to view holders and covers both
 * credit card and gift card rows. Each entry is first classified by its runtime type into a view
 * type number. The create methods then inflate the layout that belongs to that number. An unknown
 * number gets an empty holder wrapping a Gone view, so entries that are not matched take no space.
 * PaymentMethodsViewHolder uses this one adapter class for both its credit card list and its gift
 * card list.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodsRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// The two item numbers, 1 and 3, must differ, because OnCreateItemViewHolder picks a
        /// layout by the number alone.
        /// </summary>
        const int CreditCardPaymentMethodItemViewType = 1;
        const int PaymentMethodHeaderViewType = 2;
        const int GiftCardPaymentMethodItemViewType = 3;

        public PaymentMethodsRecyclerAdapter(object itemsContext, RecyclerView recyclerView)
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case CreditCardPaymentMethodItemViewType:
                    // Layouts are inflated with attachToRoot false, because RecyclerView attaches
                    // each row itself.
                    return new CreditCardPaymentMethodItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_credit_card_payment_method, parent, false));
                case GiftCardPaymentMethodItemViewType:
                    return new GiftCardPaymentMethodItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_gift_card_payment_method, parent, false));
            }

            // Reached for any number not listed above, including a number the base class returns
            // for an item that is not matched.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case PaymentMethodHeaderViewType:
                    return new PaymentMethodHeaderViewHolder(layoutInflater.Inflate(Resource.Layout.cell_payment_method_header, parent, false));
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                // Matches on the item's runtime type. For example, a
                // GiftCardPaymentMethodItemViewModel yields 3, which OnCreateItemViewHolder turns
                // into a GiftCardPaymentMethodItemViewHolder on cell_gift_card_payment_method.
                case CreditCardPaymentMethodItemViewModel _:
                    return CreditCardPaymentMethodItemViewType;
                case GiftCardPaymentMethodItemViewModel _:
                    return GiftCardPaymentMethodItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                // Only PaymentMethodGroup gets the header layout; any other group uses the base
                // type.
                case PaymentMethodGroup _:
                    return PaymentMethodHeaderViewType;
            }

            return base.OnGetSectionHeaderViewType(group);
        }
    }
}
