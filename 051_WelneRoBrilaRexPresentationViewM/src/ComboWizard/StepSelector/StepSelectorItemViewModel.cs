/*
 * One step in the combo wizard's step bar, built from a bundle item through Create with a
 * caller-supplied number, the item's name, its available products and flags for the connecting
 * routes on each side. Complete replaces the name with the chosen product's name and thumbnail,
 * records ProductId and marks the step completed and active. After that, SetActiveState no longer
 * changes IsActive, so a completed step stays active. IsSelected is the only publicly settable
 * state. Every setter skips unchanged values before notifying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector
{
    public class StepSelectorItemViewModel : ViewModel
    {
        private string _id;
        private string _number;
        private string _description;
        private string _productImageUrl;
        private bool _isLeftRouteVisible;
        private bool _isRightRouteVisible;
        private StepSelectorItemState _state;
        private bool _isActive;
        private bool _isSelected;
        private bool _isCompleted;
        private string _productId;
        private IReadOnlyCollection<ComboBundleMenuItem> _suitableProducts;

        /// <summary>
        /// Both route flags default to true, so a step shows routes on both sides unless told
        /// otherwise.
        /// </summary>
        private StepSelectorItemViewModel(
            string id,
            string number,
            string description,
            IEnumerable<ComboBundleMenuItem> suitableProducts,
            bool isLeftRouteVisible = true,
            bool isRightRouteVisible = true)
        {
            Id = id;
            Number = number;
            Description = description;
            // ToList takes a copy, so later changes to the source sequence do not affect this
            // step. A null source leaves SuitableProducts null.
            SuitableProducts = suitableProducts?.ToList();
            IsLeftRouteVisible = isLeftRouteVisible;
            IsRightRouteVisible = isRightRouteVisible;
            // Created after the other properties are assigned, so the decorator receives an item
            // whose data is already in place.
            AccessibilityDecorator = new StepSelectorItemAccessibilityDecorator(this);
        }

        public string Id
        {
            get => _id;
            private set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }

        public string Number
        {
            get => _number;
            private set
            {
                if (string.Equals(_number, value, StringComparison.Ordinal))
                {
                    return;
                }

                _number = value;
                RaisePropertyChanged(nameof(Number));
            }
        }

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public string ProductImageUrl
        {
            get => _productImageUrl;
            private set
            {
                if (string.Equals(_productImageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _productImageUrl = value;
                RaisePropertyChanged(nameof(ProductImageUrl));
            }
        }

        public bool IsLeftRouteVisible
        {
            get => _isLeftRouteVisible;
            private set
            {
                if (_isLeftRouteVisible == value)
                {
                    return;
                }

                _isLeftRouteVisible = value;
                RaisePropertyChanged(nameof(IsLeftRouteVisible));
            }
        }

        public bool IsRightRouteVisible
        {
            get => _isRightRouteVisible;
            private set
            {
                if (_isRightRouteVisible == value)
                {
                    return;
                }

                _isRightRouteVisible = value;
                RaisePropertyChanged(nameof(IsRightRouteVisible));
            }
        }

        public StepSelectorItemState State
        {
            get => _state;
            private set
            {
                if (_state == value)
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Only active steps are forwarded by StepSelectorViewModel.SelectStep, so an inactive step
        /// cannot be picked.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            private set
            {
                if (_isActive == value)
                {
                    return;
                }

                _isActive = value;
                RaisePropertyChanged(nameof(IsActive));
            }
        }

        /// <summary>
        /// Public so that StepSelectorViewModel.UpdateSelectedStep can clear the previously
        /// selected step and set the new one.
        /// </summary>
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

        public bool IsCompleted
        {
            get => _isCompleted;
            private set
            {
                if (_isCompleted == value)
                {
                    return;
                }

                _isCompleted = value;

                RaisePropertyChanged(nameof(IsCompleted));
            }
        }

        public string ProductId
        {
            get => _productId;
            private set
            {
                if (string.Equals(_productId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _productId = value;
                RaisePropertyChanged(nameof(ProductId));
            }
        }

        public IReadOnlyCollection<ComboBundleMenuItem> SuitableProducts
        {
            get => _suitableProducts;
            private set
            {
                // List does not override Equals, so any new list counts as a change, even one with
                // the same items.
                if (Equals(_suitableProducts, value))
                {
                    return;
                }

                _suitableProducts = value;
                RaisePropertyChanged(nameof(SuitableProducts));
            }
        }

        public StepSelectorItemAccessibilityDecorator AccessibilityDecorator { get; }

        /// <summary>
        /// isLeftLineVisible and isRightLineVisible become IsLeftRouteVisible and
        /// IsRightRouteVisible. AvailableItems becomes SuitableProducts, and Name is the initial
        /// Description.
        /// </summary>
        public static StepSelectorItemViewModel Create(ComboBundleItem comboBundleItem, string number, bool isLeftLineVisible = true, bool isRightLineVisible = true)
        {
            return new StepSelectorItemViewModel(comboBundleItem.Id, number, comboBundleItem.Name, comboBundleItem.AvailableItems, isLeftLineVisible, isRightLineVisible);
        }

        /// <summary>
        /// Expects product and product.Images to be non-null. The step's description switches from
        /// the bundle item's name to the product's name.
        /// </summary>
        public void Complete(ComboBundleMenuItem product)
        {
            ProductId = product.Id;
            ProductImageUrl = product.Images.ThumbnailUrl;
            Description = product.Name;
            IsCompleted = true;
            // This sets IsActive through the setter rather than SetActiveState, so the completed
            // guard does not block it.
            IsActive = true;
        }

        public void SetActiveState(bool isActive)
        {
            // Once completed, a step ignores both activation and deactivation requests, including
            // UpdateActiveStep's attempt to clear it.
            if (IsCompleted)
            {
                return;
            }

            IsActive = isActive;
        }
    }
}
