/*
 * Drives a view's validation display through two one-way bindings on the IViewWithValidateState
 * interface: a boolean passed to SetValidateSuccessState and a nullable message string passed to
 * SetValidateMessageText. Any view implementing the interface can be the target, and each binding
 * reports the name of the method it calls.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ViewWithValidateStateBindingExtensions
    {
        public static TargetItemBinding<IViewWithValidateState, bool> SetValidateSuccessStateBinding(this IItemReference<IViewWithValidateState> viewReference)
        {
            return new TargetItemOneWayCustomBinding<IViewWithValidateState, bool>(
                viewReference,
                (view, value) => view.SetValidateSuccessState(value),
                () => nameof(IViewWithValidateState.SetValidateSuccessState));
        }

        public static TargetItemBinding<IViewWithValidateState, string?> SetValidateMessageTextBinding(this IItemReference<IViewWithValidateState> viewReference)
        {
            return new TargetItemOneWayCustomBinding<IViewWithValidateState, string?>(
                viewReference,
                (view, text) => view.SetValidateMessageText(text),
                () => nameof(IViewWithValidateState.SetValidateMessageText));
        }
    }
}
