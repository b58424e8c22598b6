/*
 * Shows a flyout dialog where the user either confirms the current location or asks to change it.
 * It reuses ChangeLocationConfirmationViewModel and its parameters type. NewInstance packs the
 * parameters into Arguments. OnCreateDialog inflates dialog_location_confirmation into a
 * FlyoutDialog and keeps references to two buttons and two view holders. Bind attaches those to
 * the view model's commands and child view models, so it depends on OnCreateDialog having assigned
 * them first.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Dialogs;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettings;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using static FlexiMvvm.Views.BundleExtensions;
using FlyoutDialog = WelneRo.Framework.Presentation.Views.Dialogs.FlyoutDialog;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationConfirmation
{
    [Theme(Desired = "Flyout")]
    public class LocationConfirmationDialogFragment : BindableDialogFragmentBase<ChangeLocationConfirmationViewModel, ChangeLocationConfirmationParameters>
    {
        public FrameworkButton ChangeButton { get; private set; }

        public FrameworkButton ConfirmButton { get; private set; }

        public LocationSettingsViewHolder InfoViewHolder { get; private set; }

        public ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; private set; }

        public static LocationConfirmationDialogFragment NewInstance(ChangeLocationConfirmationParameters parameters)
        {
            var fragment = new LocationConfirmationDialogFragment();

            var args = new Bundle();
            args.PutParameters(parameters);

            fragment.Arguments = args;

            return fragment;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            View view;

            // If a theme resource is found for this fragment, its id is used for inflation;
            // otherwise the layout is inflated without one and without a parent view.
            var hasTheme = ThemeManager.TryGetTheme(this, out var themeResId);

            if (hasTheme)
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_location_confirmation, null, false, themeResId);
            }
            else
            {
                view = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_location_confirmation, null);
            }

            var dialog = new FlyoutDialog(Activity);
            dialog.SetContentView(view);

            // These lookups search the dialog's content, so they must follow SetContentView. The
            // ids belong to this layout, not to the change-confirmation layout.
            ChangeButton = dialog.FindViewById<FrameworkButton>(Resource.Id.location_confirmation_change_button);
            ConfirmButton = dialog.FindViewById<FrameworkButton>(Resource.Id.location_confirmation_confirm_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);
            InfoViewHolder = new LocationSettingsViewHolder(dialog.FindViewById(Resource.Id.location_confirmation_location_settings_view));

            return dialog;
        }

        public override void Bind(BindingSet<ChangeLocationConfirmationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Both buttons call commands on the same view model: ChangeButton runs
            // ChangeLocationCommand and ConfirmButton runs StartOrderCommand. Which action each
            // button starts is decided only by these two lines.
            bindingSet.Bind(ChangeButton).For(v => v.ClickBinding()).To(vm => vm.ChangeLocationCommand);
            bindingSet.Bind(ConfirmButton).For(v => v.ClickBinding()).To(vm => vm.StartOrderCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            // InfoViewHolder is a LocationSettingsViewHolder, so whether its info button is shown
            // depends on the IsConfirmLocation value of the LocationSettings child view model.
            bindingSet.Bind(InfoViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.LocationSettings);

        }
    }
}
