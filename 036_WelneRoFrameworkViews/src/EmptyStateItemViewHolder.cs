/*
 * Item view holder for a list row that shows an empty state view and an activity indicator. The
 * constructor finds both child views in the row layout and wraps each in its own view holder. Bind
 * then passes the item view model's two child view models to those holders.
 */
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using Android.Views;

namespace WelneRo.Framework.Views
{
	public sealed class EmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, EmptyStateItemViewModel>
	{
		public EmptyStateItemViewHolder(View itemView)
			: base(itemView)
		{
			var emptyStateView = itemView.FindViewById<EmptyStateView>(Resource.Id.empty_state_item_empty_state_view).NotNull();
			EmptyStateViewHolder = new EmptyStateViewHolder(emptyStateView);

			var activityIndicatorView = itemView.FindViewById<ActivityIndicatorView>(Resource.Id.empty_state_item_activity_indicator_view).NotNull();
			ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
		}

		private EmptyStateViewHolder EmptyStateViewHolder { get; }

		private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; }

		public override void Bind(BindingSet<EmptyStateItemViewModel> bindingSet)
		{
			// The base bindings run first, and then the two nested holders are bound.
			base.Bind(bindingSet);

			// Binds the nested holder's view model to the item's EmptyStateViewModel; the next
			// statement does the same for the activity indicator.
			bindingSet
				.Bind(EmptyStateViewHolder)
				.For(v => v.SetViewModelBinding<EmptyStateViewModel>())
				.To(vm => vm.EmptyStateViewModel);

			bindingSet
				.Bind(ActivityIndicatorViewHolder)
				.For(v => v.SetViewModelBinding<ActivityIndicatorViewModel>())
				.To(vm => vm.ActivityIndicatorViewModel);
		}
	}
}
