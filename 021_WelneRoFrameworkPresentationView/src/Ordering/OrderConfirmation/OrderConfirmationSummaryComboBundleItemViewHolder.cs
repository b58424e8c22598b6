/*
 * Shows one combo bundle row in the order confirmation summary. The constructor looks up the row's
 * views and sets up a nested vertical product list with its own adapter. Bind then connects the
 * name, cost, product collection and footer to a ComboBundleItemViewModel. Bind targets the
 * adapter, so the adapter must already exist when Bind runs.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryComboBundleItemViewHolder : RecyclerViewBindableItemViewHolder<object, ComboBundleItemViewModel>
    {
        TextView _nameTextView;
        TextView _priceTextView;
        RecyclerView _productsRecyclerView;
        TextView _footerTextView;

        /// <summary>
        /// Created once per holder and kept across rebinds. Bind feeds it the bound combo's
        /// Products, so the nested list shows that combo's items.
        /// </summary>
        OrderConfirmationSummaryComboItemProductsAdapter _productsRecyclerViewAdapter;

        public OrderConfirmationSummaryComboBundleItemViewHolder(View view) : base(view)
        {
            _nameTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_combo_item_name_textview);
            _priceTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_combo_item_price_textview);
            _footerTextView = view.FindViewById<TextView>(Resource.Id.order_confirmation_summary_combo_item_footer_textview);
            _productsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.order_confirmation_summary_combo_item_products_recyclerview);
            
            // The adapter gets the same RecyclerView it is attached to below, so its base class
            // has the list it serves.
            _productsRecyclerViewAdapter = new OrderConfirmationSummaryComboItemProductsAdapter(_productsRecyclerView);

            // A RecyclerView with no layout manager draws no items. Vertical and not reversed
            // lists the products top to bottom.
            _productsRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Vertical, false));
            _productsRecyclerView.SetAdapter(_productsRecyclerViewAdapter);
        }

        public override void Bind(BindingSet<ComboBundleItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_nameTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.ComboName);

            bindingSet.Bind(_priceTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.CostText);

            // The bound combo's Products collection becomes the nested list's items, so rebinding
            // the holder to another combo swaps its product rows.
            bindingSet.Bind(_productsRecyclerViewAdapter)
                    .For(v => v.ItemsBinding())
                    .To(vm => vm.Products);

            bindingSet.Bind(_footerTextView)
                    .For(v => v.TextBinding())
                    .To(vm => vm.AdditionalInfo);

            // The footer is bound twice to AdditionalInfo: once for its text and once for its
            // visibility, which VisibleGoneValueConverter derives from that same value.
            bindingSet.Bind(_footerTextView)
                    .For(v => v.VisibilityBinding())
                    .To(vm => vm.AdditionalInfo)
                    .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
