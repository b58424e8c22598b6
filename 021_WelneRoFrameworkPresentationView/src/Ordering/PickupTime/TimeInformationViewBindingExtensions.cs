/*
 * Adds two FlexiMvvm binding targets for TimeInformationView. Each target assigns the bound string
 * to DescriptionText or TimeText, and the view holders use them in their Bind calls.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public static class TimeInformationViewBindingExtensions
    {
        public static TargetItemBinding<TimeInformationView, string> SetDescriptionTextBinding(
            this IItemReference<TimeInformationView> textInputLayoutReference)
        {
            // A one-way binding that copies each view-model value into DescriptionText; edits on
            // the view are never sent back. The last lambda names the target property for the
            // binding.
            return new TargetItemOneWayCustomBinding<TimeInformationView, string>(
                textInputLayoutReference, (textInputLayout, text) => textInputLayout.DescriptionText = text,
                () => nameof(TimeInformationView.DescriptionText));
        }

        public static TargetItemBinding<TimeInformationView, string> SetTimeTextBinding(
            this IItemReference<TimeInformationView> textInputLayoutReference)
        {
            // The same one-way pattern as above, applied to TimeText.
            return new TargetItemOneWayCustomBinding<TimeInformationView, string>(
                textInputLayoutReference, (textInputLayout, text) => textInputLayout.TimeText = text,
                () => nameof(TimeInformationView.TimeText));
        }
    }
}
