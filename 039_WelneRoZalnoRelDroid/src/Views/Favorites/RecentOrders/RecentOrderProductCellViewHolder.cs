/*
 * Binds one product row inside a recent-order section, showing the product name, its
 * customizations and its cost text from RecentOrderProductItemViewModel. All values come through
 * bindings, and the holder has no per-group logic of its own.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders
{
	public class RecentOrderProductCellViewHolder : RecyclerViewBindableItemViewHolder<RecentOrdersViewModel, RecentOrderProductItemViewModel>
	{
		private readonly TextView _nameTextView;
		private readonly TextView _customizationsTextView;
		private readonly TextView _priceTextView;

		public RecentOrderProductCellViewHolder(View itemView) : base(itemView)
		{
			this._nameTextView = ItemView.FindViewById<TextView>(Resource.Id.nameTextView);
			this._customizationsTextView = ItemView.FindViewById<TextView>(Resource.Id.customizationsTextView);
			this._priceTextView = ItemView.FindViewById<TextView>(Resource.Id.priceTextView);
		}
		
		public override void Bind(BindingSet<RecentOrderProductItemViewModel> bindingSet)
		{
			
			base.Bind(bindingSet);

			bindingSet.Bind(this._nameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
			
			bindingSet.Bind(this._customizationsTextView).For(v => v.TextBinding()).To(vm => vm.AllCustomizations);
			// The same AllCustomizations string drives both the text and, through
			// StringToGoneValueConverter, the visibility, so the two stay in step whenever the
			// value changes.
			bindingSet.Bind(this._customizationsTextView).For(v => v.VisibilityBinding()).To(vm => vm.AllCustomizations).WithConversion<StringToGoneValueConverter>();

			bindingSet.Bind(this._priceTextView).For(v => v.TextBinding()).To(vm => vm.CostText);
		}
	}
}
