/*
 * Adds a one-way binding that copies a string into an InformationView's DescriptionText.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class InformationViewBindingExtensions
    {
        public static TargetItemBinding<InformationView, string> SetDescriptionTextBinding(this IItemReference<InformationView> informationViewReference)
        {
            // Each new value, null included, is assigned directly with no conversion.
            return new TargetItemOneWayCustomBinding<InformationView, string>(
                informationViewReference,
                setAction: (view, value) => view.DescriptionText = value,
                propertyName: () => nameof(InformationView.DescriptionText));
        }
    }
}
