/*
 * Creates a one-way custom binding that copies a bound bool into InlineMessageView.IsImportant.
 */
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class InlineMessageViewBindingExtensions
    {
        public static TargetItemBinding<InlineMessageView, bool> IsImportantBinding(this IItemReference<InlineMessageView> viewReference)
        {
            // Each bound value is written straight to the property; the nameof lambda supplies the
            // binding's name.
            return new TargetItemOneWayCustomBinding<InlineMessageView, bool>(viewReference,
                (view, value) => view.IsImportant = value, () => nameof(InlineMessageView.IsImportant));
        }
    }
}
