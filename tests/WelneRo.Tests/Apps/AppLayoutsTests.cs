using Android.App;
using Android.Widget;
using WelneRo.BrilaRex.Droid;
using WelneRo.BrilaRex.Droid.Views.Shared.Controls;
using Xunit;

namespace WelneRo.Tests.Apps
{
    public class AppLayoutsTests
    {
        /// <summary>An app view inflates its own layout by the app's Resource ids and finds the view it shows its text in.</summary>
        [Fact]
        public void AppViewInflatesItsLayoutAndShowsItsText()
        {
            var button = new SettingsNavigationButton(new Activity());

            button.Text = "Payments";

            Assert.Equal("Payments", button.FindViewById<TextView>(Resource.Id.shSettingsNavButtonTitleTextView).Text);
        }
    }
}
