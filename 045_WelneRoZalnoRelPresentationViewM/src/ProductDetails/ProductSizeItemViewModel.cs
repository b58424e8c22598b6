/*
 * Wraps one product size option for display, exposing the model's values, a short two-letter label
 * and a selection flag that is set from outside and calls no handler.
 */
using WelneRo.ZalnoRel.Common.Utils;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using System;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public class ProductSizeItemViewModel : ViewModel
    {
        private readonly Size _sizeModel;

        public ProductSizeItemViewModel(Size sizeModel)
        {
            Guard.NotNull(sizeModel, nameof(sizeModel));
            Guard.NotNull(sizeModel.Id, nameof(sizeModel));
            _sizeModel = sizeModel;
        }

        public string Id => _sizeModel.Id;

        /// <summary>
        /// Takes at most the first two characters and upper-cases them, so "Medium" gives "ME" and
        /// a one-letter name stays one letter.
        /// </summary>
        public string Name => _sizeModel.Name.Substring(0, Math.Min(2, _sizeModel.Name.Length)).ToUpper();

        public string Volume => _sizeModel.Volume;

        public double Calories => _sizeModel.Calories;

        public bool DefaultProperty => _sizeModel.DefaultProperty;

        public double Cost => _sizeModel.Cost;

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Joins the full name and the volume with one space, so "Medium" with volume "350" gives
        /// "Medium 350".
        /// </summary>
        public string DisplayName => _sizeModel.Name + " " + Volume;
    }
}
