/*
 * Shows the delivery-instructions prompt as a flyout dialog and binds it to its view model.
 * NewInstance stores the parameters in the fragment's Arguments bundle. OnCreateDialog inflates
 * the shared prompt layout, fills in the title and button text, and keeps references to the
 * confirm button and the text input. Bind then connects those stored views to the view model. Bind
 * reads views captured in OnCreateDialog, so the dialog must be created before binding.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using static WelneRo.Framework.Presentation.Resource;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions
{
    [Theme(Desired = "Flyout")]
    public class DeliveryInstructionsDialogFragment : BindableDialogFragmentBase<DeliveryInstructionsViewModel, DeliveryInstructionsParameters>
    {
        /// <summary>
        /// Assigned in OnCreateDialog. It wraps the prompt's text input so the whole input can be
        /// bound to a single view model in Bind.
        /// </summary>
        private FrameworkTextInputLayoutViewHolder DeliveryInstructionsTextInputLayoutViewHolder { get; set; }

        private FrameworkButton ConfirmButton { get; set; }

        /// <summary>
        /// Parameters go into the Arguments bundle rather than a constructor, so Android can
        /// restore them when it recreates the fragment through its parameterless constructor.
        /// </summary>
        public static DeliveryInstructionsDialogFragment NewInstance(DeliveryInstructionsParameters parameters)
        {
            var fragment = new DeliveryInstructionsDialogFragment();

            var args = new Bundle();
            args.PutParameters(parameters);

            fragment.Arguments = args;

            return fragment;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View? view;

            // When a theme resolves for this fragment, the layout is inflated with that theme id;
            // otherwise the plain overload inflates it unthemed.
            if (ThemeManager.TryGetTheme(this, out var themeId))
            {
                view = Activity.LayoutInflater.Inflate(Layout.prompt, null, false, themeId);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Layout.prompt, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);

            // The prompt layout is shared with other prompts, so its title and button text are set
            // here in code. The ! assumes the layout contains these ids.
            dialog.FindViewById<TextView>(Resource.Id.prompt_title_text_view)!.SetText(String.delivery_instructions_title);

            ConfirmButton = dialog.FindViewById<FrameworkButton>(Resource.Id.prompt_confirm_button)!;
            ConfirmButton.SetText(String.delivery_instructions_confirm);

            var customTextInputLayout = dialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.prompt_customtextinputlayout);
            DeliveryInstructionsTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(customTextInputLayout!);

            return dialog;
        }

        public override void Bind(BindingSet<DeliveryInstructionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Binds the whole input holder to the text input view model rather than binding
            // individual text properties.
            bindingSet.Bind(DeliveryInstructionsTextInputLayoutViewHolder)
                        .For(v => v.SetViewModelBinding())
                        .To(vm => vm.DeliveryInstructionsTextInputViewModel);

            bindingSet.Bind(ConfirmButton)
                        .For<View, object>(v => v.ClickBinding())
                        .To(vm => vm.ConfirmDeliveryInstructionsCommand);
        }
    }
}
