/*
 * One-way binding that forwards each bound WelcomeSection value to the selector view holder's
 * ChangeSectionSelection.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Welcome;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class WelcomeSectionSelectorViewHolderBindingExtensions
    {
        /// <summary>
        /// Every source update calls ChangeSectionSelection with the new section; the binding keeps
        /// no state of its own, and a selection made by the user does not flow back through it.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<WelcomeSectionSelectorViewHolder, WelcomeSection>
        ChangeSectionSelectionBinding(
            [NotNull] this IItemReference<WelcomeSectionSelectorViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<WelcomeSectionSelectorViewHolder, WelcomeSection>(
                viewReference,
                (view, value) => view.ChangeSectionSelection(value),
                () => nameof(WelcomeSectionSelectorViewHolder.ChangeSectionSelection));
        }
    }
}
