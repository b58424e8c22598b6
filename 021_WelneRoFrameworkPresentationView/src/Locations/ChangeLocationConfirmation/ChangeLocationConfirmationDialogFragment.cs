/*
 * Shows a flyout dialog that asks the user to confirm a location change, and connects it to a
 * ChangeLocationConfirmationViewModel through FlexiMvvm bindings. NewInstance puts the parameters
 * into the fragment's argument bundle. OnCreateDialog inflates the layout, with a theme if one is
 * found, places it in a FlyoutDialog and stores the button and two view holders. Bind then
 * connects those stored views to the view model. Bind therefore depends on OnCreateDialog having
 * run first, because the properties it binds are only assigned there.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettings;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using static FlexiMvvm.Views.BundleExtensions;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    [Theme(Desired = "Flyout")]
    public class ChangeLocationConfirmationDialogFragment : BindableDialogFragmentBase<ChangeLocationConfirmationViewModel,
        ChangeLocationConfirmationParameters>
    {
        public FrameworkButton ChangeButton { get; private set; }

        public LocationSettingsViewHolder LocationSettingsViewHolder { get; private set; }

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; private set; }

        /// <summary>
        /// The parameters go into Arguments rather than a constructor because the fragment
        /// framework keeps the argument bundle when it recreates the fragment, so the parameters
        /// survive recreation.
        /// </summary>
        public static ChangeLocationConfirmationDialogFragment NewInstance(ChangeLocationConfirmationParameters parameters)
        {
            var fragment = new ChangeLocationConfirmationDialogFragment();

            var args = new Bundle();
            args.PutParameters(parameters);

            fragment.Arguments = args;

            return fragment;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;

            // When TryGetTheme finds a theme resource for this fragment, its id is passed to
            // Inflate. Otherwise the layout is inflated plainly with no parent.
            var hasTheme = ThemeManager.TryGetTheme(this, out var themeResId);

            if (hasTheme)
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_change_location_confirmation, null, false, themeResId);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_change_location_confirmation, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);

            // Views are looked up on the dialog only after SetContentView, because before that the
            // dialog has no content to search. The activity indicator view is taken from the
            // FlyoutDialog itself rather than from the inflated layout.
            ChangeButton = dialog.FindViewById<FrameworkButton>(Resource.Id.change_location_confirmation_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);
            LocationSettingsViewHolder = new LocationSettingsViewHolder(dialog.FindViewById(Resource.Id.change_location_confirmation_location_settings_view));

            return dialog;
        }

        public override void Bind(BindingSet<ChangeLocationConfirmationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The two holders receive child view models, so their own Bind methods handle the
            // views inside them.
            bindingSet.Bind(ChangeButton).For(v => v.ClickBinding()).To(vm => vm.ChangeLocationCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(LocationSettingsViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.LocationSettings);

        }
    }
}
