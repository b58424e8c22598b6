/*
 * Binds the footer row of one recent-order section: a delivery fee line, the total price and an
 * order-state panel. The constructor looks up the child views once and sets the fixed delivery fee
 * title. Bind(bindingSet) wires the bound view-model properties through FlexiMvvm bindings, with
 * both rows' visibility derived from HandoffMode. Bind(group) runs each time the holder is
 * attached to a group and sets the state text and colour style directly.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Application.Domain;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;
using WelneRo.Framework.Ordering;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders
{
	public class RecentOrderFooterCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<RecentOrdersViewModel,RecentOrderItemViewModel>
	{
		private readonly InformationView _orderStateInformationView;
		private readonly TextView _orderTotalPriceTextView;
		private readonly RelativeLayout _deliveryFeeContainer;
		private readonly TextView _deliveryFeeTitleTextView;
		private readonly TextView _deliveryFeeTextView;

		public RecentOrderFooterCellViewHolder(View itemView) : base(itemView)
		{
			this._orderStateInformationView = this.ItemView.FindViewById<InformationView>(Resource.Id.orderStateInformationView);
			this._orderTotalPriceTextView = this.ItemView.FindViewById<TextView>(Resource.Id.orderTotalPriceTextView);
			this._deliveryFeeContainer = this.ItemView.FindViewById<RelativeLayout>(Resource.Id.deliveryFeeContainer);
			this._deliveryFeeTitleTextView = this.ItemView.FindViewById<TextView>(Resource.Id.deliveryFeeTitleTextView);
			this._deliveryFeeTextView = this.ItemView.FindViewById<TextView>(Resource.Id.deliveryFeeTextView);

			// The title is a fixed resource string rather than a binding, so it is set once here
			// and stays correct when the holder is recycled for another order.
			this._deliveryFeeTitleTextView.Text = Strings.RecentOrder_Delivery_Fee_Type;
		}
		
		public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			// Visibility comes from HandoffMode through OrderTypeToVisibilityValueConverter with
			// HandoffMode.Dispatch as its parameter; the state panel below uses the same converter
			// with PickUpWindow, so the two rows depend on different handoff modes.
			bindingSet.Bind(this._deliveryFeeContainer).For(v => v.VisibilityBinding())
				.To(vm => vm.HandoffMode)
				.WithConversion<OrderTypeToVisibilityValueConverter>(HandoffMode.Dispatch);
			bindingSet.Bind(this._deliveryFeeTextView).For(v => v.TextBinding()).To(vm => vm.DeliveryFee);
			
			bindingSet.Bind(this._orderTotalPriceTextView).For(v => v.TextBinding()).To(vm => vm.TotalCostText);

			bindingSet.Bind(this._orderStateInformationView).For(v => v.VisibilityBinding())
				.To(vm => vm.HandoffMode)
				.WithConversion<OrderTypeToVisibilityValueConverter>(HandoffMode.PickUpWindow);
		}

		public override void Bind(RecentOrderItemViewModel group)
		{
			base.Bind(group);
			
			// The state text and style are assigned directly on every group bind, so a recycled
			// holder replaces the previous order's text and style instead of keeping them.
			this._orderStateInformationView.InformationTextView.Text = group.OrderStateText;
			// Completed orders get the valid style and Canceled the error style; any other state,
			// including states added later, falls back to the warning style.
			switch (group.OrderState)
			{
				case OrderState.Completed:
					this._orderStateInformationView.SetValidStlye();
					break;
				case OrderState.Canceled:
					this._orderStateInformationView.SetErrorStlye();
					break;
				default:
					this._orderStateInformationView.SetWarningStlye();
					break;
			}
		}
	}
}
