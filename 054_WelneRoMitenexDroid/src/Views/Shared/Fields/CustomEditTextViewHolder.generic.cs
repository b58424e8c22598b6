/*
 * Non-generic form of the text-field holder, fixed to the base TextFieldItemViewModel for callers
 * that need no subtype.
 */
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;

namespace WelneRo.Mitenex.Droid.Views.Shared.Fields
{
    public class CustomEditTextViewHolder : CustomEditTextViewHolder<TextFieldItemViewModel>
    {
        public CustomEditTextViewHolder(Android.Views.View view) : base(view)
        {
        }
    }
}
