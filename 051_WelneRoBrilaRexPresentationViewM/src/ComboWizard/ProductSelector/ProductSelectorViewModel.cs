/*
 * Turns a combo menu tree into grouped product sections for a list and passes a tapped product to
 * a weakly held owner callback. SetupProducts builds every group in a local collection and then
 * replaces Products in one step. RefreshSelectedProduct later moves the selection mark across all
 * groups by product id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptySectionHeader;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ProductSelectorViewModel:ViewModel
    {

        /// <summary>
        /// Weak so this view model does not keep the callback's owner alive; SelectProduct skips
        /// the call once that owner is gone.
        /// </summary>
        private readonly WeakFunc<ProductItemViewModel, Task> _selectProductWeakFunc;
        /// <summary>
        /// Each group pairs a section header with its product rows; the header is empty, a category
        /// or a nested group.
        /// </summary>
        public ObservableCollection<GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>> Products { get; } = new ObservableCollection<GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>>();

        public Interaction<DisplayProductItemParameters> DisplayCategoryInteraction { get; } = new Interaction<DisplayProductItemParameters>();
        
        public ProductSelectorViewModel(Func<ProductItemViewModel, Task> selectProductFunc)
        {
            _selectProductWeakFunc = new WeakFunc<ProductItemViewModel, Task>(selectProductFunc);
        }

        public Command<ProductItemViewModel> SelectProductCommand 
            => CommandProvider.Get<ProductItemViewModel>(SelectProduct);
    
        private void SelectProduct(ProductItemViewModel product)
        {
            if (_selectProductWeakFunc.TryGetTarget(out var target))
            {
                _selectProductWeakFunc?.Invoke(target, product);
            }
        }
        
        public void SetupProducts(IEnumerable<ComboBundleMenuItem> menuItems)
        {
            // Null or empty input returns early and leaves the current groups in place rather than
            // clearing them.
            if (menuItems == null || !menuItems.Any())
            {
                return;
            }

            var products = new ObservableCollection<GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>>();

            // Top-level products share one group under an empty header, placed before all category
            // groups.
            var rootProducts = menuItems.Where(item => item.Type == ComboBundleMenuItemType.Product);
            if (rootProducts.Any())
            {
                // create a root group
                var productItems = rootProducts.Select(item => ProductItemViewModel.Create(item)).ToList();

                var rootGroup = new GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>(new EmptySectionHeaderViewModel(), productItems);
                products.Add(rootGroup);
            }

            var categories = menuItems.Where(item => item.Type == ComboBundleMenuItemType.Category).ToList();
            foreach (var category in categories)
            {
                // The group is added before its items are walked, so any sub-groups it produces
                // land right after it.
                var group = new GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>(ProductCategoryItemViewModel.Create(category));
                products.Add(group);

                var groupItems = category.Items;
                foreach (var groupItem in groupItems)
                {
                    // Nested categories become separate flat groups, not children of the parent
                    // group, and all their items become product rows whatever their type; for
                    // example, [P1, C1{P2, C2{P3}, P4}] gives groups (empty: P1), (C1: P2, P4),
                    // (C2: P3).
                    if (groupItem.Type == ComboBundleMenuItemType.Category)
                    {
                        var items = groupItem.Items.Select(item => ProductItemViewModel.Create(item)).ToList();
                        var subGroup = new GroupingObservableCollection<WelneRo.Framework.Presentation.Views.ISectionHeaderViewModel, ProductItemViewModel>(ProductGroupItemViewModel.Create(groupItem), items);
                        products.Add(subGroup);
                    }
                    else if (groupItem.Type == ComboBundleMenuItemType.Product)
                    {

                        var productItem = ProductItemViewModel.Create(groupItem);
                        group.Add(productItem);
                    }
                }
            }

            Products.ReplaceWith(products);
        }

        public void RefreshSelectedProduct(string productId)
        {
            // A lazy query that each FirstOrDefault below evaluates again, so both searches walk
            // every group in order.
            var productItems = Products.SelectMany(group => group);
            var selectedProductItem = productItems.FirstOrDefault(item => item.IsSelected);

            // Does nothing when the matching item is already selected; otherwise it marks the
            // target and then clears the old mark. An unknown id still clears the old mark: with A
            // selected and no item X, a call for X leaves nothing selected.
            if (selectedProductItem == null || selectedProductItem.Id != productId)
            {
                var targetProductItem = productItems.FirstOrDefault(item => item.Id == productId);
                targetProductItem?.SetSelection(true);
                selectedProductItem?.SetSelection(false);
            }
        }
    }
}
