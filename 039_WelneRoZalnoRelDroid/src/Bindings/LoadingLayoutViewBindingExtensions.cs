/*
 * Provides one-way bindings that push a view model's bool into the IsLoading property of the
 * loading layout and of the loading-aware button. The two methods differ only in their target
 * type, and each labels its binding "IsLoading".
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
	public static class LoadingLayoutViewBindingExtensions
	{
		public static TargetItemBinding<LoadingLayoutView, bool> IsLoadingBinding(
			this IItemReference<LoadingLayoutView> loadingLayoutReference)
		{
			return new TargetItemOneWayCustomBinding<LoadingLayoutView, bool>(
				loadingLayoutReference,
				(loadingLayout, value) => loadingLayout.IsLoading = value,
				() => "IsLoading");
		}

		public static TargetItemBinding<LoadingAwareButton, bool> IsLoadingBinding(
		   this IItemReference<LoadingAwareButton> loadingButtonReference)
		{
			return new TargetItemOneWayCustomBinding<LoadingAwareButton, bool>(
				loadingButtonReference,
				(loadingLayout, value) => loadingLayout.IsLoading = value,
				() => "IsLoading");
		}
	}
}
