/*
 * Builds the screen-reader descriptors for a combo bundle row. One is a label for the row and one
 * is a button label for its favorite toggle. Both are built from the view model at construction
 * and rebuilt when the view model reports a change to a property they read. Each setter raises a
 * change only when the new descriptor differs.
 */
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class ComboBundleAccessibilityDecorator : AccessibilityDecoratorBase<ComboBundleItemViewModel>
	{
		private AccessibilityDescriptor _itemAccessibilityDescriptor;
		private AccessibilityDescriptor _favoriteAccessibilityDescriptor;

		public ComboBundleAccessibilityDecorator(ComboBundleItemViewModel viewModel) : base(viewModel)
		{
			// Both are assigned here, so bindings find a label before any view-model change
			// arrives.
			ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
			FavoriteAccessibilityDescriptor = CreateFavoriteAccessibilityDescriptor();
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

		public AccessibilityDescriptor FavoriteAccessibilityDescriptor
		{
			get => _favoriteAccessibilityDescriptor;
			private set
			{
				if (Equals(_favoriteAccessibilityDescriptor, value))
				{
					return;
				}

				_favoriteAccessibilityDescriptor = value;
				RaisePropertyChanged(nameof(FavoriteAccessibilityDescriptor));
			}
		}

		/// <summary>
		/// Joins Name and PriceText with one space, so an empty price text leaves a trailing space
		/// after the name.
		/// </summary>
		private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
		{
			return new AccessibilityDescriptor
			{
				Label = $"{ViewModel.Name} {ViewModel.PriceText}"
			};
		}

		private AccessibilityDescriptor CreateFavoriteAccessibilityDescriptor()
		{
			// The label names the action the button will take: remove when the item is already a
			// favorite, add otherwise.
			var label = ViewModel.IsFavorite
				? string.Format(
					Strings.Accessibility_RemoveFavoriteProduct_FormatText,
					ViewModel.Name)
				: string.Format(
					Strings.Accessibility_AddFavoriteProduct_FormatText,
					ViewModel.Name);

			return new AccessibilityDescriptor
			{
				Label = label,
				AccessibilityTrait = AccessibilityTrait.Button
			};
		}

		protected override void OnViewModelPropertyChanged(string propertyName)
		{
			// Name feeds both labels, so these are two separate ifs rather than else-if, and a
			// Name change rebuilds both descriptors.
			if (IsViewModelPropertyChanged(propertyName, nameof(ComboBundleItemViewModel.Name), nameof(ComboBundleItemViewModel.PriceText)))
			{
				ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
			}

			if (IsViewModelPropertyChanged(propertyName, nameof(ComboBundleItemViewModel.Name), nameof(ComboBundleItemViewModel.IsFavorite)))
			{
				FavoriteAccessibilityDescriptor = CreateFavoriteAccessibilityDescriptor();
			}
		}
	}
}
