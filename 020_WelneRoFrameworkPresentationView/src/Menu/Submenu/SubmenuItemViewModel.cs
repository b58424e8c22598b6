/*
 * Builds the view model for one submenu section from a core menu item, holding its id, title,
 * empty flag and the product entries under it. Each setter raises a change notification only when
 * the value really changes, comparing strings ordinally, so assigning the same value twice
 * refreshes no binding.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using MenuItem = WelneRo.Framework.Core.Services.Menu.MenuItem;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
	public class SubmenuItemViewModel : ViewModel, ISectionHeaderViewModel
	{
		private SubmenuItemViewModel(
			string id,
			string title,
			bool isEmpty,
			IEnumerable< SubmenuProductItemViewModel> productItems)
		{
			Id = id;
			Title = title;
			IsEmpty = isEmpty;

			// ProductItems is filled once here. It is a plain List, so later changes to it raise
			// no notification from this class.
			ProductItems.AddRange(productItems);
		}

		public List<SubmenuProductItemViewModel> ProductItems { get; } = new List<SubmenuProductItemViewModel>();

		public bool IsEmpty
		{
			get => _isEmpty;
			set
			{
				if (_isEmpty == value)
				{
					return;
				}

				_isEmpty = value;

				RaisePropertyChanged(nameof(IsEmpty));
			}
		}

		public string Id
		{
			get => _id;
			set
			{
				if (string.Equals(_id, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_id = value;

				RaisePropertyChanged(nameof(Id));
			}
		}

		public string Title
		{
			get => _title;
			set
			{
				if (string.Equals(_title, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_title = value;

				RaisePropertyChanged(nameof(Title));
			}
		}

		private string _id;
		private string _title;
		private bool _isEmpty;

		/// <summary>
		/// Only children of type Product become entries. Each entry gets the parent item's product
		/// name rather than its own, or null when the parent has no product.
		/// </summary>
		public static SubmenuItemViewModel Create(MenuItem menuItem)
		{
			// When the menu item has no Items, an empty sequence is passed to AddRange in
			// the constructor.
			var items = menuItem.Items?
									.Where(x => x.Type == Core.Services.Menu.MenuItemType.Product)
									.Select(m => SubmenuProductItemViewModel.Create(m, menuItem.Product?.Name))
									?? Enumerable.Empty<SubmenuProductItemViewModel>();

			// IsEmpty always starts false. The title comes from the item's category and is null
			// when there is no category.
			return new SubmenuItemViewModel(menuItem.Id, menuItem.Category?.Name, false, items);
		}
	}
}
