/*
 * Binds the header row of one recent-order section: the date title, the order-type icon and label,
 * and an add-to-basket control. The icon and label follow the view model through bindings, while
 * the title and the control's accessibility description are set on each group bind. Tapping the
 * control runs the parent list view model's AddToBasketCommand with the order currently bound to
 * this holder.
 */
using System;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders
{
	public class RecentOrderHeaderCellViewHolder : RecyclerViewBindableSectionHeaderFooterViewHolder<RecentOrdersViewModel,RecentOrderItemViewModel>
	{
		private readonly TextView _titleTextView;
		private readonly LinearLayout _addToBasketLinearLayout;
		private readonly TextView _orderTypeTextView;
		private readonly ImageView _orderTypeImageView;

		public RecentOrderHeaderCellViewHolder(View itemView) : base(itemView)
		{
			this._titleTextView = this.ItemView.FindViewById<TextView>(Resource.Id.titleTextView);
			this._addToBasketLinearLayout = this.ItemView.FindViewById<LinearLayout>(Resource.Id.addToBasketLinearLayout);
			this._orderTypeTextView = this.ItemView.FindViewById<TextView>(Resource.Id.orderTypeTextView);
			this._orderTypeImageView = this.ItemView.FindViewById<ImageView>(Resource.Id.orderTypeImageView);

			// The click handler is subscribed once, and it reads Group when the tap happens, so a
			// recycled holder always acts on the order it currently shows.
			this._addToBasketLinearLayout.ClickWeakSubscribe(AddToBasketClickEventHandler);
		}
		
		public override void Bind(BindingSet<RecentOrderItemViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			// The icon's image resource id is derived from HandoffMode by
			// OrderTypeToImageResourceIdValueConverter, so the icon changes with the handoff mode
			// and not with the label text.
			bindingSet.Bind(this._orderTypeImageView).For(v => v.SetImageResourceBinding()).To(vm => vm.HandoffMode).WithConversion<OrderTypeToImageResourceIdValueConverter>();
			bindingSet.Bind(this._orderTypeTextView).For(v => v.TextBinding()).To(vm => vm.OrderTypeValue);
		}

		public override void Bind(RecentOrderItemViewModel group)
		{
			base.Bind(group);
			
			// The description is the text accessibility services read for the control, so it is
			// refreshed together with the title for each order.
			this._addToBasketLinearLayout.ContentDescription = group.AddToBasketButtonDescription;
			this._titleTextView.Text = group.DateText;
		}

		private void AddToBasketClickEventHandler(object sender, EventArgs e)
		{
			ItemsContext.AddToBasketCommand.Execute(Group);
		}
	}
}
