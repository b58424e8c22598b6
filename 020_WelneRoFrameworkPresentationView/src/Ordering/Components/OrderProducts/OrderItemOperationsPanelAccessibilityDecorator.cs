/*
 * Builds screen-reader labels for the edit, duplicate and delete buttons of an order item, each by
 * putting the product name into a localized format string. All three are created at construction
 * and rebuilt together when the view model reports a ProductName change. Each setter raises a
 * change only when the new descriptor differs.
 */
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class OrderItemOperationsPanelAccessibilityDecorator : AccessibilityDecoratorBase<OrderItemOperationsPanelViewModel>
	{
		private AccessibilityDescriptor _editAccessibilityDescriptor;
		private AccessibilityDescriptor _duplicateAccessibilityDescriptor;
		private AccessibilityDescriptor _deleteAccessibilityDescriptor;

		public OrderItemOperationsPanelAccessibilityDecorator(OrderItemOperationsPanelViewModel viewModel) : base(viewModel)
		{
			// Assigned in the constructor so each button has a label as soon as the panel exists;
			// ProductName must already be set on the view model.
			EditAccessibilityDescriptor = CreateEditAccessibilityDescriptor();
			DuplicateAccessibilityDescriptor = CreateDuplicateAccessibilityDescriptor();
			DeleteAccessibilityDescriptor = CreateDeleteAccessibilityDescriptor();
		}

		public AccessibilityDescriptor EditAccessibilityDescriptor
		{
			get => _editAccessibilityDescriptor;
			private set
			{
				if (Equals(_editAccessibilityDescriptor, value))
				{
					return;
				}

				_editAccessibilityDescriptor = value;
				RaisePropertyChanged(nameof(EditAccessibilityDescriptor));
			}
		}

		public AccessibilityDescriptor DuplicateAccessibilityDescriptor
		{
			get => _duplicateAccessibilityDescriptor;
			private set
			{
				if (Equals(_duplicateAccessibilityDescriptor, value))
				{
					return;
				}

				_duplicateAccessibilityDescriptor = value;
				RaisePropertyChanged(nameof(DuplicateAccessibilityDescriptor));
			}
		}

		public AccessibilityDescriptor DeleteAccessibilityDescriptor
		{
			get => _deleteAccessibilityDescriptor;
			private set
			{
				if (Equals(_deleteAccessibilityDescriptor, value))
				{
					return;
				}

				_deleteAccessibilityDescriptor = value;
				RaisePropertyChanged(nameof(DeleteAccessibilityDescriptor));
			}
		}

		/// <summary>
		/// Each of the three labels puts ProductName into its own format string. A product named
		/// "Combo A" gets edit, duplicate and delete wording with "Combo A" in place.
		/// </summary>
		private AccessibilityDescriptor CreateEditAccessibilityDescriptor()
		{
			return new AccessibilityDescriptor
			{
				Label = string.Format(
					Strings.Accessibility_EditOrderProduct_FormatText,
					ViewModel.ProductName)
			};
		}

		private AccessibilityDescriptor CreateDuplicateAccessibilityDescriptor()
		{
			return new AccessibilityDescriptor
			{
				Label = string.Format(
					Strings.Accessibility_DuplicateOrderProduct_FormatText,
					ViewModel.ProductName)
			};
		}

		private AccessibilityDescriptor CreateDeleteAccessibilityDescriptor()
		{
			return new AccessibilityDescriptor
			{
				Label = string
					.Format(
						Strings.Accessibility_DeleteOrderProduct_FormatText,
						ViewModel.ProductName)
			};
		}

		protected override void OnViewModelPropertyChanged(string propertyName)
		{
			// ProductName is the only input to all three labels, so one check rebuilds them all.
			if (IsViewModelPropertyChanged(propertyName, nameof(OrderItemOperationsPanelViewModel.ProductName)))
			{
				EditAccessibilityDescriptor = CreateEditAccessibilityDescriptor();
				DuplicateAccessibilityDescriptor = CreateDuplicateAccessibilityDescriptor();
				DeleteAccessibilityDescriptor = CreateDeleteAccessibilityDescriptor();
			}
		}
	}
}
