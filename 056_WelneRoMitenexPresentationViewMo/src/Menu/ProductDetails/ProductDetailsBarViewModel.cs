/*
 * Keeps the bottom bar's state: the apply title, and price and calorie totals that the owning
 * screen sets, each also exposed as display text. The apply command and the basket action come
 * from the owner. The basket view model is created here, and it only starts following the ordering
 * state once Activate hands it an observable and the lifecycle's disposable collection.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Presentation.Views.Basket;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    /// <summary>
    /// The bottom bar of the product details screens: the running totals, the apply (add or
    /// update) button and the basket, which opens the order review.
    /// </summary>
    public class ProductDetailsBarViewModel : ViewModel
    {
        private string _applyTitle;
        private double _totalPrice;
        private double _totalCalories;

        public ProductDetailsBarViewModel(Command applyCommand, Action navigateToBasketAction)
        {
            ApplyCommand = applyCommand;
            // The basket receives only the navigation action; its ordering data arrives later
            // through Activate.
            Basket = new BasketViewModel(navigateToBasketAction);
        }

        public Command ApplyCommand { get; }

        public BasketViewModel Basket { get; }

        public string ApplyTitle
        {
            get => _applyTitle;
            set
            {
                if (string.Equals(_applyTitle, value, StringComparison.Ordinal))
                    return;

                _applyTitle = value;
                RaisePropertyChanged();
            }
        }

        public double TotalPrice
        {
            get => _totalPrice;
            set
            {
                // This is an exact double comparison: any different value raises both
                // TotalPriceText and TotalPrice, and the same value raises nothing.
                if (_totalPrice == value)
                    return;

                _totalPrice = value;
                RaisePropertyChanged(nameof(TotalPriceText));
                RaisePropertyChanged();
            }
        }

        public double TotalCalories
        {
            get => _totalCalories;
            set
            {
                if (_totalCalories == value)
                    return;

                _totalCalories = value;
                RaisePropertyChanged(nameof(TotalCaloriesText));
                RaisePropertyChanged();
            }
        }

        public string TotalPriceText => PriceFormatter.FormatPrice(TotalPrice);

        /// <summary>
        /// Calories go through a resource format string, so how the number is rendered depends on
        /// that string and the current culture.
        /// </summary>
        public string TotalCaloriesText => string.Format(Strings.ProductDetailsBar_Calories_Format, TotalCalories);

        public void Activate(IObservable<OrderingState> orderingStateObservable, ICollection<IDisposable> lifecycleDisposable)
        {
            // Both arguments are forwarded unchanged to the basket; the bar itself keeps no
            // subscription.
            Basket.Activate(orderingStateObservable, lifecycleDisposable);
        }
    }
}
