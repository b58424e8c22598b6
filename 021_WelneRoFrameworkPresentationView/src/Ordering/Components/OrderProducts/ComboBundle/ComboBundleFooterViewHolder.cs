/*
 * Binds the footer cell of a combo bundle to its ComboBundleItemViewModel: it gives a nested
 * operations panel holder its own view model and shows that panel only while the bundle is not
 * read-only.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.ComboBundle
{
    /// <summary>
    /// Represents view holder of footer combo bundle cell.
    /// </summary>
    public class ComboBundleFooterViewHolder : FlexiMvvm.Collections.RecyclerViewBindableItemViewHolder<OrderProductsViewModel, ComboBundleItemViewModel>
    {
        public ComboBundleFooterViewHolder(View itemView)
            : base(itemView)
        {
            // The panel view is looked up first because the nested holder below wraps it, and both
            // bindings in Bind target these two references.
            OperationsPanelView = itemView.FindViewById(Resource.Id.basket_combo_bundle_footer_operations_view);

            OperationsPanelViewHolder = new OrderItemOperationsPanelViewHolder(OperationsPanelView);
        }

        private View OperationsPanelView { get; set; }

        private OrderItemOperationsPanelViewHolder OperationsPanelViewHolder { get; set; }

        public override void Bind(BindingSet<ComboBundleItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);


            // OrderItemOperationsPanelViewHolder
            bindingSet.Bind(OperationsPanelViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderItemOperationsPanelViewModel);

            // OrderItemOperationsPanelView.Visibility
            bindingSet.Bind(OperationsPanelView)
                    .For(v => v.VisibilityBinding())
                    .To(vm => vm.IsReadonly)
                    .WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();
        }
    }
}
