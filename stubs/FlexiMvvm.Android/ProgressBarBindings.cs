// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings): the progress bar's progress binding,
// written from the project's calls.
using Android.Widget;
using FlexiMvvm.Bindings.Custom;

namespace FlexiMvvm.Bindings
{
    public static class ProgressBarBindings
    {
        public static TargetItemBinding<ProgressBar, int> ProgressBinding(this IItemReference<ProgressBar> viewReference)
            => new TargetItemOneWayCustomBinding<ProgressBar, int>(viewReference, (view, value) => view.Progress = value, () => "Progress");
    }
}
