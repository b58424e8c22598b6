/*
 * Drives a text-field view model's input row on Android, showing either a helper line or an error
 * line under the input. The constructor finds the child views and sets the normal underline. Bind
 * ties the edit box's text, keyboard type, masking, length limit and allowed characters to the
 * view model, and binds ErrorMessage to the holder itself through SetErrorMessageBinding.
 */
using System;
using Android.Graphics;
using Android.Text;
using Android.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using KeyboardTypeValueConverter = WelneRo.Framework.Views.TextInput.KeyboardTypeValueConverter;
using WelneRo.Mitenex.Ios.Bindings;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;
using FlexiMvvm.Bindings;

namespace WelneRo.Mitenex.Droid.Views.Shared.Fields
{
    public class CustomEditTextViewHolder<TViewModel> : CustomFieldViewHolder<TViewModel>
        where TViewModel : TextFieldItemViewModel
    {
        /// <summary>
        /// Colour resource ids for the underline in its normal and error states; set once in the
        /// constructor and swapped by SetErrorMessage.
        /// </summary>
        private readonly int _underlineViewBackgroundColorResource;
        private readonly int _underlineViewErrorBackgroundColorResource;

        public CustomEditTextViewHolder(View view) : base(view)
        {
            EditText = view.FindViewById<Android.Widget.EditText>(2131296639);
            ErrorImageView = view.FindViewById<Android.Widget.ImageView>(2131296651);
            UnderlineView = view.FindViewById(2131297668);
            HelperTextView = view.FindViewById<Android.Widget.TextView>(2131296746);
            ErrorMessageTextView = view.FindViewById<Android.Widget.TextView>(2131296652);
            _underlineViewBackgroundColorResource = 2131034357;
            _underlineViewErrorBackgroundColorResource = 2131034221;
            // Sets the normal underline up front so the field looks error-free before any
            // ErrorMessage value arrives from the binding.
            UnderlineView.SetBackgroundResource(_underlineViewBackgroundColorResource);
        }

        public Android.Widget.EditText EditText { get; }
        private Android.Widget.ImageView ErrorImageView { get; }
        private View UnderlineView { get; }
        private Android.Widget.TextView HelperTextView { get; }
        private Android.Widget.TextView ErrorMessageTextView { get; }

        public void SetErrorMessage(string errorMessage)
        {
            // The text is assigned even when blank; a whitespace-only message such as " " counts
            // as no error, so it ends up in a hidden view.
            ErrorMessageTextView.Text = errorMessage;
            if (String.IsNullOrWhiteSpace(errorMessage))
            {
                ErrorImageView.Visibility = ViewStates.Gone;
                UnderlineView.SetBackgroundResource(_underlineViewBackgroundColorResource);
                HelperTextView.Visibility = ViewStates.Visible;
                ErrorMessageTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                ErrorImageView.Visibility = ViewStates.Visible;
                UnderlineView.SetBackgroundResource(_underlineViewErrorBackgroundColorResource);
                HelperTextView.Visibility = ViewStates.Gone;
                ErrorMessageTextView.Visibility = ViewStates.Visible;
            }
        }

        /// <inheritdoc />
        public override void Bind(BindingSet<TViewModel> bindingSet)
        {
            // Applies the base class bindings before adding the field-specific ones.
            base.Bind(bindingSet);

            bindingSet.Bind(EditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.Text);
            bindingSet.Bind(EditText).For(v => v.InputTypeBinding()).To(vm => vm.KeyboardType).WithConversion<KeyboardTypeValueConverter>();
            // IsSecure goes through the password converter to choose the edit box's transformation
            // method, which decides whether typed characters are masked.
            bindingSet.Bind(EditText).For(v => v.TransformationMethodBinding()).To(vm => vm.IsSecure).WithConversion<PasswordTransformationMethodValueConverter>();
            bindingSet.Bind(EditText).For(v => WelneRo.Framework.Views.EditTextBindingExtensions.SetMaxLengthBinding(v)).To(vm => vm.MaxLength);
            bindingSet.Bind(EditText).For(v => v.SetAllowedCharactersBinding()).To(vm => vm.AllowedCharacters);


            bindingSet.Bind(HelperTextView).For(v => v.TextBinding()).To(vm => vm.HelperText);
            
            // ErrorMessage is bound to the holder itself rather than to a child view.
            bindingSet.Bind(this).For(v => v.SetErrorMessageBinding()).To(vm => vm.ErrorMessage);
        }
    }
}
