/*
 * Backs the edit, duplicate and delete buttons of an order item. Each command calls a private
 * handler that runs the matching callback through a weak delegate, and only while its target is
 * still available; otherwise the tap does nothing. The product name is fixed at construction and
 * feeds the accessibility labels.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class OrderItemOperationsPanelViewModel : ViewModel
	{
		private WeakAction _duplicateItemWeakAction;
		private WeakAction _editItemWeakAction;
		private WeakAction _deleteItemWeakAction;

		public OrderItemOperationsPanelViewModel(string productName, Action duplicateItemAction, Action editItemAction, Action deleteItemAction)
		{
			ProductName = productName;

			_duplicateItemWeakAction = new WeakAction(duplicateItemAction);
			_editItemWeakAction = new WeakAction(editItemAction);
			_deleteItemWeakAction = new WeakAction(deleteItemAction);

			// Created after ProductName is set, since the decorator reads it immediately to build
			// its labels.
			AccessibilityDecorator = new OrderItemOperationsPanelAccessibilityDecorator(this);
		}

		public OrderItemOperationsPanelAccessibilityDecorator AccessibilityDecorator { get; }

		public string ProductName { get; }

		public Command EditCommand => CommandProvider.Get(Edit);

		public Command DuplicateCommand => CommandProvider.Get(Duplicate);

		public Command DeleteCommand => CommandProvider.Get(Delete);

		private void Duplicate()
		{
			if (_duplicateItemWeakAction.TryGetTarget(out object target))
			{
				_duplicateItemWeakAction?.Invoke(target);
			}
		}

		private void Edit()
		{
			if (_editItemWeakAction.TryGetTarget(out object target))
			{
				_editItemWeakAction?.Invoke(target);
			}
		}

		private void Delete()
		{
			if (_deleteItemWeakAction.TryGetTarget(out object target))
			{
				_deleteItemWeakAction?.Invoke(target);
			}
		}
	}
}
