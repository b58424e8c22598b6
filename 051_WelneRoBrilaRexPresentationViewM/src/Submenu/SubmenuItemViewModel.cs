/*
 * Builds the submenu section models: a header carrying an id, a title, an empty flag and a list of
 * product item models. Each property setter raises a change notification only when the value
 * actually changes, with strings compared ordinally. The factory produces a filled category
 * section from a menu item's Product-type children. It can also produce a header marked empty that
 * wraps a single product under a given category id and name.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Submenu
{
	public class SubmenuItemViewModel : ViewModel, ISectionHeaderViewModel
	{
		private bool _isHeaderEmpty;
		private string? _id;
		private string? _title;

		public bool IsEmpty
		{
			get => _isHeaderEmpty;
			set
			{
				if (_isHeaderEmpty == value)
				{
					return;
				}

				_isHeaderEmpty = value;
				RaisePropertyChanged();
			}
		}

		public string? Id
		{
			get => _id;
			set
			{
				if (string.Equals(_id, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_id = value;
				RaisePropertyChanged();
			}
		}

		public string? Title
		{
			get => _title;
			set
			{
				if (string.Equals(_title, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_title = value;
				RaisePropertyChanged();
			}
		}

		public List<SubmenuProductItemViewModel> ProductItems { get; } = new List<SubmenuProductItemViewModel>();
	}

	public static class SubmenuItemViewModelFactory
	{
		public static SubmenuItemViewModel CreateCategorySubmenuItemViewModel(MenuItem menuItem)
		{
			// Only Product-type children are kept. Example: a category with three children, two of
			// them Products, yields two items, each tagged with this category's name. The query is
			// deferred and is enumerated by AddRange below.
			var productItems = menuItem.Items.Where(x => x.Type == MenuItemType.Product).Select(m => SubmenuProductItemViewModel.Create(m, menuItem.Name));

			var viewModel = new SubmenuItemViewModel
			{
				IsEmpty = false,
				Id = menuItem.Id,
				Title = menuItem.Name,
			};
			viewModel.ProductItems.AddRange(productItems);

			return viewModel;
		}

		public static SubmenuItemViewModel CreateProductSubmenuItemViewModel(string? categoryId, string? categoryName, MenuItem menuItem)
		{
			// IsEmpty is true here, and the list always holds exactly this one product.
			var headerViewModel = new SubmenuItemViewModel
			{
				IsEmpty = true,
				Id = categoryId,
				Title = categoryName,
			};

			var productItem = SubmenuProductItemViewModel.Create(menuItem, categoryName);
			headerViewModel.ProductItems.Add(productItem);

			return headerViewModel;
		}
	}
}
