/*
 * Shows an order-details section made of an optional title and five rows for type, table number,
 * delivery, location and time. Each row is an OrderDetailsItemViewHolder built around a child view
 * found inside this layout. Bind hands each row its own view model from the parent. Each row then
 * decides its own visibility, so the section can show any subset of the five rows.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderDetailsViewHolder : ViewHolderBase<Android.Views.View, OrderDetailsViewModel>
    {
        public OrderDetailsViewHolder(Android.Views.View view)
            : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Resource.Id.order_details_title);
            // Each row holder wraps an included item view, so every row has the same inner ids and
            // layout.
            OrderTypeViewHolder = new OrderDetailsItemViewHolder(view.FindViewById<Android.Views.View>(Resource.Id.order_details_type_item));
            OrderTableNumberViewHolder = new OrderDetailsItemViewHolder(view.FindViewById<Android.Views.View>(Resource.Id.order_details_table_number_item));
            OrderDeliveryViewHolder = new OrderDetailsItemViewHolder(view.FindViewById<Android.Views.View>(Resource.Id.order_details_delivery_item));
            OrderLocationViewHolder = new OrderDetailsItemViewHolder(view.FindViewById<Android.Views.View>(Resource.Id.order_details_location_item));
            OrderTimeViewHolder = new OrderDetailsItemViewHolder(view.FindViewById<Android.Views.View>(Resource.Id.order_details_time_item));
        }

        public TextView TitleTextView { get; private set; }
        public OrderDetailsItemViewHolder OrderTypeViewHolder { get; private set; }
        public OrderDetailsItemViewHolder OrderTableNumberViewHolder { get; private set; }
        public OrderDetailsItemViewHolder OrderDeliveryViewHolder { get; private set; }
        public OrderDetailsItemViewHolder OrderLocationViewHolder { get; private set; }
        public OrderDetailsItemViewHolder OrderTimeViewHolder { get; private set; }

        public override void SetViewModel(OrderDetailsViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            // A null view model hides the whole section, including the title and all rows.
            View.Visibility = viewModel != null ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<OrderDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // The title is shown only when HasHeader is true and is collapsed to Gone otherwise.
            bindingSet.Bind(TitleTextView).For(v => v.VisibilityBinding()).To(vm => vm.HasHeader).WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();

            // SetViewModelBinding passes the child view model into the row's SetViewModel. That
            // call hides the row when the value is null or IsAvailable is false. The same applies
            // to the four lines below.
            bindingSet.Bind(OrderTypeViewHolder).For<WelneRo.Framework.Views.IViewHolder<OrderDetailsItemViewModel>, OrderDetailsItemViewModel>(v => v.SetViewModelBinding()).To(vm => vm.OrderTypeViewModel);
            bindingSet.Bind(OrderTableNumberViewHolder).For<WelneRo.Framework.Views.IViewHolder<OrderDetailsItemViewModel>, OrderDetailsItemViewModel>(v => v.SetViewModelBinding()).To(vm => vm.OrderTableNumberViewModel);
            bindingSet.Bind(OrderDeliveryViewHolder).For<WelneRo.Framework.Views.IViewHolder<OrderDetailsItemViewModel>, OrderDetailsItemViewModel>(v => v.SetViewModelBinding()).To(vm => vm.OrderDeliveryViewModel);
            bindingSet.Bind(OrderLocationViewHolder).For<WelneRo.Framework.Views.IViewHolder<OrderDetailsItemViewModel>, OrderDetailsItemViewModel>(v => v.SetViewModelBinding()).To(vm => vm.OrderLocationViewModel);
            bindingSet.Bind(OrderTimeViewHolder).For<WelneRo.Framework.Views.IViewHolder<OrderDetailsItemViewModel>, OrderDetailsItemViewModel>(v => v.SetViewModelBinding()).To(vm => vm.OrderTimeViewModel);
        }
    }
}
