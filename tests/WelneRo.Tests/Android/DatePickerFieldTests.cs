using System;
using System.Globalization;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using Xunit;

namespace WelneRo.Tests.Android
{
    public class DatePickerFieldTests
    {
        /// <summary>A screen hosting date fields, as the profile and sign-up screens do.</summary>
        private sealed class HostActivity : AppCompatActivity, IFrameworkDatePickerHost, IFrameworkDatePickerListener
        {
            public event EventHandler<FrameworkPickerDateSetEventArgs> PickerDateSet;

            public void OnPickerDateSet(string datePickerTag, DateTime date) =>
                PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        /// <summary>
        /// A tap on the field opens the calendar under the field's key; the date confirmed there
        /// comes back through the screen into the field, shown in full or with the year masked.
        /// </summary>
        [Theory]
        [InlineData(false, "MM/dd/yyyy")]
        [InlineData(true, "MM/dd/****")]
        public void DateConfirmedInTheCalendarFillsTheFieldThatOpenedIt(bool isSecure, string shown)
        {
            var activity = new HostActivity();
            FrameworkTextInputLayout NewField()
            {
                // As in a layout: the field's EditText is its child.
                var layout = new FrameworkTextInputLayout(activity);
                layout.AddView(new EditText(activity), new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                return layout;
            }

            var field = NewField();
            var holder = new FrameworkDatePickerTextInputLayoutViewHolder(activity, field) { Key = "birthdate", IsSecure = isSecure };
            var other = new FrameworkDatePickerTextInputLayoutViewHolder(activity, NewField()) { Key = "anniversary" };

            field.EditText.PerformClick();
            var picker = (FrameworkDatePickerFragment)activity.SupportFragmentManager.FindFragmentByTag("birthdate");
            picker.PerformAttach(activity);
            var dialog = (DatePickerDialog)picker.OnCreateDialog(null);
            dialog.DatePicker.UpdateDate(1990, 4, 17);
            dialog.PerformPositiveClick();

            var expected = new DateTime(1990, 5, 17);
            Assert.Equal(expected, holder.Value);
            Assert.Equal(expected.ToString(shown, CultureInfo.CurrentCulture), field.EditText.Text);
            Assert.NotEqual(expected, other.Value);
        }
    }
}
