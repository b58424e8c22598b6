/*
 * Shows the rewards points description as a themed flyout dialog. NewInstance packs the parameters
 * into Arguments, and OnCreateDialog resolves the theme, inflates the content, builds the
 * FlyoutDialog and caches its views. Bind then ties the close button and description text to the
 * view model. When the dialog is shown, its Material bottom sheet gets a
 * DragDisablingBottomSheetCallback. Cancelling unhooks that show handler and navigates back
 * through the same command the close button uses.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Shared.Dialogs;
using WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsDesription;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using Google.Android.Material.BottomSheet;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsDescription
{
    [Theme(Desired = RewardsDescriptionTheme.Name)]
    public class RewardsDescriptionFlyoutFragment : FlyoutFragmentBase<RewardsDescriptionViewModel, RewardsDescriptionParameters>
    {
        private ImageButton _closeButton;
        private FlyoutDialog _dialog;
        private TextView _rewardsSpendAndEarnDescriptionTextView;
        private TextView _thirdStepDescriptionTextView;

        /// <summary>
        /// Holds the theme resource found in OnCreateDialog and passed to the FlyoutDialog
        /// constructor.
        /// </summary>
        private int _themeResourceId;


        public static RewardsDescriptionFlyoutFragment NewInstance(RewardsDescriptionParameters parameters)
        {
            var arguments = new Bundle();
            // The parameters travel in Arguments, so they are available again when Android
            // recreates the fragment.
            arguments.PutParameters(parameters);

            return new RewardsDescriptionFlyoutFragment { Arguments = arguments };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (ThemeManager.TryGetTheme(fragment: this, out var theme))
            {
                _themeResourceId = theme;
            }

            var view = Activity.LayoutInflater.Inflate(Resource.Layout.rewards_description_flyout_fragment,
                                                       root: null,
                                                       attachToRoot: false,
                                                       theme);

            // The dialog, its show handler and the view fields are all set here, before Bind uses
            // _closeButton and the description text view.
            _dialog = new FlyoutDialog(Activity, _themeResourceId);
            _dialog.SetContentView(view);
            _dialog.ShowEvent += OnDialogShow;

            _closeButton = view.FindViewById<ImageButton>(Resource.Id.closeButton);

            _rewardsSpendAndEarnDescriptionTextView = 
                view.FindViewById<TextView>(Resource.Id.rewardsSpendAndEarnDescriptionTextView);


            return _dialog;
        }

        public override void Bind(BindingSet<RewardsDescriptionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_closeButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(_rewardsSpendAndEarnDescriptionTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.PointsInfo);

        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);

            // Detaches the show handler added in OnCreateDialog before navigating away.
            _dialog.ShowEvent -= OnDialogShow;
            ViewModel.NavigateBackCommand.Execute();
        }

        private void OnDialogShow(object sender, EventArgs e)
        {
            // Only a FlyoutDialog sender is handled, and only when it contains the Material
            // design_bottom_sheet frame; in any other case showing does nothing here.
            if (sender is FlyoutDialog flyoutDialog)
            {
                var sheet = flyoutDialog.FindViewById<FrameLayout>(Resource.Id.design_bottom_sheet);

                if (sheet != null)
                {
                    var sheetBehavior = BottomSheetBehavior.From(sheet);

                    sheetBehavior.SetBottomSheetCallback(new DragDisablingBottomSheetCallback(sheetBehavior));
                }
            }
        }

    }
}
