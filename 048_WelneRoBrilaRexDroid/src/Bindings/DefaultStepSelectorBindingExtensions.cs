using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.Default;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// One-way bool bindings that forward the selection, active and completion flags of a combo
    /// wizard step to the default step selector view holder.
    /// </summary>
    public static class DefaultStepSelectorBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="DefaultStepSelectorItemViewHolder.SetSelectionState"/> binding definition that
        /// allows to automatically update an <see cref="DefaultStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="DefaultStepSelectorItemViewHolder.SetSelectionState"/> binding definition.</returns>
        public static TargetItemBinding<DefaultStepSelectorItemViewHolder, bool> SetSelectionStateBinding(
            this IItemReference<DefaultStepSelectorItemViewHolder> buttonReference)
        {
            // Calls SetSelectionState on each source change instead of setting a property. The
            // binding name is that method's name, so renaming the method renames the binding.
            return new TargetItemOneWayCustomBinding<DefaultStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetSelectionState(value),
                propertyName: () => nameof(DefaultStepSelectorItemViewHolder.SetSelectionState));
        }

        /// <summary>
        /// Returns <see cref="DefaultStepSelectorItemViewHolder.SetActiveState"/> binding definition that
        /// allows to automatically update an <see cref="DefaultStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="DefaultStepSelectorItemViewHolder.SetActiveState"/> binding definition.</returns>
        public static TargetItemBinding<DefaultStepSelectorItemViewHolder, bool> SetActiveStateBinding(
            this IItemReference<DefaultStepSelectorItemViewHolder> buttonReference)
        {
            // Same pattern for the active flag. It is bound independently of selection and
            // completion, so the holder can receive the three flags in any combination.
            return new TargetItemOneWayCustomBinding<DefaultStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetActiveState(value),
                propertyName: () => nameof(DefaultStepSelectorItemViewHolder.SetActiveState));
        }

        /// <summary>
        /// Returns <see cref="DefaultStepSelectorItemViewHolder.SetCompletionState"/> binding definition that
        /// allows to automatically update an <see cref="DefaultStepSelectorItemViewHolder"/> from the
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="buttonReference">The button reference.</param>
        /// <returns>A <see cref="DefaultStepSelectorItemViewHolder.SetCompletionState"/> binding definition.</returns>
        public static TargetItemBinding<DefaultStepSelectorItemViewHolder, bool> SetCompletionStateBinding(
            this IItemReference<DefaultStepSelectorItemViewHolder> buttonReference)
        {
            // The completion flag is forwarded unchanged. How it interacts with the other two
            // states is decided inside the holder.
            return new TargetItemOneWayCustomBinding<DefaultStepSelectorItemViewHolder, bool>(
                itemReference: buttonReference,
                setAction: (viewHolder, value) => viewHolder.SetCompletionState(value),
                propertyName: () => nameof(DefaultStepSelectorItemViewHolder.SetCompletionState));
        }
    }
}
