/*
 * Connects a CustomTextInputLayout to a TextFieldItemViewModel through FlexiMvvm bindings. The
 * inner EditText carries the text value and keyboard type, and the surrounding layout shows hint,
 * error, helper text, key, counter limit, read mode and secure entry, all registered in Bind after
 * the base class's bindings.
 */
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.BrilaRex.Droid.Bindings;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;
using Google.Android.Material.TextField;

namespace WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField
{
    public class CustomTextInputLayoutViewHolder : ViewHolderBase<CustomTextInputLayout, TextFieldItemViewModel>
    {
        public CustomTextInputLayoutViewHolder(CustomTextInputLayout view) : base(view)
        {
        }

        public override void Bind(BindingSet<TextFieldItemViewModel> bindingSet)
        {
            // Base bindings are registered first, so skipping this call would drop whatever the
            // base class binds.
            base.Bind(bindingSet);

            // Binding for EditText child LITERALLY
            bindingSet
                .Bind(View.EditText)
                .For(e => e.TextAndTextChangedBinding())
                .To(vm => vm.Value);

            // The view-model's keyboard type goes through KeyboardTypeValueConverter before it
            // reaches the EditText.
            bindingSet
                .Bind(View.EditText)
                .For(e => e.KeyboardTypeBinding())
                .To(vm => vm.KeyboardType)
                .WithConversion<WelneRo.Framework.Views.TextInput.KeyboardTypeValueConverter>();

            // Bindings for TextInputLayout Container
            bindingSet
                .Bind(View)
                .For(e => e.HintTextBinding())
                .To(vm => vm.Placeholder);

            bindingSet
                .Bind(View)
                .For(e => e.ErrorBinding())
                .To(vm => vm.Error);

            // Hint feeds the helper text, while Placeholder above feeds the hint text.
            bindingSet
                .Bind(View)
                .For(e => e.HelperTextBinding())
                .To(vm => vm.Hint);

            bindingSet
                .Bind(View)
                .For(e => e.KeyBinding())
                .To(vm => vm.Key);

            // A null MaxCaracters becomes -1, so 50 sets CounterMaxLength to 50 and null sets it
            // to -1.
            bindingSet
                .Bind(View)
                .For(v => v.GenericOneWayBinding<CustomTextInputLayout, int?>(
                    (customLayout, value) =>
                        customLayout.CounterMaxLength = value ?? -1))
                .To(vm => vm.MaxCaracters);

            // Only the view-model value is copied onto the layout property; nothing is read back.
            bindingSet
                .Bind(View)
                .For(v => v.GenericOneWayBinding<CustomTextInputLayout, bool>(((customLayout, value) => customLayout.IsReadMode = value)))
                .To(vm => vm.IsReadMode);

            bindingSet
                .Bind(View)
                .For(v => v.GenericOneWayBinding<CustomTextInputLayout, bool>(((customLayout, value) => customLayout.SecureTextEntry = value)))
                .To(vm => vm.IsSecure);
        }
    }
}
