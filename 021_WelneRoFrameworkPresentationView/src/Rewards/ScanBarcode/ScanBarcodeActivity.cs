/*
 * Hosts the barcode entry screen for ScanBarcodeViewModel. OnCreate applies the optional theme,
 * inflates the layout, sets the title and captures the input layout, Continue button and activity
 * indicator. Bind then connects these, plus the toolbar's home item, to view model properties and
 * commands. Touches also pass through a keyboard helper, and permission results are forwarded to
 * RewardBarcodeService.
 */
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using Com.Google.Android.Material.TextField;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Services.Barcode;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using FlexiMvvm;

namespace WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode
{
	[ThemeAttribute(Desired = "Rewards")]
	[Android.App.Activity(WindowSoftInputMode = SoftInput.AdjustResize)]
	public class ScanBarcodeActivity : BindableAppCompatActivityBase<ScanBarcodeViewModel>
	{
		TextView TitleTextView
		{
			get
			{
				// The view is looked up on first access and cached in the field, so later reads
				// reuse it.
				var textView = _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.scan_barcode_title_textview));
				return textView.NotNull();
			}
		}
		TextView _titleTextView;

		FrameworkTextInputLayout BarcodeTextInputLayout { get; set; }

		FrameworkTextInputLayoutViewHolder BarcodeTextInputLayoutViewHolder { get; set; }

		FrameworkButton ContinueButton { get; set; }

		ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }


		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The theme is applied before SetContentView so that the inflated views take its
			// attributes.
			if (ThemeManager.TryGetTheme(this, out int theme))
			{
				SetTheme(theme);
			}

			SetContentView(Resource.Layout.scan_barcode);

			this.AdjustToolbar(Resource.Id.scan_barcode_toolbar);

			// The title is a fixed string set once here, not bound to the view model.
			TitleTextView.Text = Strings.ScanBarcode_Title;

			BarcodeTextInputLayout = FindViewById<FrameworkTextInputLayout>(Resource.Id.scan_barcode_barcode_text_input_layout);
			BarcodeTextInputLayoutViewHolder = new FrameworkTextInputLayoutViewHolder(BarcodeTextInputLayout);

			ContinueButton = FindViewById<FrameworkButton>(Resource.Id.scan_barcode_continue_button);

			var instanceActivityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.scan_barcode_activity_indicator_view);
			ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(instanceActivityIndicatorView);
		}

		public override void Bind(BindingSet<ScanBarcodeViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			// Android.Resource.Id.Home is the toolbar's up button, so tapping it runs BackCommand.
			bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.BackCommand);
			bindingSet.Bind(BarcodeTextInputLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Barcode);

			bindingSet.Bind(ContinueButton).For(v => v.ClickBinding(false)).To(vm => vm.VerifyBarcodeCommand);
			bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

			// This reads the layout found in OnCreate, so binding must run after it. The input
			// layout's own button gets its accessibility description from the view model's
			// decorator.
			bindingSet.Bind(BarcodeTextInputLayout.Button).For(v => v.SetAccessibilityBinding()).To(vm => vm.AccessibilityDecorator.ScanBarcodeAccessibilityDescriptor);
		}

		public override bool DispatchTouchEvent(MotionEvent ev)
		{
			// The base dispatch runs first and its result is returned unchanged, so hiding the
			// keyboard on touches outside an edit text never consumes the event.
			var result = base.DispatchTouchEvent(ev);
			KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
			return result;
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnumAttribute] Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
			RewardBarcodeService.HandleRequestBarcodePermissionsResult(requestCode, permissions, grantResults);
		}
	}
}
