/*
 * Shows a special-instructions prompt as a flyout. NewInstance stores the parameters in the
 * fragment arguments. OnCreateDialog inflates the shared prompt layout, wraps it in a
 * FlyoutDialog, and sets the title and confirm texts. Bind connects the text input holder and the
 * confirm button to the view model, using the views found in OnCreateDialog. Bind therefore
 * depends on the dialog having been created first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.SpecialInstructions
{
    [Theme(Desired = "Flyout")]
    public class SpecialInstructionsDialogFragment : BindableDialogFragmentBase<SpecialInstructionsViewModel, SpecialInstructionsParameters>
    {
        FrameworkTextInputLayoutViewHolder SpecialInstructionsTextInputLayoutViewHolder { get; set; }

        FrameworkButton ConfirmButton { get; set; }

        public static SpecialInstructionsDialogFragment NewInstance(SpecialInstructionsParameters parameters)
        {
            var dialogFragment = new SpecialInstructionsDialogFragment();

            // Putting the parameters in Arguments, rather than in a field, lets them survive when
            // Android recreates the fragment.
            var bundle = new Bundle();
            bundle.PutParameters(parameters);
            dialogFragment.Arguments = bundle;

            return dialogFragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View promptView;

            // When a theme is found, its id is passed to inflation; otherwise the prompt is
            // inflated with the activity's own styling.
            if (ThemeManager.TryGetTheme(this, out int themeId))
            {
                promptView = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null, false, themeId);
            }
            else
            {
                promptView = Activity.LayoutInflater.Inflate(Resource.Layout.prompt, null);
            }

            var promptDialog = new FlyoutDialog(Activity);
            // FlyoutDialog places promptView inside its own flyout layout. The FindViewById calls
            // below search the dialog's whole tree, which includes the prompt's views.
            promptDialog.SetContentView(promptView);

            var titleTextView = promptDialog.FindViewById<TextView>(Resource.Id.prompt_title_text_view);
            titleTextView.SetText(Resource.String.special_instructions_title);

            ConfirmButton = promptDialog.FindViewById<FrameworkButton>(Resource.Id.prompt_confirm_button);
            ConfirmButton.SetText(Resource.String.special_instructions_confirm);

            var promptTextInputLayout = promptDialog.FindViewById<FrameworkTextInputLayout>(Resource.Id.prompt_customtextinputlayout);
            // Wrapping the layout in a view holder lets Bind attach a whole text-input view model
            // with one binding.
            SpecialInstructionsTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(promptTextInputLayout);

            return promptDialog;
        }

        public override void Bind(BindingSet<SpecialInstructionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SpecialInstructionsTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.SpecialInstractionsTextInputViewModel);

            bindingSet.Bind(ConfirmButton).For(v => v.ClickBinding()).To(vm => vm.ConfirmSpecialInstructionsCommand);
        }
    }
}
