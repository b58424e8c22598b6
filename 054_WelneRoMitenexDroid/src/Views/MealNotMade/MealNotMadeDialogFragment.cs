/*
 * Shows a bottom overlay dialog built from the meal_not_made layout, finds its continue and return
 * buttons, and binds each button's clicks to the matching command of MealNotMadeViewModel.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Droid.Views.Shared.Containers;
using WelneRo.Mitenex.Presentation.ViewModels.MealNotMade;

namespace WelneRo.Mitenex.Droid.Views.MealNotMade
{
    public class MealNotMadeDialogFragment : BindableDialogFragmentBase<MealNotMadeViewModel>
    {
        private Button ContinueButton
        {
            get; set;
        }

        private Button ReturnButton
        {
            get; set;
        }

        public static MealNotMadeDialogFragment NewInstance()
        {
            return new MealNotMadeDialogFragment();
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var contentView = Activity.LayoutInflater.Inflate(Resource.Layout.meal_not_made, null);

            var dialog = new BottomOverlayDialog(Activity);
            dialog.SetContentView(contentView);

            // The buttons are found through the dialog only after SetContentView has attached the
            // layout. Bind reads these properties, so it depends on this method having run first.
            ContinueButton = dialog.FindViewById<Button>( Resource.Id.continue_button );
            ReturnButton = dialog.FindViewById<Button>( Resource.Id.return_button );
            return dialog;
        }

        public override void Bind(BindingSet<MealNotMadeViewModel> bindingSet)
        {
            // Runs the base bindings first, then ties each button's click to its own command.
            base.Bind( bindingSet );

            bindingSet
                .Bind(ContinueButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueCommand);

            bindingSet
                .Bind(ReturnButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ReturnCommand);
        }
    }
}
