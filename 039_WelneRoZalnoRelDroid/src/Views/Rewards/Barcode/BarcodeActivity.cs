/*
 * Hosts the barcode screen, which is locked to portrait. OnCreate inflates the layout, caches the
 * loader, close button, entry view and success-state views, and sets fixed success texts. Bind
 * then wires these to BarcodeViewModel, so it relies on OnCreate having set the fields. IsSuccess
 * switches the screen between two states: the success container becomes visible, the entry view is
 * gone and the close button turns invisible, which leaves the success button as the way out.
 * Touches outside an edit text hide the keyboard, and permission results are passed on to
 * RewardBarcodeService.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Services.Barcode;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Barcode;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.Barcode
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BarcodeActivity : BindableAppCompatActivityBase<BarcodeViewModel, BarcodeViewModelParameters>
    {
        private LoadingLayoutView _loadingView;
        private ImageButton _closeButton;
        private BarcodeEnterView _barcodeEnterView;

        private View _successStateContainerView;
        private SuccessStateView _successStateView;
        private Button _successStateButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.barcode_layout);

            FrameLayout loaderView = FindViewById<FrameLayout>(Resource.Id.barcodeLoaderView);
            _loadingView = new LoadingLayoutView(loaderView);

            _closeButton = FindViewById<ImageButton>(Resource.Id.barcodeCloseButton);
            _barcodeEnterView = FindViewById<BarcodeEnterView>(Resource.Id.barcodeView);

            _successStateContainerView = FindViewById<View>(Resource.Id.successStateContainerView);
            _successStateView = FindViewById<SuccessStateView>(Resource.Id.successStateView);
            // The success texts are assigned once here rather than bound, so they do not follow
            // any view model changes.
            _successStateView.TitleTextView.Text = Strings.Barcode_Success_Header_Text;
            _successStateView.DetailsTextView.Text = Strings.Barcode_Success_Description_Text;
            _successStateButton = FindViewById<Button>(Resource.Id.successStateButton);

            SetTitle(Resource.String.barcode_activity_title);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The base dispatch runs first so the touch reaches its target before the keyboard
            // check. Its result is returned unchanged, so whether the event was consumed is not
            // altered.
            bool returnValue = base.DispatchTouchEvent(ev);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            return returnValue;
        }

        public override void Bind(BindingSet<BarcodeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_closeButton).For(v => v.ClickBinding())
                      .To(vm => vm.CloseCommand);

            bindingSet.Bind(_barcodeEnterView.ContinueButon).For(v => v.ClickBinding())
                      .To(vm => vm.ContinueCommand);

            bindingSet.Bind(_barcodeEnterView.ScaneBarcodeImageButton).For(v => v.ClickBinding())
                      .To(vm => vm.ScanBarcodeCommand);

            // The success button reuses CloseCommand, so leaving after a success takes the same
            // path as the close button.
            bindingSet.Bind(_successStateButton).For(v => v.ClickBinding()).To(vm => vm.CloseCommand);

            // The edit text's content and its text-changed events are both bound to Barcode.
            bindingSet.Bind(_barcodeEnterView.BarcodeTextInputEditText).For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Barcode);

            // BarcodeValidationError is displayed as the error of the surrounding input layout,
            // not of the edit text.
            bindingSet.Bind(_barcodeEnterView.BarcodeTextInputLayout).For(v => v.ErrorBinding())
                .To(vm => vm.BarcodeValidationError);

            bindingSet.Bind(_successStateContainerView).For(v => v.VisibilityBinding()).To(vm => vm.IsSuccess)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(_barcodeEnterView).For(v => v.VisibilityBinding()).To(vm => vm.IsSuccess)
                .WithConversion(new InvertVisibleGoneValueConverter());

            // Invisible, unlike gone, keeps the close button's space, so the header layout does
            // not shift when success hides it.
            bindingSet.Bind(_closeButton).For(v => v.VisibilityBinding()).To(vm => vm.IsSuccess)
                .WithConversion(new InvertVisibleInvisibleValueConverter());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // The request code and grant results are forwarded unchanged to the service that asked
            // for the barcode permission. The activity itself does not act on them.
            RewardBarcodeService.HandleRequestBarcodePermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
