/*
 * Shows a read-only list of the ingredients included in the current product and lets the user
 * close the screen. On initialization the request id from the parameters is used to fetch the
 * current customization info from the mediator. Each included modifier is then wrapped in an item
 * view model, and the sorted list is published through IncludedIngredients. CloseCommand only
 * navigates back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients
{
    public class IncludedIngredientsViewModel : LifecycleViewModelBase<IncludedIngredientsParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IProductCustomizationMediator _productCustomizationMediator;
        private IReadOnlyList<ProductCustomizationInfoItemViewModel> _includedIngredients;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public IncludedIngredientsViewModel(
            INavigationService navigationService,
            IProductCustomizationMediator productCustomizationMediator)
        {
            _navigationService = navigationService;
            _productCustomizationMediator = productCustomizationMediator;
        }

        public Command CloseCommand => CommandProvider.Get(CancelAction);

        public IReadOnlyList<ProductCustomizationInfoItemViewModel> IncludedIngredients
        {
            get => _includedIngredients;
            private set
            {
                // Lists compare by reference here, so each new list built by
                // InitializeModifiersList raises a change notification even when its items match
                // the old ones.
                if (Equals(IncludedIngredients, value))
                {
                    return;
                }

                _includedIngredients = value;
                RaisePropertyChanged(nameof(IncludedIngredients));
            }
        }

        public override async Task InitializeAsync(IncludedIngredientsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // A null parameters object or an empty request id skips the fetch, and
            // IncludedIngredients stays null rather than empty.
            if (!string.IsNullOrEmpty(parameters?.RequestId))
            {
                var info = await _productCustomizationMediator.GetCurrentProductInfoAsync(parameters.RequestId);
                InitializeModifiersList(info);
            }
        }

        private void InitializeModifiersList(ProductCustomizationContainer currentInfo)
        {
            // A product with no included-modifier group yields an empty list instead of null.
            var modifiers = currentInfo.CurrentProductInfo.ProductModifiers.IncludedModifiers?.Modifiers ?? Enumerable.Empty<Modifier>();
            // Items are ordered by tag, descending under CustomizationTagComparer, and then by
            // name. Items sharing a tag therefore appear alphabetically, while the order between
            // tags is decided by that comparer.
            IncludedIngredients = modifiers
                .Select(x => CreateItem(x))
                .OrderByDescending(m => m.CustomizationTag, new CustomizationTagComparer())
                .ThenBy(m => m.Name)
                .ToList();
        }

        private ProductCustomizationInfoItemViewModel CreateItem(Modifier modifier)
        {
            return new ProductCustomizationInfoItemViewModel(modifier);
        }

        private void CancelAction()
        {
            _navigationService.NavigateBack(this);
        }
    }
}
