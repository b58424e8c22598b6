/*
 * Computes the price breakdown at the bottom of the combo review: the combo price, the extras and
 * the total, plus a localized title built from the combo name. On each bundle state change,
 * OnStateChanged first chooses where the total comes from, based on the mode. It then splits the
 * total into combo price and extras. The split uses the first slot's selected item in the default
 * mode, or the bundle's own price and additional price otherwise. Every price setter also
 * announces its formatted text property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    /// <summary>
    /// Total item for <see cref="ComboReviewViewModel"/>
    /// </summary>
    public class ComboReviewTotalItemViewModel : ViewModel
    {
        /// <summary>
        /// Starts from the default combo name so that ComboPriceTitleText is readable before the
        /// first state arrives; an empty state later replaces it with an empty string.
        /// </summary>
        private string _comboName = Strings.Combo_DefaultName;
        private double? _comboPrice;
        private double? _extrasPrice;
        private double? _totalPrice;

        private ComboReviewMode _comboReviewMode;

        private ComboReviewTotalItemViewModel()
        {
        }

        /// <summary>
        /// Combo price title text
        /// NOTE: DO NOT REMOVE.
        /// It is not simply a composition of words, but translatable text.
        /// </summary>
        public string ComboPriceTitleText => string.Format(Strings.ComboReview_ComboPriceTitle_Format, ComboName);

        /// <summary>
        /// Combo name
        /// </summary>
        public string ComboName
        {
            get => _comboName;
            private set
            {
                if (string.Equals(_comboName, value, StringComparison.Ordinal)) return;

                _comboName = value;
                RaisePropertyChanged(nameof(ComboPriceTitleText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Combo price text
        /// </summary>
        public string ComboPriceText => ComboPrice.HasValue
            ? PriceFormatter.FormatPrice((double) ComboPrice)
            : string.Empty;

        /// <summary>
        /// Extras price text
        /// </summary>
        public string ExtrasPriceText => ExtrasPrice.HasValue && Math.Abs((double) ExtrasPrice) > 0.00001 ? PriceFormatter.FormatPrice((double) ExtrasPrice) : string .Empty;

        /// <summary>
        /// Total price text
        /// </summary>
        public string TotalPriceText => TotalPrice.HasValue ? PriceFormatter.FormatPrice((double) TotalPrice) : string.Empty;

        /// <summary>
        /// Combo price
        /// </summary>
        public double? ComboPrice
        {
            get => _comboPrice;
            private set
            {
                if (ComboPrice == value) return;

                _comboPrice = value;
                RaisePropertyChanged(nameof(ComboPriceText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Extras price
        /// </summary>
        public double? ExtrasPrice
        {
            get => _extrasPrice;
            private set
            {
                if (ExtrasPrice == value) return;

                _extrasPrice = value;
                // ExtrasPriceText hides values within 0.00001 of zero, so a difference left by
                // floating-point rounding shows as empty text rather than as a zero price.
                RaisePropertyChanged(nameof(ExtrasPriceText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Total price
        /// </summary>
        public double? TotalPrice
        {
            get => _totalPrice;
            private set
            {
                if (TotalPrice == value) return;

                _totalPrice = value;
                RaisePropertyChanged(nameof(TotalPriceText));
                RaisePropertyChanged();
            }
        }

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
        public static ComboReviewTotalItemViewModel Create()
        {
            return new ComboReviewTotalItemViewModel();
        }

        /// <summary>
        /// Initializes component with required data
        /// </summary>
        public void Init(IObservable<ComboBundleState> comboBundleStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            comboBundleStateObservable.Subscribe(OnStateChanged)
                .TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// Only stores the mode, with no recomputation; the new mode applies from the next bundle
        /// state.
        /// </summary>
        public void SetReviewMode(ComboReviewMode comboReviewMode)
        {
            ComboReviewMode = comboReviewMode;
        }

        private void OnStateChanged(ComboBundleState bundleState)
        {
            // A missing state or bundle clears all four values, which empties every price text.
            if (bundleState?.Bundle == null)
            {
                ComboName = string.Empty;
                ComboPrice = default;
                ExtrasPrice = default;
                TotalPrice = default;
                return;
            }

            var bundle = bundleState.Bundle;

            ComboName = bundle.Name;
            // Default and Extended modes recompute the total from the bundle, and other modes use
            // the bundle's stored TotalPrice. The total is assigned first because the default-mode
            // extras below read the TotalPrice property.
            TotalPrice = ComboReviewMode == ComboReviewMode.Default ||
                         ComboReviewMode == ComboReviewMode.Extended
                ? bundle.CalculateTotalPrice()
                : bundle.TotalPrice;

            if (ComboReviewMode == ComboReviewMode.Default)
            {
                var bundleItem = bundle.Items
                    .FirstOrDefault()?.SelectedItem;
                // If the first slot has no selected item, ComboPrice and ExtrasPrice keep their
                // previous values.
                if (bundleItem != null)
                {
                    var totalPrice = bundleItem.CalculateTotalPrice();
                    var additionalPrice = bundleItem.CalculateAdditionalPrice();

                    // The combo price is the selected item's total minus its additional price,
                    // with null counting as zero, which matches the title's base cost.
                    var comboPrice = totalPrice - (additionalPrice ?? 0);
                    ComboPrice = comboPrice;

                    // The extras are everything added over the combo price, i.e. the bundle
                    // total minus the combo price.
                    var bundleAdditionalPrice = bundle.CalculateAdditionalPrice();
                    // Extras are whatever the total adds over the combo price: a total of 12.50
                    // and a combo price of 7.50 give 5.00. A null TotalPrice makes the extras null
                    // too.
                    var extrasPrice = TotalPrice - comboPrice;
                    ExtrasPrice = extrasPrice;
                }
            }
            else
            {
                // Outside the default mode, the combo price is the bundle's Price and the extras
                // are its calculated additional price, independent of the total chosen above.
                ComboPrice = bundle.Price;
                ExtrasPrice = bundle.CalculateAdditionalPrice();
            }
        }
    }
}
