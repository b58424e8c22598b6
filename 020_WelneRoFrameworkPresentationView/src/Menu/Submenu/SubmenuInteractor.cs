/*
 * Turns submenu user actions into navigation calls and routes results that come back from child
 * screens. Initialize must be called with the view model first, because Back,
 * NavigateToProductDetails and HandleResult all read it. Select-product-flow results become an
 * in-app notification, and every other result is passed on to the view model's order bar.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Application.Services.UserInteraction;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
	public class SubmenuInteractor : CompositeInteractor, ISubmenuInteractor
	{
		private readonly IMenuNavigationService _navigationService;
		private readonly IUserInteractionService _userInteractionService;

		public SubmenuInteractor(IMenuNavigationService navigationService, IUserInteractionService userInteractionService)
		{
			_navigationService = navigationService;
			_userInteractionService = userInteractionService;
		}

		private SubmenuViewModel ViewModel { get; set; }

		public virtual void Initialize(SubmenuViewModel viewModel)
		{
			ViewModel = viewModel;
		}

		public virtual void Back()
		{
			_navigationService.NavigateBack(ViewModel);
		}

		public virtual void NavigateToProductDetails(SubmenuProductItemViewModel productItem)
		{
			// A missing calories or cost value becomes 0. The title shown on product details is
			// the item's category name, not the product name.
			var parameters = new ProductDetailsParameters(productItem.Id, ProductDetailsMode.Default)
			{
				ProductName = productItem.Title,
				ImageUrl = productItem.ImageUrl,
				Calories = productItem.Calories ?? 0,
				Cost = productItem.Cost ?? 0,
				Title = productItem.CategoryName
			};

			// Only combo products carry a bundle id. For any other product the parameter keeps its
			// default.
			if (productItem.IsComboProduct)
			{
				parameters.ComboBundleId = productItem.ComboBundleId;
			}

			_navigationService.NavigateToProductDetails(ViewModel, parameters);
		}

		public virtual void HandleResult(ResultCode resultCode, Result result)
		{
			if (result is SelectProductFlowResult selectProductFlowResult)
			{
				if (resultCode == ResultCode.Ok)
				{
						_userInteractionService.ShowInAppMessageNotification(selectProductFlowResult.UserNotificationMessage, 5000, 200);
				}
				// A select-product-flow result is consumed here even when its code is not Ok, so
				// it never reaches the order bar.
				return;
			}

			ViewModel.OrderBar.HandleResult(resultCode, result);
		}
	}
}
