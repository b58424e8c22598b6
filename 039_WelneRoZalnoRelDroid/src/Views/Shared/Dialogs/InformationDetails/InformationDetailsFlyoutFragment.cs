/*
 * Flyout dialog fragment that shows an information title and description with an activity
 * indicator, bound to InformationDetailsViewModel. OnCreateDialog inflates the themed layout,
 * builds the FlyoutDialog, finds the views and subscribes to the dialog's show event, and Bind
 * then links the views to the view model. On show, the dialog's bottom sheet gets a
 * DragDisablingBottomSheetCallback. Cancelling unsubscribes from the show event and runs the close
 * command.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Droid.Shared.Dialogs;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using Google.Android.Material.BottomSheet;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.InformationDetails;

[Theme(Desired = InformationDetailsTheme.Name)]
public class InformationDetailsFlyoutFragment : FlyoutFragmentBase<InformationDetailsViewModel,
    InformationDetailsParameters>
{
    private int _themeResourceId;
    
    /// <summary>
    /// The dialog is kept so that OnCancel can unsubscribe the show handler from the same instance
    /// it was added to.
    /// </summary>
    private FlyoutDialog? _dialog;
    private TextView TitleTextView { get; set; } = default!;
    private TextView DescriptionTextView { get; set; } = default!;
    private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = default!;


    public static InformationDetailsFlyoutFragment NewInstance(InformationDetailsParameters parameters)
    {
        var arguments = new Bundle();
        arguments.PutParameters(parameters);

        return new InformationDetailsFlyoutFragment
        {
            Arguments = arguments
        };
    }

    public override Dialog OnCreateDialog(Bundle? savedInstanceState)
    {
        if (ThemeManager.TryGetTheme(this, out var themeResourceId))
        {
            _themeResourceId = themeResourceId;
        }

        var view = Activity!.LayoutInflater.Inflate(
            Resource.Layout.information_details_layout,
            null,
            false,
            themeResourceId);

        _dialog = new FlyoutDialog(Activity, _themeResourceId);
        _dialog.SetContentView(view);
        // The bottom sheet behavior is configured in OnDialogShow, after the dialog is displayed,
        // rather than here.
        _dialog.ShowEvent += OnDialogShow;

        TitleTextView = view.FindViewById<TextView>(Resource.Id.informationTitleTextView);
        DescriptionTextView = view.FindViewById<TextView>(Resource.Id.informationDescriptionTextView);
        
        var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicator);
        ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        
        return _dialog;
    }

    /// <summary>
    /// Bind needs OnCreateDialog to have run first, because the text views and
    /// ActivityIndicatorViewHolder are assigned there. The indicator holder follows
    /// ActivityIndicatorViewModel.
    /// </summary>
    public override void Bind(BindingSet<InformationDetailsViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet
            .Bind(ActivityIndicatorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.ActivityIndicatorViewModel);
        
        bindingSet
            .Bind(TitleTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Title);
        
        bindingSet
            .Bind(DescriptionTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.Description);
    }
    
    public override void OnCancel(IDialogInterface? dialog)
    {
        base.OnCancel(dialog);
        // _dialog is only set in OnCreateDialog, so cancelling assumes the dialog was created.
        _dialog!.ShowEvent -= OnDialogShow;
        ViewModel.CloseCommand.Execute();
    }
    
    /// <summary>
    /// This does nothing unless the sender is a FlyoutDialog that contains the design_bottom_sheet
    /// frame. Each show replaces the callback on that sheet's behavior.
    /// </summary>
    private void OnDialogShow(object? sender, EventArgs e)
    {
        if (sender is FlyoutDialog flyoutDialog)
        {
            var bottomSheet = flyoutDialog.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet);
            if (bottomSheet != null)
            {
                var behavior = BottomSheetBehavior.From(bottomSheet);
                behavior.SetBottomSheetCallback(new DragDisablingBottomSheetCallback(behavior));
            }
        }
    }
}
