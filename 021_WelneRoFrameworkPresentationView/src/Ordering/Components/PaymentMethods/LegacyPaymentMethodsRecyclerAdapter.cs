/*
 * Chooses row and header view holders for a grouped payment method list that recognises only
 * credit card items. OnGetItemViewType and OnGetSectionHeaderViewType map an item or a group to a
 * number, and the matching OnCreate method turns that number into a view holder. Items and groups
 * that are not matched fall back to the base class's type. A number that a create method does not
 * recognise gets an empty holder around a Gone view, so that entry takes no space.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class LegacyPaymentMethodsRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        const int PaymentMethodItemViewType = 1;
        const int PaymentMethodHeaderViewType = 2;

        public LegacyPaymentMethodsRecyclerAdapter(object itemsContext, RecyclerView recyclerView)
            : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case PaymentMethodItemViewType:
                    // Credit card rows use the cell_payment_method layout, inflated without
                    // attaching it to the parent, because RecyclerView adds the row view itself.
                    return new LegacyPaymentMethodItemViewHolder(layoutInflater.Inflate(Resource.Layout.cell_payment_method, parent, false));
                default:
                    // Any other number gets this placeholder, including a number the base class
                    // returns for an unmatched item.
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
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
                // A CreditCardPaymentMethodItemViewModel gives 1. For example, a gift card item is
                // not matched here and gets the base type, which ends in the empty holder unless
                // that value equals 1.
                case CreditCardPaymentMethodItemViewModel _:
                    return PaymentMethodItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                // Only PaymentMethodGroup is matched for headers; any other group uses the base
                // type.
                case PaymentMethodGroup _:
                    return PaymentMethodHeaderViewType;
            }

            return base.OnGetSectionHeaderViewType(group);
        }
    }
}
