/*
 * Shows an alternative screen state as a recycler list item: the item view is wrapped in an inner
 * state view holder, and each Bind passes the item's view model on to it.
 */
using Android.Views;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Mitenex.Droid.Views.Shared.Controls
{
	public class EmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, AlternativeScreenStateComponentViewModel>
	{
		public EmptyStateItemViewHolder(ScrollableAlternativeScreenStateComponent itemView) : base(itemView)
		{
			// Created once per holder and reused for every later item bound to it.
			EmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(itemView);
		}

		public ScrollableAlternativeScreenStateComponentViewHolder EmptyStateViewHolder { get; private set; }

		public override void Bind(AlternativeScreenStateComponentViewModel item)
		{
			base.Bind(item);
			EmptyStateViewHolder.SetViewModel(item);
		}
	}
}
