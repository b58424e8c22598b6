/*
 * Supplies the screen-reader label for one child product inside a combo bundle. The label is built
 * at construction and rebuilt when the view model reports a change to Title, Size or
 * CustomizationDescription.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class ComboProductAccessibilityDecorator : AccessibilityDecoratorBase<ComboProductItemViewModel>
	{
		private AccessibilityDescriptor _itemAccessibilityDescriptor;

		public ComboProductAccessibilityDecorator(ComboProductItemViewModel viewModel) : base(viewModel)
		{
			ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
		}

		public AccessibilityDescriptor ItemAccessibilityDescriptor
		{
			get => _itemAccessibilityDescriptor;
			private set
			{
				if (Equals(_itemAccessibilityDescriptor, value))
				{
					return;
				}

				_itemAccessibilityDescriptor = value;
				RaisePropertyChanged(nameof(ItemAccessibilityDescriptor));
			}
		}

		private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
		{
			// Parts are joined with single spaces and a null part becomes empty. So Title "Burger"
			// with a null Size and an empty description yields "Burger" followed by two spaces.
			return new AccessibilityDescriptor
			{
				Label = $"{ViewModel.Title} {ViewModel.Size} {ViewModel.CustomizationDescription}"
			};
		}

		protected override void OnViewModelPropertyChanged(string propertyName)
		{
			if (IsViewModelPropertyChanged(propertyName, nameof(ComboProductItemViewModel.Title), nameof(ComboProductItemViewModel.Size), nameof(ComboProductItemViewModel.CustomizationDescription)))
			{
				ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
			}
		}
	}
}
