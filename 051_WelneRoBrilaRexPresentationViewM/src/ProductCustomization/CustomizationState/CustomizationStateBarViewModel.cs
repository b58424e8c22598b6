/*
 * Turns a stream of current product snapshots into three display strings for a customization
 * summary bar: the price added by modifiers, the total price and the total calories. Init
 * subscribes OnCustomizationChanged to the caller's observable. Each non-null snapshot recomputes
 * all three strings through the private Get helpers and the shared formatters. Setters raise
 * change notifications only when a value actually changes, so bindings refresh only on real
 * differences. A separate view-all command forwards to a callback held through a WeakAction.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Common.Resources;

using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationState
{
    public class CustomizationStateBarViewModel : ViewModel
    {
        /// <summary>
        /// Held as a WeakAction, so the callback is reached only while its target can still be
        /// obtained, which ViewAllAction checks before invoking.
        /// </summary>
        private readonly WeakAction _viewAllAction;

        private double _priceDifference;
        private double _currentPrice;
        private double _currentCalories;
        private string _priceDifferenceString;
        private string _totalPriceString;
        private string _totalCaloriesString;

        public CustomizationStateBarViewModel(Action viewAllAction)
        {
            _viewAllAction = new WeakAction(viewAllAction);
        }

        public double PriceDifference
        {
            get => _priceDifference;
            private set
            {
                if (_priceDifference == value)
                {
                    return;
                }

                _priceDifference = value;
                RaisePropertyChanged(nameof(PriceDifference));
            }
        }

        public double CurrentPrice
        {
            get => _currentPrice;
            private set
            {
                if (_currentPrice == value)
                {
                    return;
                }

                _currentPrice = value;
                RaisePropertyChanged(nameof(CurrentPrice));
            }
        }

        public double CurrentCalories
        {
            get => _currentCalories;
            private set
            {
                if (_currentCalories == value)
                {
                    return;
                }

                _currentCalories = value;
                RaisePropertyChanged(nameof(CurrentCalories));
            }
        }

        public string PriceDifferenceString
        {
            get => _priceDifferenceString;
            private set
            {
                // Ordinal comparison: an identical string, including null against null, returns
                // early and raises no PriceDifferenceString notification.
                if (string.Equals(_priceDifferenceString, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _priceDifferenceString = value;
                RaisePropertyChanged(nameof(PriceDifferenceString));
            }
        }

        public string TotalPriceString
        {
            get => _totalPriceString;
            private set
            {
                if (string.Equals(_totalPriceString, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _totalPriceString = value;
                RaisePropertyChanged(nameof(TotalPriceString));
            }
        }

        public string TotalCaloriesString
        {
            get => _totalCaloriesString;
            private set
            {
                if (string.Equals(_totalCaloriesString, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _totalCaloriesString = value;
                RaisePropertyChanged(nameof(TotalCaloriesString));
            }
        }

        public Command ViewAllCommand => CommandProvider.Get(ViewAllAction);

        /// <summary>
        /// The bar shows nothing until this is called. The subscription is handed to the caller's
        /// collection through TrackBy, which ties how long updates keep arriving to that
        /// collection.
        /// </summary>
        public void Init(IObservable<CurrentProductInfo>  product, ICollection<IDisposable> lifecycleDisposable)
        {
            product
                .Subscribe(OnCustomizationChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnCustomizationChanged(CurrentProductInfo info)
        {
            // A null snapshot leaves the previous strings in place rather than clearing them.
            if (info is null)
            {
                return;
            }

            // Example: a base cost of 5.0 and a modifier cost of 1.5 give a difference of 1.5 and
            // a total of 6.5, and each value goes to its own formatter.
            PriceDifferenceString = PriceDifferenceFormatter.FormatPriceDifference(GetPriceDifference(info));
            TotalPriceString = PriceFormatter.FormatPrice(GetTotalCost(info));
            TotalCaloriesString = CaloriesFormatter.FormatCalories(GetTotalCalories(info), Strings.Product_HeaderCalories_FormatText);
        }

        private double GetTotalCost(CurrentProductInfo info)
        {
            // A missing base cost counts as 0, so a product with no Cost shows only the modifier
            // cost as its total.
            return info.Cost.GetValueOrDefault() + info.ProductModifiers.GetCost();
        }

        private double GetTotalCalories(CurrentProductInfo info)
        {
            return info.Calories.GetValueOrDefault() + info.ProductModifiers.GetCalories();
        }

        private double? GetPriceDifference(CurrentProductInfo info)
        {
            // Null when ProductModifiers is null, and that null goes straight to
            // FormatPriceDifference.
            return info.ProductModifiers?.GetCost();
        }

        private void ViewAllAction()
        {
            // If the target is gone the command does nothing; otherwise the stored callback runs
            // on that target.
            if (_viewAllAction.TryGetTarget(out var target))
            {
                _viewAllAction.Invoke(target);
            }
        }
    }
}
