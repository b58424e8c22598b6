/*
 * Runs the pickup-time screen. OnCreate applies the theme and inflates the layout, then finds its
 * views and wraps the ASAP panel, the later panel and the activity indicator in view holders. Bind
 * connects those views to the view model: title, close and save commands, and the radio group's
 * checked state mapped to SelectedTimeMode through a converter. Each SelectedPickupMode value goes
 * to TimeModeViewControllerFactory, which shows only the matching panel. Save is enabled only
 * while the selected mode is valid.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using static WelneRo.Framework.Presentation.Resource;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    [Theme(Desired = "Order")]
    [Android.App.Activity]
	public class PickupTimeActivity : BindableAppCompatActivityBase<PickupTimeViewModel, PickupTimeParameters>
    {
		private TextView? _titleTextView;
		private ImageButton? _closeButton;
		private RadioGroup? _timeModeRadioGroup;
		private View? _asapView;
		private View? _laterView;
		private Button? _saveButton;

		/// <summary>
		/// The default! values only satisfy nullable checks. OnCreate assigns real holders, and
		/// Bind must not run before it.
		/// </summary>
		private PickupTimeAsapViewHolder PickupTimeAsapViewHolder { get; set; } = default!;
		private PickupTimeLaterViewHolder PickupTimeLaterViewHolder { get; set; } = default!;
		private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; } = default!;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The theme is applied before SetContentView so that the inflated views use it.
			if (ThemeManager.TryGetTheme(this, out var themeId))
			{
				this.SetTheme(themeId);
			}

			this.SetContentView(Resource.Layout.activity_pickup_time);

			_titleTextView = FindViewById<TextView>(Id.pickuptime_title_text_view);
			_closeButton = FindViewById<ImageButton>(Id.pickuptime_close_imagebutton);

			_timeModeRadioGroup = FindViewById<RadioGroup>(Id.pickuptime_timemode_radio_group);

			_asapView = FindViewById<View>(Id.pickuptime_asap_view);
			// The ! assumes the layout defines this id; the holder wraps whatever view is found.
			PickupTimeAsapViewHolder = new PickupTimeAsapViewHolder(_asapView!);

			_laterView = FindViewById<View>(Id.pickuptime_later_view);
			PickupTimeLaterViewHolder = new PickupTimeLaterViewHolder(_laterView!);

			_saveButton = FindViewById<Button>(Id.pickuptime_save_button);

			var indicatorView = FindViewById<ActivityIndicatorView>(Id.pickuptime_indicator_view);
			ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(indicatorView!);
		}

		public override void Bind(BindingSet<PickupTimeViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(ActivityIndicatorViewHolder)
				.For(v => v.SetViewModelBinding())
				.To(vm => vm.ActivityIndicatorViewModel);

			bindingSet.Bind(PickupTimeAsapViewHolder)
				.For(v => v.SetViewModelBinding())
				.To(vm => vm.AsapPickupTimeViewModel);

			bindingSet.Bind(PickupTimeLaterViewHolder)
				.For(v => v.SetViewModelBinding())
				.To(vm => vm.LaterPickupTimeViewModel);

			bindingSet.Bind(_titleTextView!)
				.For(v => v.TextBinding())
				.To(vm => vm.Title);

			bindingSet.Bind(_closeButton!)
				.For<View, object>(v => v.ClickBinding())
				.To(vm => vm.NavigateBackCommand);

			bindingSet.Bind(_saveButton!)
				.For<View, object>(v => v.ClickBinding())
				.To(vm => vm.SaveCommand);

			// Binds the activity itself one way: each new SelectedPickupMode value is passed to
			// TimeModeViewControllerFactory to switch the visible panel.
			bindingSet.Bind(this)
				.For<PickupTimeActivity, IPickupTimeModeViewModel>(v => v.GenericOneWayBinding<PickupTimeActivity, IPickupTimeModeViewModel>((activity, timeMode) => this.TimeModeViewControllerFactory(timeMode)))
				.To(vm => vm.SelectedPickupMode);

			// TimeModeToCheckedRadioGroupValueConverter translates between SelectedTimeMode and
			// the radio group's int checked value.
			bindingSet.Bind(_timeModeRadioGroup!)
				.For<RadioGroup, int>(v => v.CheckAndCheckedChangeBinding())
				.To(vm => vm.SelectedTimeMode).WithConversion<TimeModeToCheckedRadioGroupValueConverter>();

			// Save stays disabled whenever IsValidSelectedPickupMode is false.
			bindingSet.Bind(_saveButton!)
				.For<View, bool>(v => v.EnabledBinding())
				.To(vm => vm.IsValidSelectedPickupMode);

		}

		/// <summary>
		/// Hides both panels first, then reveals at most one: Asap shows the ASAP panel, Advance
		/// shows the later panel, and any other TimeMode leaves both hidden. For example, switching
		/// from Asap to Advance sets both to Gone and then only the later panel to Visible. Without
		/// the reset, both panels would stay visible.
		/// </summary>
		private void TimeModeViewControllerFactory(IPickupTimeModeViewModel timeViewModel)
		{
			_asapView!.Visibility = ViewStates.Gone;
			_laterView!.Visibility = ViewStates.Gone;

			if (timeViewModel.TimeMode == TimeMode.Asap)
			{
				_asapView.Visibility = ViewStates.Visible;
			}

			if (timeViewModel.TimeMode == TimeMode.Advance)
			{
				_laterView.Visibility = ViewStates.Visible;
			}
		}
	}
}
