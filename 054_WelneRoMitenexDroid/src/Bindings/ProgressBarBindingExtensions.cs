/*
 * A single one-way binding that writes a bound int into ProgressBar.Max, the upper end of the
 * bar's range.
 */
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Presentation.ViewModels.Login;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class ProgressBarBindingExtensions
    {
        /// <summary>
        /// Progress is drawn relative to Max, so with Max 200 a progress of 50 fills a quarter of
        /// the bar.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<ProgressBar, int> MaxBinding(
            [NotNull] this IItemReference<ProgressBar> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ProgressBar, int>(
                viewReference,
                (view, value) => view.Max = value,
                () => nameof(ProgressBar.Max));
        }
    }
}
