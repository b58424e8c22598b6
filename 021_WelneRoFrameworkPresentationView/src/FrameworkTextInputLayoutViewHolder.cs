/*
 * Binds a FrameworkTextInputLayout, its EditText and its button to a TextInputViewModel, mostly
 * one property per binding. Text, input rules, secure entry, focus changes and button clicks flow
 * between the widgets and the view model, while the layout itself shows the hint, helper text,
 * counter, error and read-only state.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views
{
    public class FrameworkTextInputLayoutViewHolder : ViewHolderBase<FrameworkTextInputLayout, TextInputViewModel>
    {
        public FrameworkTextInputLayoutViewHolder(FrameworkTextInputLayout view) : base(view)
        {
        }

        public string Key { get; set; }

        public override void Bind(BindingSet<TextInputViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(this)
                .For(v => v.KeyBinding())
                .To(vm => vm.Key);

            bindingSet
                .Bind(View)
                .For(v => v.MarkReadonlyBinding())
                .To(vm => vm.IsReadOnly);

            bindingSet
                .Bind(View)
                .For(v => v.SetHintBinding())
                .To(vm => vm.Hint);

            bindingSet
                .Bind(View.EditText)
                .For(v => ((IItemReference<Android.Widget.TextView>)v).TextAndTextChangedBinding(false))
                .To(vm => vm.Text);

            bindingSet
                .Bind(View.EditText)
                .For(v => v.InputTypeBinding())
                .To(vm => vm.KeyboardType)
                .WithConversion<KeyboardTypeValueConverter>();

            bindingSet
                .Bind(View.EditText)
                .For(v => WelneRo.Framework.Views.EditTextBindingExtensions.AddMaskBinding(v))
                .To(vm => vm.Mask)
                .WithConversion<InputMaskValueConverter>();

            // Secure entry is applied as a transformation method produced by the converter from
            // IsSecure, so the stored text stays unmasked.
            bindingSet
                .Bind(View.EditText)
                .For(v => v.TransformationMethodBinding())
                .To(vm => vm.IsSecure)
                .WithConversion<PasswordTransformationMethodValueConverter>();

            bindingSet
                .Bind(View.EditText)
                .For(v => v.SetAllowedCharactersBinding())
                .To(vm => vm.AllowedCharacters);

            // ViewModel?.Key is read once, when Bind runs. If ViewModel is null at that moment the
            // parameter is null, and later changes to Key are not passed to the command.
            bindingSet
                .Bind(View.EditText)
                .For(v => v.FocusChangeBinding())
                .To(vm => vm.FocusChangeCommand)
                .WithCommandParameter(ViewModel?.Key);

            // Button clicks go to the view model's Command.
            bindingSet
                .Bind(View.Button)
                .For(v => v.ClickBinding(true))
                .To(vm => vm.Command);
            
            bindingSet
                .Bind(View)
                .For(v => v.SetHelperTextBinding())
                .To(vm => vm.HelperText);
            
            bindingSet
                .Bind(View)
                .For(v => v.SetCounterMaxLengthBinding())
                .To(vm => vm.CounterMaxLength);
            
            bindingSet
                .Bind(View)
                .For(v => v.SetErrorMessageBinding())
                .To(vm => vm.ErrorMessage);
        }
    }
}
