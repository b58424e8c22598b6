/*
 * Shows a dialog for choosing a date and a time. OnCreateDialog inflates the layout, themed when
 * ThemeManager finds a theme for this fragment, and stores the calendar, time picker and two
 * buttons in fields. Bind then wires those fields to DatePickerViewModel. The arguments bundle
 * built by NewInstance carries DatePickerParameters to the fragment.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;

namespace WelneRo.Framework.Presentation.Views.DatePicker
{
    /// <summary>
    /// Dialog with a calendar and a time picker, both two-way with the view model's date and time
    /// halves; Done returns the value, the close button goes back without one.
    /// </summary>
    [Theme(Desired = "Flyout")]
    public class DatePickerDialogFragment : BindableDialogFragmentBase<DatePickerViewModel, DatePickerParameters>
    {
        private Android.Widget.DatePicker _datePicker;
        private TimePicker _timePicker;
        private Button _doneButton;
        private ImageButton _closeButton;

        /// <summary>
        /// Parameters travel in the Arguments bundle rather than a constructor, so they are still
        /// there when Android recreates the fragment.
        /// </summary>
        public static DatePickerDialogFragment NewInstance(DatePickerParameters parameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(parameters);
            return new DatePickerDialogFragment { Arguments = arguments };
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The themed inflate overload is used only when ThemeManager resolves a theme resource
            // for this fragment; otherwise the layout inflates with the activity's own theme.
            View contentView = ThemeManager.TryGetTheme(this, out var themeResourceId)
                ? Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.dialog_date_picker, null, false, themeResourceId)
                : Activity.NotNull().LayoutInflater.Inflate(Resource.Layout.dialog_date_picker, null);

            var dialog = new Android.App.Dialog(Activity.NotNull());
            dialog.SetContentView(contentView);

            // Bind reads these fields, so they must be assigned here before any binding takes
            // place.
            _datePicker = contentView.FindViewById<Android.Widget.DatePicker>(Resource.Id.date_picker_date_picker).NotNull();
            _timePicker = contentView.FindViewById<TimePicker>(Resource.Id.date_picker_time_picker).NotNull();
            _doneButton = contentView.FindViewById<Button>(Resource.Id.date_picker_done_button).NotNull();
            _doneButton.SetText(Resource.String.date_picker_done);
            _closeButton = contentView.FindViewById<ImageButton>(Resource.Id.date_picker_close_button).NotNull();

            return dialog;
        }

        public override void Bind(BindingSet<DatePickerViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The picker's min and max dates are numeric, so Minimum and Maximum pass through
            // DateTimeToTickValueConverter before reaching it.
            bindingSet.Bind(_datePicker)
                .For(v => v.SetMinDateBinding())
                .To(vm => vm.Minimum)
                .WithConversion<DateTimeToTickValueConverter>();

            bindingSet.Bind(_datePicker)
                .For(v => v.SetMaxDateBinding())
                .To(vm => vm.Maximum)
                .WithConversion<DateTimeToTickValueConverter>();

            bindingSet.Bind(_datePicker)
                .For(v => v.DateAndDateChangedBinding())
                .To(vm => vm.CurrentDate)
                .TwoWay();

            bindingSet.Bind(_timePicker)
                .For(v => v.TimeAndTimeChangedBinding())
                .To(vm => vm.CurrentTime)
                .TwoWay();

            // Done and close only forward clicks to commands; returning a value or leaving without
            // one is decided in the view model.
            bindingSet.Bind(_doneButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.DoneCommand);

            bindingSet.Bind(_closeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateBackCommand);
        }
    }
}
