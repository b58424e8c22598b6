/*
 * Shows the top-level categories of a combo menu and passes a tapped category to a callback
 * supplied by the owner. The callback is held weakly, so a selection does nothing once the
 * callback's target has been collected.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductCategorySelector
{
    public class ProductCategorySelectorViewModel : ViewModel
    {
        private readonly WeakFunc<ProductCategoryItemViewModel, Task> _selectProductCategoryWeakFunc;
        public ObservableCollection<ProductCategoryItemViewModel> ProductCategories { get; } = new ObservableCollection<ProductCategoryItemViewModel>();

        public ProductCategorySelectorViewModel(Func<ProductCategoryItemViewModel, Task> selectProductCategoryFunc)
        {
            _selectProductCategoryWeakFunc = new WeakFunc<ProductCategoryItemViewModel, Task>(selectProductCategoryFunc);
        }

        public Command<ProductCategoryItemViewModel> SelectCategoryCommand
            => CommandProvider.Get<ProductCategoryItemViewModel>(SelectCategory);

        private void SelectCategory(ProductCategoryItemViewModel category)
        {
            // The callback runs on its target only while that target still exists.
            if (_selectProductCategoryWeakFunc.TryGetTarget(out var target))
            {
                _selectProductCategoryWeakFunc?.Invoke(target, category);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch, and only top-level items of type Category become
        /// entries, so root products and nested items are dropped; for example, [P1, C1, C2] yields
        /// C1 and C2. menuItems must not be null, because Where throws on null.
        /// </summary>
        public void SetupCategories(IEnumerable<ComboBundleMenuItem> menuItems)
        {
            ProductCategories.Clear();

            var categories = menuItems.Where(item => item.Type == ComboBundleMenuItemType.Category).Select(item => ProductCategoryItemViewModel.Create(item)).ToList();

            ProductCategories.AddRange(categories);
        }
    }
}
