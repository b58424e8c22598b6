/*
 * Shows the Rewards earn-points screen by inflating the earn_points layout and binding its views
 * to EarnPointsViewModel. OnCreate applies a theme if ThemeManager returns one, sets up the
 * toolbar and title, finds the QR code view, scan button and activity indicator, and sets the
 * in-store card's vertical position. Bind then wires those views to the view model's QR code,
 * commands and indicator state.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.EarnPoints
{
    [Theme(Desired = "Rewards")]
    [Activity]
    public class EarnPointsActivity : BindableAppCompatActivityBase<EarnPointsViewModel>
    {
        /// <summary>
        /// Looked up on first access and cached in the backing field, so it must not be read before
        /// SetContentView has inflated the layout.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.earn_points_title_textview).NotNull());
        private TextView? _titleTextView;

        /// <summary>
        /// These start as null! and are assigned in OnCreate; Bind reads them, so the bindings only
        /// work once OnCreate has set them.
        /// </summary>
        private QrCodeView QrCodeView { get; set; } = null!;
        private Button ScanBarcodeButton { get; set; } = null!;
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = null!;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is set before SetContentView so that views inflated from the layout take
            // its attributes.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
                SetTheme(themeResourceId);

            SetContentView(Resource.Layout.earn_points);

            this.AdjustToolbar(Resource.Id.earn_points_toolbar);

            TitleTextView.Text = Strings.EarnPoints_Title;

            QrCodeView = FindViewById<QrCodeView>(Resource.Id.earn_points_qr_code_view);
            ScanBarcodeButton = FindViewById<Button>(Resource.Id.earn_points_place_in_store_scan_barcode_button);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.earn_points_activity_indicator_view)!);

            #region ContainerCardView bias

            var earnPointsPlaceInStoreContainerView = FindViewById<ContainerCardView>(Resource.Id.earn_points_place_in_store_container_view);

            // The cast assumes the card sits in a ConstraintLayout; a vertical bias of 1 places it
            // at the bottom of its constrained space and 0 at the top.
            var containerCardViewLayoutParams = (AndroidX.ConstraintLayout.Widget.ConstraintLayout.LayoutParams)earnPointsPlaceInStoreContainerView!.LayoutParameters!;
            containerCardViewLayoutParams.VerticalBias = Theme!.ShouldContainerCardBeAlignedToBottom() ? 1 : 0;
            // Assigning the params back makes the view apply the changed bias.
            earnPointsPlaceInStoreContainerView.LayoutParameters = containerCardViewLayoutParams;

            #endregion
        }

        public override void Bind(BindingSet<EarnPointsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The toolbar's Home (up) item runs BackCommand.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.BackCommand);

            bindingSet.Bind(QrCodeView).For(v => v.SetContentBinding()).To(vm => vm.QrCode);

            bindingSet.Bind(ScanBarcodeButton).For(v => v.ClickBinding()).To(vm => vm.ScanBarcodeCommand);

            // The holder receives the view model's ActivityIndicatorViewModel and drives the
            // indicator from it.
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
