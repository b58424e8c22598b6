/*
 * Shows a date and time picker in a flyout dialog bound to DateTimePickerViewModel. OnCreateDialog
 * inflates the themed layout, finds the three views and wires user changes to the view model's
 * commands. Bind then drives the pickers from the view model, so the views must be found before
 * Bind uses them. The view model's CurrentDate feeds both pickers through converters, and the Done
 * button runs its command.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using Android.App;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using FlexiMvvm;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Views;
    using WelneRo.Framework.Presentation.Views;
    using WelneRo.Framework.Theme;
    using Resource = WelneRo.Framework.Resource;

    /// <summary>
    /// Flyout with a calendar and a time picker. A picked day or time goes straight to the view
    /// model, which keeps the other half; Done returns the combined value.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public sealed class DateTimePickerDialogFragment : FlyoutFragmentBase<DateTimePickerViewModel, DateTimePickerParameters>
    {
        /// <summary>
        /// Assigned in OnCreateDialog and null until then; Bind reads it.
        /// </summary>
        private Android.Widget.DatePicker _datePicker;
        private FrameworkTimePicker _timePicker;
        private Button _doneButton;

        /// <summary>
        /// Parameters travel in the fragment's arguments bundle, which Android restores when it
        /// recreates the fragment, unlike constructor arguments.
        /// </summary>
        public static DateTimePickerDialogFragment NewInstance(DateTimePickerParameters parameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(parameters);
            return new DateTimePickerDialogFragment { Arguments = arguments };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The resolved theme id is used both to inflate the layout and to create the dialog,
            // so both share one theme.
            ThemeManager.TryGetTheme(this, out int themeResourceId);

            View view = Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.date_time_picker, root: null, attachToRoot: false, themeResourceId);
            var dialog = new FlyoutDialog(Activity.NotNull(), themeResourceId);
            dialog.SetContentView(view);

            _datePicker = view.FindViewById<Android.Widget.DatePicker>(Resource.Id.date_time_picker_date_picker).NotNull();
            _timePicker = view.FindViewById<FrameworkTimePicker>(Resource.Id.date_time_picker_time_picker).NotNull();
            _doneButton = view.FindViewById<Button>(Resource.Id.date_time_picker_done_button).NotNull();

            var current = ViewModel.CurrentDate;
            // Android months are zero-based, so March (Month 3) is passed as 2. Init needs a
            // starting date, which comes from the view model's current value.
            _datePicker.Init(current.Year, current.Month - 1, current.Day, new DateChangedListener(day => ViewModel.SetCurrentDayCommand.Execute(day)));
            _timePicker.SetOnTimeChangedListener(new TimeChangedListener(time => ViewModel.SetCurrentTimeCommand.Execute(time)));

            return dialog;
        }

        public override void Bind(BindingSet<DateTimePickerViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_datePicker)
                .For(v => v.DateBinding())
                .To(vm => vm.CurrentDate)
                .WithConversion<DateTimeDayConverter>();

            // Minimum and maximum go through a ticks converter, while the current date uses a day
            // converter.
            bindingSet.Bind(_datePicker)
                .For(v => v.SetMinDateBinding())
                .To(vm => vm.MinimumDate)
                .WithConversion<DateTimeTickValueConverter>();

            bindingSet.Bind(_datePicker)
                .For(v => v.SetMaxDateBinding())
                .To(vm => vm.MaximumDate)
                .WithConversion<DateTimeTickValueConverter>();

            bindingSet.Bind(_timePicker)
                .For(v => v.SetMinuteIntervalBinding())
                .To(vm => vm.MinuteInterval);

            bindingSet.Bind(_timePicker)
                .For(v => v.SetTimeBinding())
                .To(vm => vm.CurrentDate)
                .WithConversion<DateTimeTimeSpanConverter>();

            bindingSet.Bind(_doneButton)
                .For(v => v.TextBinding())
                .To(vm => vm.DoneButtonText);

            bindingSet.Bind(_doneButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.DoneCommand);
        }
    }
}
