/*
 * Adds a SetSelectedStateBinding extension for modifier list item references, building a one-way
 * custom item binding that pushes each bound bool into ModifierItemViewHolder.SetSelectedState.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Menu.SelectModifier;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class ModifierViewHolderBindingExtensions
    {
        public static TargetItemBinding<ModifierItemViewHolder, bool> SetSelectedStateBinding(
            this IItemReference<ModifierItemViewHolder> viewReference)
        {
            // The last lambda returns the method name through nameof, so renaming SetSelectedState
            // updates this name at compile time.
            return new TargetItemOneWayCustomBinding<ModifierItemViewHolder, bool>(viewReference, (view, isSelected) => view.SetSelectedState(isSelected), () => nameof(ModifierItemViewHolder.SetSelectedState));
        }
    }
}
