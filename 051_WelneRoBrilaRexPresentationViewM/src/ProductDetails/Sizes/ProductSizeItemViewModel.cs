/*
 * Presents one product size. Id, Name and Volume are read straight from the wrapped ProductSize,
 * while the cost and calories text is formatted once in the constructor. IsSelected is the only
 * public setter, and the sizes list view model flips it when the selection moves.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Sizes
{
    public class ProductSizeItemViewModel : ViewModel
    {
        private ProductSize _sizeInfo;
        private string _costFormatted;
        private string _caloriesFormatted;
        private bool _isSelected;

        public ProductSizeItemViewModel(ProductSize size)
        {
            SizeInfo = size;

            // A missing cost yields an empty string rather than a formatted price.
            CostFormatted = SizeInfo.Cost.HasValue
                ? PriceFormatter.FormatPrice(SizeInfo.Cost.Value)
                : string.Empty;

            // Calories go into the format text with no check for a missing value.
            CaloriesFormatted = string.Format(Strings.ProductDetails_SizesCalories_FormatText, SizeInfo.Calories);
        }

        public ProductSize SizeInfo
        {
            get => _sizeInfo;
            // Id, Name and Volume are computed from SizeInfo, so their change notifications are
            // raised whenever SizeInfo changes.
            private set => Set(
                ref _sizeInfo,
                value,
                s =>
                {
                    s.RaisePropertyChanged(nameof(Id));
                    s.RaisePropertyChanged(nameof(Name));
                    s.RaisePropertyChanged(nameof(Volume));
                    s.RaisePropertyChanged(nameof(SizeInfo));
                });
        }

        public string Id => SizeInfo.Id;

        public string Name => SizeInfo.Name;

        public string Volume => SizeInfo.Volume;

        public string CostFormatted
        {
            get => _costFormatted;
            private set => Set(
                ref _costFormatted,
                value,
                s => s.RaisePropertyChanged(nameof(CostFormatted)));
        }

        public string CaloriesFormatted
        {
            get => _caloriesFormatted;
            private set => Set(
                ref _caloriesFormatted,
                value,
                s => s.RaisePropertyChanged(nameof(CaloriesFormatted)));
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value, s => s.RaisePropertyChanged(nameof(IsSelected)));
        }
    }
}
