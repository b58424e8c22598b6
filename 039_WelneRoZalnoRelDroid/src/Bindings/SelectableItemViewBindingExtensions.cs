/*
 * Binds a bool to any view that implements ISelectableItemView, through its SetIsSelected method.
 * Because the binding is typed on the interface, each view type decides how its selected state
 * looks.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class SelectableItemViewBindingExtensions
    {
        public static TargetItemBinding<ISelectableItemView, bool> IsSelectedBinding(
            this IItemReference<ISelectableItemView> selectableItemView)
        {
            return new TargetItemOneWayCustomBinding<ISelectableItemView, bool>(
                selectableItemView,
                (view, value) => view.SetIsSelected(value),
                () => "IsSelected");
        }
    }
}
