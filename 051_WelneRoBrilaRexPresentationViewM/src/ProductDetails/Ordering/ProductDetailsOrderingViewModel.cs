/*
 * Drives the order button of a product details screen. Its label depends on the screen mode and,
 * in Default mode, on the current product's total cost. Init subscribes to product changes, and
 * each update refreshes the label. Ordering is enabled only when product info is present and does
 * not force login. OrderCommand awaits the supplied order function through a weak reference, so
 * nothing runs once that function's target is gone.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Ordering
{
    public class ProductDetailsOrderingViewModel : ViewModel
    {
        private readonly ProductDetailsMode _mode;
        /// <summary>
        /// Weak so this view model does not keep the order function's owner alive.
        /// </summary>
        private readonly WeakFunc<Task> _orderWeakFunc;
        private string _orderText;
        private bool _allowToOrder;

        public ProductDetailsOrderingViewModel(ProductDetailsMode mode, Func<Task> orderAction)
        {
            _mode = mode;
            _orderWeakFunc = new WeakFunc<Task>(orderAction);

            // Sets a label before any product info arrives; in Default mode this is the text
            // without a price.
            SetOrderText();
        }

        public string OrderText
        {
            get => _orderText;
            private set => Set(ref _orderText, value);
        }

        public bool AllowToOrder
        {
            get => _allowToOrder;
            private set => Set(ref _allowToOrder, value);
        }

        public Command OrderCommand => CommandProvider.GetForAsync(OrderActionAsync);

        public void Init(
            IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            // The subscription is tracked in lifecycleDisposable, so whoever owns that collection
            // decides when updates stop.
            productChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private async Task OrderActionAsync()
        {
            if (_orderWeakFunc.TryGetTarget(out var target))
            {
                await _orderWeakFunc.Invoke(target);
            }
        }

        private void SetOrderText(double? cost = null)
        {
            // Modes not listed below leave OrderText unchanged.
            switch (_mode)
            {
                case ProductDetailsMode.Default:
                    // A null cost gives the plain add-to-basket text. Otherwise, for example a
                    // cost of 5.5 is formatted by PriceFormatter and inserted into the format
                    // text.
                    OrderText = cost == null
                        ? OrderText = Strings.ProductDetails_AddToBasket_Text
                        : string.Format(Strings.ProductDetails_AddToBasket_FormatText,
                            PriceFormatter.FormatPrice(cost.Value));

                    break;

                case ProductDetailsMode.AddToDefaultComboBundle:
                    OrderText = Strings.ProductDetails_Next_Action;
                    break;

                case ProductDetailsMode.ExtendedComboBundle:
                    OrderText = Strings.ProductDetails_AddToChooseTwo;
                    break;

                case ProductDetailsMode.Update:
                case ProductDetailsMode.UpdateDefaultComboBundle:
                    OrderText = Strings.ProductDetails_Update;
                    break;
            }
        }

        private void OnProductChanged(CurrentProductInfo currentProductInfo)
        {
            SetOrderText(currentProductInfo?.TotalCost);
            // Comparing the nullable to false blocks ordering both when the product info is null
            // and when ForceUserToLoginToOrder is true.
            AllowToOrder = currentProductInfo?.ForceUserToLoginToOrder == false;
        }
    }
}
