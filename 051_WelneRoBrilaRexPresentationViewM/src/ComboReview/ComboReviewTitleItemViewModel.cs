/*
 * Shows the combo's name and base cost at the top of the review, recomputed each time the observed
 * bundle state changes. Instances come from Create; SetReviewMode stores the mode and Init
 * subscribes to bundle states. The mode is read only inside OnStateChanged, so a change takes
 * effect at the next state. In the default mode the base cost is derived from the first slot's
 * selected item; otherwise it is the bundle's own price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    /// <summary>
    /// Title item for <see cref="ComboReviewViewModel"/>
    /// </summary>
    public class ComboReviewTitleItemViewModel : ViewModel
    {
        private string _title;
        private double? _baseCost;
        
        /// <summary>
        /// Holds the enum's zero value until SetReviewMode is called.
        /// </summary>
        private ComboReviewMode _comboReviewMode;

        private ComboReviewTitleItemViewModel()
        {
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;

                _title = value;
                RaisePropertyChanged();
            }
        }


        /// <summary>
        /// Base cost
        /// </summary>
        public double? BaseCost
        {
            get => _baseCost;
            private set
            {
                if (BaseCost == value) return;

                _baseCost = value;
                RaisePropertyChanged(nameof(BaseCostText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// BaseCost text
        /// </summary>
        public string BaseCostText => BaseCost.HasValue ? PriceFormatter.FormatPrice((double)BaseCost) : string.Empty;
        
        private ComboReviewMode ComboReviewMode
        {
            get => _comboReviewMode;
            set
            {
                if (_comboReviewMode == value) return;

                _comboReviewMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        public static ComboReviewTitleItemViewModel Create()
        {
            return new ComboReviewTitleItemViewModel();
        }

        /// <summary>
        /// Initializes component with required data
        /// </summary>
        public void Init(IObservable<ComboBundleState> comboBundleStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            // The subscription is handed to TrackBy with lifecycleDisposable, so its lifetime
            // follows that collection; this object keeps no reference to it.
            comboBundleStateObservable.Subscribe(OnStateChanged)
                .TrackBy(lifecycleDisposable);
        }

        public void SetReviewMode(ComboReviewMode comboReviewMode)
        {
            ComboReviewMode = comboReviewMode;
        }

        private void OnStateChanged(ComboBundleState bundleState)
        {
            // A missing state or bundle clears the title and base cost, which also empties
            // BaseCostText.
            if (bundleState?.Bundle == null)
            {
                Title = string.Empty;
                BaseCost = default;
                return;
            }

            var bundle = bundleState.Bundle;

            Title = bundle.Name;

            // Base cost is the selected item's total minus its additional price, with a null
            // additional price counting as zero: a total of 9.00 and an additional price of 1.50
            // give 7.50. If there are no items or the first slot has no selected item, BaseCost
            // keeps its previous value.
            if (ComboReviewMode == ComboReviewMode.Default)
            {
                var bundleItem = bundle.Items
                    .FirstOrDefault()?.SelectedItem;
                if (bundleItem != null)
                {
                    var totalPrice = bundleItem.CalculateTotalPrice();
                    var additionalPrice = bundleItem.CalculateAdditionalPrice();

                    var baseCost = totalPrice - (additionalPrice ?? 0);
                    BaseCost = baseCost;
                }
                return;
            }

            // In every other mode the bundle's Price is shown as it is.
            BaseCost = bundle.Price;
        }
    }
}
