/*
 * Shows a logout confirmation as a bottom overlay dialog with a logout button, a stay-in button
 * and an activity indicator, driven by a LogoutViewModel. OnCreateDialog builds the dialog and
 * stores the buttons and indicator holder in properties. Bind then wires those stored views to the
 * view model's commands and state. Bind reads the properties set in OnCreateDialog and the
 * fragment's Dialog, so the dialog has to be created before the bindings are set up.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.Containers;
using WelneRo.BrilaRex.Presentation.ViewModels.Logout;

namespace WelneRo.BrilaRex.Droid.Views.Logout;

public class LogoutDialogFragment : BindableDialogFragmentBase<LogoutViewModel>
{
    private Button LogoutButton { get; set; }
    private Button StayInButton { get; set; }
    private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

    public static LogoutDialogFragment NewInstance()
    {
        return new LogoutDialogFragment();
    }

    public override Dialog OnCreateDialog(Bundle savedInstanceState)
    {
        // The layout is inflated with no parent and then handed to the custom dialog with
        // SetContentView, which becomes its root.
        View view = Activity!.LayoutInflater!.Inflate(Resource.Layout.logout_dialog_view, null);
        var dialog = new BottomOverlayDialog(Activity);
        dialog.SetContentView(view);

        LogoutButton = dialog.FindViewById<Button>(Resource.Id.logout);
        StayInButton = dialog.FindViewById<Button>(Resource.Id.stay_in);
        // The indicator comes from the BottomOverlayDialog itself, not from the inflated layout,
        // so it is tied to the dialog.
        ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(dialog.ActivityIndicatorView);

        return dialog;
    }

    public override void Bind(FlexiMvvm.Bindings.BindingSet<LogoutViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(LogoutButton).For(v => v.ClickBinding())
            .To(vm => vm.LogoutCommand);
        // This keeps the dialog open while logout runs: when IsLogoutInProgress turns true, the
        // lambda calls SetCanceledOnTouchOutside(false), and when it turns false again, outside
        // touches can dismiss the dialog.
        bindingSet.Bind(Dialog!).For(v => v.GenericOneWayBinding<Dialog, bool>((dialog, isBusy) => { dialog.SetCanceledOnTouchOutside(!isBusy); }))
                        .To(vm => vm.IsLogoutInProgress);

        bindingSet.Bind(StayInButton).For(v => v.ClickBinding())
            .To(vm => vm.CancelCommand);

        bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.ActivityIndicatorViewModel);
    }
}
