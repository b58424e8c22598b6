/*
 * Lists a product's sizes as item view models and keeps one item marked selected: the default
 * size, or the first size if the default is not found. Choosing a different item through
 * SelectSizeCommand moves the selection flag, then reports the new item to a weakly held callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Menu;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Sizes
{
    public class ProductDetailsSizesViewModel : ViewModel
    {
        private readonly WeakAction<ProductSizeItemViewModel> _selectSizeWeakAction;

        private List<ProductSizeItemViewModel> _productSizes;
        private ProductSizeItemViewModel _selectedSize;

        public ProductDetailsSizesViewModel(
            IEnumerable<ProductSize> sizes, ProductSize defaultSize, Action<ProductSizeItemViewModel> changeSizeAction)
        {
            ProductSizes = sizes
                .Select(s => new ProductSizeItemViewModel(s))
                .ToList();

            // The default is matched with ==. First throws if sizes is empty.
            SelectedSize = ProductSizes.FirstOrDefault(s => s.SizeInfo == defaultSize) ?? ProductSizes.First();
            SelectedSize.IsSelected = true;

            // Weak so this view model does not keep the callback's owner alive; the initial
            // selection above does not invoke it.
            _selectSizeWeakAction = new WeakAction<ProductSizeItemViewModel>(changeSizeAction);
        }

        public List<ProductSizeItemViewModel> ProductSizes
        {
            get => _productSizes;
            private set => Set(ref _productSizes, value);
        }

        public ProductSizeItemViewModel SelectedSize
        {
            get => _selectedSize;
            private set => Set(ref _selectedSize, value, OnSelectedSizePropertyChanged);
        }

        public Command<ProductSizeItemViewModel> SelectSizeCommand =>
            CommandProvider.Get<ProductSizeItemViewModel>(SelectSizeAction);

        /// <summary>
        /// Passed to Set as the change callback; it re-raises SelectSizeCommand together with
        /// SelectedSize.
        /// </summary>
        private static void OnSelectedSizePropertyChanged(ProductDetailsSizesViewModel viewModel)
        {
            viewModel.RaisePropertyChanged(nameof(SelectSizeCommand));
            viewModel.RaisePropertyChanged(nameof(SelectedSize));
        }

        private void SelectSizeAction(ProductSizeItemViewModel sizeItem)
        {
            // A null item or the already selected item is ignored, so selecting it again does not
            // call the callback.
            if (sizeItem == null || SelectedSize == sizeItem)
            {
                return;
            }

            // The old item is cleared before the new one is flagged, so the previous selection
            // does not stay marked.
            SelectedSize.IsSelected = false;
            SelectedSize = sizeItem;
            SelectedSize.IsSelected = true;

            ApplyProductChanges(sizeItem);
        }

        private void ApplyProductChanges(ProductSizeItemViewModel sizeItem)
        {
            // Nothing is reported if the callback's target has been collected.
            if (sizeItem != null && _selectSizeWeakAction.TryGetTarget(out var target))
            {
                _selectSizeWeakAction.Invoke(target, sizeItem);
            }
        }
    }
}
