using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// The same three one-way bool bindings as DefaultStepSelectorBindingExtensions, aimed at the
    /// extended step selector view holder.
    /// </summary>
    public static class ExtendedStepSelectorBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="ExtendedStepSelectorItemViewHolder.SetSelectionState"/> binding definition that
        /// allows to automatically update an <see cref="ExtendedStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="ExtendedStepSelectorItemViewHolder.SetSelectionState"/> binding definition.</returns>
        public static TargetItemBinding<ExtendedStepSelectorItemViewHolder, bool> SetSelectionStateBinding(
            this IItemReference<ExtendedStepSelectorItemViewHolder> buttonReference)
        {
            // Calls SetSelectionState with the source bool on every change. The binding name is
            // the method's name, so a rename in the holder renames the binding too.
            return new TargetItemOneWayCustomBinding<ExtendedStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetSelectionState(value),
                propertyName: () => nameof(ExtendedStepSelectorItemViewHolder.SetSelectionState));
        }

        /// <summary>
        /// Returns <see cref="ExtendedStepSelectorItemViewHolder.SetActiveState"/> binding definition that
        /// allows to automatically update an <see cref="ExtendedStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="ExtendedStepSelectorItemViewHolder.SetActiveState"/> binding definition.</returns>
        public static TargetItemBinding<ExtendedStepSelectorItemViewHolder, bool> SetActiveStateBinding(
            this IItemReference<ExtendedStepSelectorItemViewHolder> buttonReference)
        {
            // The active flag is bound on its own. Nothing ties it to selection or completion
            // here, so any combination can reach the holder.
            return new TargetItemOneWayCustomBinding<ExtendedStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetActiveState(value),
                propertyName: () => nameof(ExtendedStepSelectorItemViewHolder.SetActiveState));
        }

        /// <summary>
        /// Returns <see cref="ExtendedStepSelectorItemViewHolder.SetCompletionState"/> binding definition that
        /// allows to automatically update an <see cref="ExtendedStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="ExtendedStepSelectorItemViewHolder.SetCompletionState"/> binding definition.</returns>
        public static TargetItemBinding<ExtendedStepSelectorItemViewHolder, bool> SetCompletionStateBinding(
            this IItemReference<ExtendedStepSelectorItemViewHolder> buttonReference)
        {
            // The completion flag is forwarded unchanged and never read back. Combining it with
            // the other states is the holder's job.
            return new TargetItemOneWayCustomBinding<ExtendedStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetCompletionState(value),
                propertyName: () => nameof(ExtendedStepSelectorItemViewHolder.SetCompletionState));
        }
    }
}
