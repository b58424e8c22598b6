/*
 * Presents one combo bundle in an order list: its identity, price and favorite state, the child
 * products under it, and the commands a user can run on it. A static factory copies fields from an
 * order product into the private constructor. The constructor maps the children and wraps the
 * owner's callbacks in weak delegates. It then builds the operations panel and the accessibility
 * decorator, which both read properties that are already set. Panel commands call this item's
 * private handlers, which pass the item itself to the owner's callbacks. Switching the custom-tag
 * flag later rebuilds the child list from the stored order product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class ComboBundleItemViewModel : ViewModel, IOrderProductItemViewModel
	{
		/// <summary>
		/// Owner callbacks held weakly. Each handler runs its callback only while TryGetTarget
		/// still yields the target; otherwise the command does nothing.
		/// </summary>
		private WeakAction<IOrderProductItemViewModel> _duplicateItemWeakAction;
		private WeakAction<IOrderProductItemViewModel> _editItemWeakAction;
		private WeakAction<IOrderProductItemViewModel> _deleteItemWeakAction;
		private WeakFunc<IOrderProductItemViewModel, Task> _toogleFavoriteItemWeakAction;
		private OrderItemOperationsPanelViewModel _operationsPanelViewModel;
		private string _id;
		private long _cartProductId;
		private string _comboBundleId;
		private ComboBundleType _comboBundleType;
		private string _name;
		private double _price;
		private bool _isFavorite = false;
		private bool _isReadonly;
		private string _itemTitle;
		private OrderProduct _orderProduct;
		private bool _enableProductCustomTag;

		public ObservableCollection<ComboProductItemViewModel> Products { get; } = new ObservableCollection<ComboProductItemViewModel>();

		private ComboBundleItemViewModel(
			string productId,
			long cartProductId,
			string comboBundleId,
			ComboBundleType comboBundleType,
			string name,
			double price,
			string specialInstructions,
			IEnumerable<OrderProduct> childProducts,
			Action<IOrderProductItemViewModel> duplicateItemAction,
			Action<IOrderProductItemViewModel> editItemAction,
			Action<IOrderProductItemViewModel> deleteItemAction,
			Func<IOrderProductItemViewModel, Task> toogleFavoriteItemFunc,
			bool isReadonly = false)
		{
			Id = productId;
			CartProductId = cartProductId;
			ComboBundleId = comboBundleId;
			ComboBundleType = comboBundleType;
			Name = name;
			Price = price;
			IsReadonly = isReadonly;

			// A null or empty child list leaves Products empty. At this point
			// EnableProductCustomTag still holds its default false, so children are first mapped
			// without custom tags.
			if (childProducts != null && childProducts.Any())
			{
				var products = MapProducts(childProducts, specialInstructions);

				Products.AddRange(products);
			}

			_duplicateItemWeakAction = new WeakAction<IOrderProductItemViewModel>(duplicateItemAction);
			_editItemWeakAction = new WeakAction<IOrderProductItemViewModel>(editItemAction);
			_deleteItemWeakAction = new WeakAction<IOrderProductItemViewModel>(deleteItemAction);
			_toogleFavoriteItemWeakAction = new WeakFunc<IOrderProductItemViewModel, Task>(toogleFavoriteItemFunc);

			// The panel receives this item's parameterless handlers, which add the item as the
			// argument when forwarding. Name must already be set because the panel copies it.
			OrderItemOperationsPanelViewModel = new OrderItemOperationsPanelViewModel(Name, DuplicateItem, EditItem, DeleteItem);

			// Created last because the decorator builds its labels immediately from Name,
			// PriceText and IsFavorite.
			AccessibilityDecorator = new ComboBundleAccessibilityDecorator(this);
		}

		public ComboBundleAccessibilityDecorator AccessibilityDecorator { get; }

		public Command ToggleFavoriteCommand => CommandProvider.GetForAsync(ToggleFavoriteAsync);

		public OrderItemOperationsPanelViewModel OrderItemOperationsPanelViewModel
		{
			get => _operationsPanelViewModel;
			private set
			{
				if (Equals(_operationsPanelViewModel, value))
				{
					return;
				}

				_operationsPanelViewModel = value;
				RaisePropertyChanged(nameof(OrderItemOperationsPanelViewModel));
			}
		}

		public string Id
		{
			get => _id;
			private set
			{
				if (string.Equals(_id, value))
				{
					return;
				}

				_id = value;
				RaisePropertyChanged(nameof(Id));
			}
		}

		public long CartProductId
		{
			get => _cartProductId;
			private set
			{
				if (_cartProductId == value)
				{
					return;
				}

				_cartProductId = value;
				RaisePropertyChanged(nameof(CartProductId));
			}
		}

		public string ComboBundleId
		{
			get => _comboBundleId;
			private set
			{
				if (string.Equals(_comboBundleId, value))
				{
					return;
				}

				_comboBundleId = value;
				RaisePropertyChanged(nameof(ComboBundleId));
			}
		}

		public ComboBundleType ComboBundleType
		{
			get => _comboBundleType;
			private set
			{
				if (Equals(_comboBundleType, value))
				{
					return;
				}

				_comboBundleType = value;
				RaisePropertyChanged(nameof(ComboBundleType));
			}
		}

		public string Name
		{
			get => _name;
			private set
			{
				if (string.Equals(_name, value))
				{
					return;
				}

				_name = value;
				RaisePropertyChanged(nameof(Name));
			}
		}

		public double Price
		{
			get => _price;
			private set
			{
				if (_price == value)
				{
					return;
				}

				_price = value;
				// PriceText is computed from Price and has no setter of its own, so its change is
				// raised here; the accessibility decorator listens for PriceText to rebuild the
				// row label.
				RaisePropertyChanged(nameof(PriceText));
				RaisePropertyChanged(nameof(Price));
			}
		}

		public string PriceText => PriceFormatter.FormatPrice(Price);

		public bool IsFavorite
		{
			get => _isFavorite;
			// Public setter, so other code can change the favorite state; a change makes the
			// decorator rebuild the favorite button label.
			set
			{
				if (_isFavorite == value)
				{
					return;
				}

				_isFavorite = value;
				RaisePropertyChanged(nameof(IsFavorite));
			}
		}

		public bool IsReadonly
		{
			get => _isReadonly;
			private set
			{
				if (_isReadonly == value)
				{
					return;
				}

				_isReadonly = value;
				RaisePropertyChanged(nameof(IsReadonly));
			}
		}

		public string ItemTitle
		{
			get => _itemTitle;
			private set
			{
				if (string.Equals(_itemTitle, value))
				{
					return;
				}

				_itemTitle = value;
				RaisePropertyChanged(nameof(ItemTitle));
			}
		}

		public OrderProduct OrderProduct
		{
			get => _orderProduct;
			private set
			{
				if (Equals(_orderProduct, value))
				{
					return;
				}

				_orderProduct = value;
				RaisePropertyChanged(nameof(OrderProduct));
			}
		}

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
				RaisePropertyChanged(nameof(EnableProductCustomTag));

				// Children are remapped only when the order product has some. The rebuild is
				// needed because each child copies the flag at creation and never sees later
				// changes. OrderProduct is set by Create's initializer after the constructor runs,
				// so it is available here.
				if (OrderProduct?.ChildProducts != null && OrderProduct.ChildProducts.Any())
				{
					Products.Clear();
					Products.AddRange(MapProducts(OrderProduct.ChildProducts, OrderProduct.SpecialInstructions));
				}
			}
		}

		private async Task ToggleFavoriteAsync()
		{
			// When the target is no longer available, the toggle is skipped and nothing is
			// awaited.
			if (_toogleFavoriteItemWeakAction.TryGetTarget(out object target))
			{
				await _toogleFavoriteItemWeakAction?.Invoke(target, this);
			}
		}

		private void DuplicateItem()
		{
			if (_duplicateItemWeakAction.TryGetTarget(out object target))
			{
				_duplicateItemWeakAction?.Invoke(target, this);
			}
		}

		private void EditItem()
		{
			if (_editItemWeakAction.TryGetTarget(out object target))
			{
				_editItemWeakAction?.Invoke(target, this);
			}
		}

		private void DeleteItem()
		{
			if (_deleteItemWeakAction.TryGetTarget(out object target))
			{
				_deleteItemWeakAction?.Invoke(target, this);
			}
		}
		/// <summary>
		/// Checks product with NotNull before reading its fields, uses TotalCost as the displayed
		/// price, and keeps the product so EnableProductCustomTag can remap its children later.
		/// </summary>
		public static ComboBundleItemViewModel Create(
			string comboBundleId,
			ComboBundleType comboBundleType,
			OrderProduct product,
			Action<IOrderProductItemViewModel> duplicateItemAction,
			Action<IOrderProductItemViewModel> editItemAction,
			Action<IOrderProductItemViewModel> deleteItemAction,
			Func<IOrderProductItemViewModel, Task> toogleFavoriteItemFunc,
			bool isReadonly = false)
		{
			product.NotNull();

			return new ComboBundleItemViewModel(
				productId: product.ProductId,
				cartProductId: product.CartProductId,
				name: product.Name,
				comboBundleId: comboBundleId,
				comboBundleType: comboBundleType,
				price: product.TotalCost,
				specialInstructions: product.SpecialInstructions,
				childProducts: product.ChildProducts,
				duplicateItemAction: duplicateItemAction,
				editItemAction: editItemAction,
				deleteItemAction: deleteItemAction,
				toogleFavoriteItemFunc: toogleFavoriteItemFunc,
				isReadonly: isReadonly)
			{
				OrderProduct = product
			};
		}

		private List<ComboProductItemViewModel> MapProducts(IEnumerable<OrderProduct> products, string specialInstructions)
		{
			if (products is null)
			{
				return null;
			}

			// Only the first child receives the bundle's special instructions; the rest get an
			// empty string. With three children, index 0 gets the instructions and indexes 1 and 2
			// get empty text.
			var productViewModels = products
				.Select((item, index) => ComboProductItemViewModel.Create(
					item, 
					EnableProductCustomTag,
					index == 0 ? specialInstructions : string.Empty));

			return productViewModels?.ToList();
		}
	}
}
