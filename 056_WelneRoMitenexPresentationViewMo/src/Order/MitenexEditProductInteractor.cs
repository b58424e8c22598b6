/*
 * Product-edit interactor that sends combo bundles built from a category to a tacos screen in
 * update mode, replacing the base edit flow. Other combo bundles go to the base handler. The same
 * navigation service is passed to the base and kept for the tacos navigation.
 */
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Mitenex.Application.Services.Menu.Models;
using WelneRo.Mitenex.Application.Services.Ordering;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    public class MitenexEditProductInteractor : EditProductInteractor
    {
        private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;

        public MitenexEditProductInteractor(IMitenexMenuNavigationService mitenexMenuNavigationService,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IDuplicateProductCommand duplicateProductCommand,
            IDeleteProductCommand deleteProductCommand,
            IAddFavoriteProductCommand addFavoriteProductCommand,
            IRemoveFavoriteProductCommand removeFavoriteProductCommand,
            ICreateNewOrderCommand createNewOrderCommand, IRebuildCartCommand rebuildCartCommand,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor) : base(mitenexMenuNavigationService,
            userInteractionService,
            operationFactory,
            duplicateProductCommand,
            deleteProductCommand,
            addFavoriteProductCommand,
            removeFavoriteProductCommand,
            createNewOrderCommand, rebuildCartCommand, invalidOrderTimeInteractor)
        {
            _mitenexMenuNavigationService = mitenexMenuNavigationService;
        }

        protected override void HandleComboBundleEdit(ComboBundleItemViewModel comboBundleItemViewModel)
        {
            // LifecycleViewModel is a weak reference. If its target is gone, the edit does
            // nothing.
            if (LifecycleViewModel.TryGetTarget(out var viewModel))
            {
                // Category combo bundles whose display mode is not ItemsAsSizes do not navigate at
                // all, because the base handler runs only for bundles that are not category combo
                // bundles.
                if (comboBundleItemViewModel.OrderProduct.IsCategoryComboBundle(out var categoryId,
                    out var displayMode))
                {
                    if (displayMode == CategoryDisplayMode.ItemsAsSizes)
                    {
                        // The parameters carry the existing bundle's ids, name and special
                        // instructions, so the tacos screen edits that cart line in Update mode
                        // rather than adding a new one.
                        var tacosParameters = new TacosParameters(categoryId,
                            comboBundleItemViewModel.ComboBundleId,
                            comboBundleItemViewModel.CartProductId,
                            comboBundleItemViewModel.Name,
                            comboBundleItemViewModel.OrderProduct.SpecialInstructions,
                            TacosMode.Update);
                        _mitenexMenuNavigationService.NavigateToTacos(viewModel, tacosParameters);
                    }
                }
                else
                {
                    base.HandleComboBundleEdit(comboBundleItemViewModel);
                }
            }
        }
    }
}
