/*
 * Adds a FlexiMvvm one-way binding target for edit-text view holders in item lists, so a bound
 * string is pushed into the holder's error message.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Ios.Bindings
{
    public static class CustomEditTextViewHolderBindingExtensions
    {
        public static TargetItemBinding<CustomEditTextViewHolder<TViewModel>, string> SetErrorMessageBinding<TViewModel>(this IItemReference<CustomEditTextViewHolder<TViewModel>> viewReference)
            where TViewModel : TextFieldItemViewModel
        {
            // The last argument gives the SetErrorMessage name as the binding's target name.
            return new TargetItemOneWayCustomBinding<CustomEditTextViewHolder<TViewModel>, string>(

                viewReference,

                (view, errorMessage) =>
                {
                    // Each value arriving from the source, null included, goes straight to
                    // SetErrorMessage.
                    view.SetErrorMessage(errorMessage);
                },

                () => nameof(CustomEditTextViewHolder<TViewModel>.SetErrorMessage));
        }
    }
}
