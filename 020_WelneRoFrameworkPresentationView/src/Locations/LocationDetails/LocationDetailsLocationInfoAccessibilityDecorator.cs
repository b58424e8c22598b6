/*
 * Builds the screen-reader label for a location's favorite toggle, and builds it again whenever
 * the wrapped model's IsFavorite changes. The label includes the location name, so the model's
 * LocationInfoViewModel must be set before the decorator is constructed. The info view model meets
 * this by creating the decorator only after it assigns that property.
 */
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails
{
    public class LocationDetailsLocationInfoAccessibilityDecorator : AccessibilityDecoratorBase<LocationDetailsLocationInfoViewModel>
    {
        private AccessibilityDescriptor _isFavoriteAccessibilityDescriptor;

        public LocationDetailsLocationInfoAccessibilityDecorator(LocationDetailsLocationInfoViewModel viewModel) : base(viewModel)
        {
            IsFavoriteAccessibilityDescriptor = CreateIsFavoriteAccessibilityDescriptor();
        }

        public AccessibilityDescriptor IsFavoriteAccessibilityDescriptor
        {
            get => _isFavoriteAccessibilityDescriptor;
            private set => SetProperty(ref _isFavoriteAccessibilityDescriptor, value);
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Any other property change, including a new LocationInfoViewModel, leaves the label
            // as it was.
            if (IsViewModelPropertyChanged(propertyName, nameof(ViewModel.IsFavorite)))
            {
                IsFavoriteAccessibilityDescriptor = CreateIsFavoriteAccessibilityDescriptor();
            }
        }

        private AccessibilityDescriptor CreateIsFavoriteAccessibilityDescriptor()
        {
            // The label names the action a tap would perform: a favorite gets the remove text and
            // any other location gets the add text, each formatted with the name.
            var label = ViewModel.IsFavorite
                ? string.Format(Strings.Accessibility_RemoveFavoriteLocation_FormatText, ViewModel.LocationInfoViewModel.Name)
                : string.Format(Strings.Accessibility_AddFavoriteLocation_FormatText, ViewModel.LocationInfoViewModel.Name);

            return new AccessibilityDescriptor
            {
                Label = label
            };
        }
    }
}
