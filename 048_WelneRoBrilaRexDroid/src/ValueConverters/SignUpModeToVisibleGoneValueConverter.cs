/*
 * Binding converter that hides a view in Rewards sign-up mode and shows it in every other mode.
 * Unlike Invisible, Gone also gives up the view's layout space.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using Android.Views;

    using FlexiMvvm.ValueConverters;

    using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;

    public class SignUpModeToVisibleGoneValueConverter : ValueConverter<SignUpMode, ViewStates>
    {
        protected override ConversionResult<ViewStates> Convert(
            SignUpMode value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            ViewStates viewStates = value == SignUpMode.Rewards ? ViewStates.Gone : ViewStates.Visible;
            return ConversionResult<ViewStates>.SetValue(viewStates);
        }
    }
}
