/*
 * Android screen where the user picks a pickup-time mode with two radio buttons, can change the
 * selected time, and continues. OnCreate applies an optional theme, inflates the layout, sets up
 * the toolbar's back arrow, finds the views into fields and sets fixed labels. Bind then ties
 * those fields to PickupTimeViewModel, so loading state, the checked mode, button enablement,
 * visibility and texts all follow the view model. Bind uses the fields OnCreate assigns, so the
 * views must be found before the bindings are made. Toolbar up navigation and the back button both
 * go through the view model's NavigateBackCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace WelneRo.ZalnoRel.Droid.Views.Order.PickupTime
{
    [Theme(Desired = "PickupTime")]
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PickupTimeActivity : BindableAppCompatActivityBase<PickupTimeViewModel, PickupTimeParameters>
    {
        private LoadingLayoutView _loadingView;
        private RadioGroup _timeModeRadioGroup;
        private Button _continueButton;
        private Button _changeTimeButton;
        private View _selectedTimeContainerView;
        private TextView _selectedTimeHeaderTextView;
        private TextView _selectedTimeTextView;
        private InformationView _info;
        private TextView _screenTitleText;
        private LinearLayout _informationWrapper;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Null is passed instead of savedInstanceState, so the base class gets no saved state
            // to restore from when the activity is recreated.
            base.OnCreate(null);

            // The theme is applied only if one is found; otherwise the manifest theme
            // AppTheme.NoActionBar stays. It is set before SetContentView so the inflated views
            // pick it up.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }
            SetContentView(Resource.Layout.activity_pickup_time);

            var mainToolbar = FindViewById<Toolbar>(Resource.Id.activity_pickup_time_toolbar_main);
            // SupportActionBar is only available after this call, and the next four lines depend
            // on it.
            SetSupportActionBar(mainToolbar);

            var drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(this, Resource.Drawable.ic_arrow_back_24dp);
            SupportActionBar.SetHomeAsUpIndicator(drawable);
            SupportActionBar.SetHomeActionContentDescription(Strings.Accessibility_Back_Text);
            // The toolbar shows no title; the visible heading is a separate text view bound to
            // Title in Bind.
            SupportActionBar.SetDisplayShowTitleEnabled(false);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            //Bind the loading layout
            var loadingFrame = FindViewById<FrameLayout>(Resource.Id.activity_pickup_time_loading_view);
            _loadingView = new LoadingLayoutView(loadingFrame);

            _timeModeRadioGroup = FindViewById<RadioGroup>(Resource.Id.activity_pickup_time_radio_group_mode);
            FindViewById<RadioButton>(Resource.Id.iScheduleTimePicker_rb_asap).Text = Strings.PickupTime_ASAP;
            FindViewById<RadioButton>(Resource.Id.iScheduleTimePicker_rb_scheduled).Text = Strings.PickupTime_Later;
            _continueButton = FindViewById<Button>(Resource.Id.activity_pickup_btn_continue);
            _continueButton.Text = Strings.PickupTime_Continue;
            // Starts disabled; the enabled binding on IsNoSave takes over once bindings are
            // applied.
            _continueButton.Enabled = false;
            _changeTimeButton = FindViewById<Button>(Resource.Id.activity_pickup_time_selection_change_time);
            _changeTimeButton.Text = Strings.PickupTime_ChangeTime;
            _selectedTimeContainerView = FindViewById(Resource.Id.activity_pickup_time_selection_container);
            _selectedTimeHeaderTextView = FindViewById<TextView>(Resource.Id.activity_pickup_time_selection_header);
            _selectedTimeTextView = FindViewById<TextView>(Resource.Id.activity_pickup_time_selection_time);
            _info = FindViewById<InformationView>(Resource.Id.activity_pickup_info);
            _info.InformationTextView.SetTextAppearance(Resource.Style.Font_HelpText);

            // Sets the activity title even though the toolbar hides it, so the screen still has a
            // title outside the toolbar.
            this.SetTitle(Resource.String.pickup_time_title);
            _screenTitleText = FindViewById<TextView>(Resource.Id.activity_pickup_time_title);
            _informationWrapper = FindViewById<LinearLayout>(Resource.Id.activity_pickup_info_wrapper);
        }

        public override void Bind(BindingSet<PickupTimeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            //Bind Radio Group
            bindingSet
                .Bind(_timeModeRadioGroup)
                .For(v => v.CheckAndCheckedChangeBinding(false))
                .To(vm => vm.SelectedMode)
                .WithConversion(new TimeModeToCheckedRadioGroupValueConverter());

            bindingSet
                .Bind(_continueButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SaveCommand);

            // Enabled is the inverse of IsNoSave: when IsNoSave is true, the continue button is
            // disabled.
            bindingSet
                .Bind(_continueButton)
                .For(v => v.EnabledBinding())
                .To(vm => vm.IsNoSave)
                .WithConversion(new InvertValueConverter());

            bindingSet
                .Bind(_changeTimeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowTimePickerCommand);

            // The change button and the selected-time container both follow AllowTimeChanging.
            // When it is false they are gone, not just hidden, so they take no layout space.
            bindingSet
                .Bind(_changeTimeButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AllowTimeChanging)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet
                .Bind(_selectedTimeContainerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AllowTimeChanging)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet
                .Bind(_selectedTimeHeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SelectedTimeHeader);

            bindingSet
                .Bind(_selectedTimeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.SelectedTimeText);

            bindingSet
                .Bind(_info.InformationTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DisclaimerInfo);

            bindingSet
                .Bind(_screenTitleText)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // The wrapper's visibility uses the same DisclaimerInfo value as the text binding
            // above. It is passed to the converter as text rather than a bool, and the converter
            // decides how that maps to visible or gone.
            bindingSet
                .Bind(_informationWrapper)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.DisclaimerInfo)
                .WithConversion(new VisibleGoneValueConverter());
        }

        /// <summary>
        /// Returns true to mark up navigation as handled. The view model decides where to go, and
        /// nothing happens if the command is null.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();

            return true;
        }

        /// <summary>
        /// Does not call the base method, so the activity is not finished by default. Going back is
        /// left entirely to the view model's command.
        /// </summary>
        public override void OnBackPressed()
        {
            this.ViewModel.NavigateBackCommand?.Execute();
        }
    }
}
