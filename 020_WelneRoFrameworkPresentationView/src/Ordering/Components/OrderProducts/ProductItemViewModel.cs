/*
 * Represents one product line of an order for display and forwards its duplicate, edit, delete and
 * favorite actions to callbacks from the owning list. The callbacks are held through weak
 * delegates, and each action runs only if its target can still be obtained. Display values are
 * read from the wrapped OrderProduct on each access, while the customization text is computed once
 * in the constructor. The operations panel triggers duplicate, edit and delete, each of which also
 * records an analytics event. The favorite command runs the toggle callback.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public class ProductItemViewModel : ViewModel, IOrderProductItemViewModel
    {
        private readonly WeakAction<IOrderProductItemViewModel> _duplicateItemWeakAction;
        private readonly WeakAction<IOrderProductItemViewModel> _editItemWeakAction;
        private readonly WeakAction<IOrderProductItemViewModel> _deleteItemWeakAction;
        private readonly WeakFunc<IOrderProductItemViewModel, Task> _toogleFavoriteItemWeakAction;

        private OrderItemOperationsPanelViewModel _orderItemOperationsPanelViewModel;
        private bool _isReadonly;
        private bool _isFavorite;
        private bool _enableProductCustomTag;

        public ProductItemViewModel(
            OrderProduct orderProduct,
            Action<IOrderProductItemViewModel> duplicateItemAction,
            Action<IOrderProductItemViewModel> editItemAction,
            Action<IOrderProductItemViewModel> deleteItemAction,
            Func<IOrderProductItemViewModel, Task> toogleFavoriteItemFunc)
        {
            orderProduct.NotNull();

            // Weak delegates keep the row from holding a strong reference to the owner's methods.
            _duplicateItemWeakAction = new WeakAction<IOrderProductItemViewModel>(duplicateItemAction);
            _editItemWeakAction = new WeakAction<IOrderProductItemViewModel>(editItemAction);
            _deleteItemWeakAction = new WeakAction<IOrderProductItemViewModel>(deleteItemAction);
            _toogleFavoriteItemWeakAction = new WeakFunc<IOrderProductItemViewModel, Task>(toogleFavoriteItemFunc);
            // The panel gets this row's private methods, which add an analytics call on top of the
            // owner's callback.
            OrderItemOperationsPanelViewModel = new OrderItemOperationsPanelViewModel(
                orderProduct.Name,
                DuplicateItem,
                EditItem,
                DeleteItem);

            OrderProduct = orderProduct;
            // Computed once from the product's modifiers and special instructions. IsCustom and
            // HasCustomTag derive from it, and the accessibility decorator reads it.
            ItemCustomizationDescription = orderProduct.GetModifierModificationsString(orderProduct.SpecialInstructions);
            // Created last so the decorator's constructor can read the name, size, price and
            // customization text, all of which are available by this point.
            AccessibilityDecorator = new ProductItemAccessibilityDecorator(this);
        }

        public ProductItemAccessibilityDecorator AccessibilityDecorator { get; }

        public Command FavoriteCommand =>
            CommandProvider.GetForAsync(FavoriteAsync);

        public OrderItemOperationsPanelViewModel OrderItemOperationsPanelViewModel
        {
            get => _orderItemOperationsPanelViewModel;
            private set
            {
                if (Equals(_orderItemOperationsPanelViewModel, value))
                {
                    return;
                }

                _orderItemOperationsPanelViewModel = value;
                RaisePropertyChanged();
            }
        }

        public OrderProduct OrderProduct { get; }

        public string Id => OrderProduct.ProductId;

        public long CartProductId => OrderProduct.CartProductId;

        public string Name => OrderProduct.Name;

        /// <summary>
        /// Null when the product has no size.
        /// </summary>
        public string ItemSize => OrderProduct.Size?.Name;

        public double Price => OrderProduct.TotalCost;

        public string ItemPriceString => PriceFormatter.FormatPrice(Price);

        /// <summary>
        /// Null when the product has no images.
        /// </summary>
        public string ItemImagePath => OrderProduct.Images?.ThumbnailUrl;

        public string ItemCustomizationDescription { get; }

        public bool IsReadonly
        {
            get => _isReadonly;
            set
            {
                if (_isReadonly == value)
                {
                    return;
                }

                _isReadonly = value;
                RaisePropertyChanged();
            }
        }

        public bool IsFavorite
        {
            get => _isFavorite;
            set
            {
                if (_isFavorite == value)
                {
                    return;
                }

                _isFavorite = value;
                RaisePropertyChanged();
            }
        }

        public bool IsCustom => !string.IsNullOrEmpty(ItemCustomizationDescription);

        /// <summary>
        /// True only when the item has customization text and the tag feature is on. For example, a
        /// description "No sugar" with EnableProductCustomTag false gives false.
        /// </summary>
        public bool HasCustomTag => IsCustom && EnableProductCustomTag;

        public bool EnableProductCustomTag
        {
            get => _enableProductCustomTag;
            set
            {
                if (_enableProductCustomTag == value)
                {
                    return;
                }

                _enableProductCustomTag = value;
                // HasCustomTag depends on this flag, so its change is announced too. IsCustom
                // cannot change after construction.
                RaisePropertyChanged(nameof(HasCustomTag));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Does nothing if the toggle's target is gone; otherwise it awaits the owner's toggle for
        /// this row.
        /// </summary>
        private async Task FavoriteAsync()
        {
            if (_toogleFavoriteItemWeakAction.TryGetTarget(out var target))
            {
                await _toogleFavoriteItemWeakAction?.Invoke(target, this);
            }
        }

        /// <summary>
        /// Analytics is recorded only when the callback ran. The product name and id identify the
        /// item, with the action named "duplicate".
        /// </summary>
        private void DuplicateItem()
        {
            if (_duplicateItemWeakAction.TryGetTarget(out var target))
            {
                _duplicateItemWeakAction?.Invoke(target, this);
                Application.Analytics.Analytics.Current.TrackBasketItem(
                    "duplicate",
                    Name,
                    null,
                    Id);
            }
        }

        /// <summary>
        /// Same pattern as duplicate, with the action named "edit".
        /// </summary>
        private void EditItem()
        {
            if (_editItemWeakAction.TryGetTarget(out var target))
            {
                _editItemWeakAction?.Invoke(target, this);
                Application.Analytics.Analytics.Current.TrackBasketItem(
                    "edit",
                    Name,
                    null,
                    Id);
            }
        }

        /// <summary>
        /// Same pattern as duplicate, with the action named "remove".
        /// </summary>
        private void DeleteItem()
        {
            if (_deleteItemWeakAction.TryGetTarget(out var target))
            {
                _deleteItemWeakAction?.Invoke(target, this);
                Application.Analytics.Analytics.Current.TrackBasketItem(
                    "remove",
                    Name,
                    null,
                    Id);
            }
        }
    }
}
