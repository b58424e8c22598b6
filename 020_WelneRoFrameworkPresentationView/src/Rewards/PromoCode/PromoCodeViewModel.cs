/*
 * View model for the promo code entry screen. It holds the title, the text input and a dictionary
 * of validation errors, and passes each user action to the promo code interactor. Initialize
 * registers this view model with the interactor before copying the order id, title and hint from
 * the parameters, so the interactor can read it from then on. Results leave through SetResult,
 * which drops them once the lifecycle token is cancelled.
 */
using System;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using System.Threading.Tasks;
using FlexiMvvm.Validation;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public class PromoCodeViewModel : LifecycleViewModelBase<PromoCodeParameters>, ILifecycleViewModelWithResult<PromoCodeResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus,
        IValidatableViewModel
    {
        private readonly IPromoCodeInteractor _promoCodeInteractor;
        /// <summary>
        /// Null or blank when the screen opened without an order; SendPromoCodeAsync passes it on
        /// unchanged.
        /// </summary>
        private string _orderId;
        private string _title;

        public PromoCodeViewModel(IPromoCodeInteractor promoCodeInteractor)
        {
            _promoCodeInteractor = promoCodeInteractor;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                this.RaisePropertyChanged(nameof(Title));
            }
        }

        public TextInputViewModel PromoCodeTextInputViewModel { get; } = new TextInputViewModel(nameof(PromoCodeTextInputViewModel))
        {
            KeyboardType = TextInputKeyboardType.Default
        };

        /// <summary>
        /// Keyed by property name; the interactor reads the entry named after
        /// PromoCodeTextInputViewModel after validating.
        /// </summary>
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public Command SendPromoCodeCommand => CommandProvider.GetForAsync(SendPromoCodeAsync);

        public Command BackCommand => CommandProvider.Get(Back);

        public override void Initialize(PromoCodeParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            _promoCodeInteractor.Initialize(this);

            // Parameters may be null, and then the order id, title and hint all become null.
            _orderId = parameters?.OrderId;
            Title = parameters?.Title;
            PromoCodeTextInputViewModel.Hint = parameters?.Hint;
        }

        private async Task SendPromoCodeAsync()
        {
            await _promoCodeInteractor.SendPromoCodeAsync(_orderId, PromoCodeTextInputViewModel.Text);
        }

        private void Back()
        {
            _promoCodeInteractor.Back();
        }

        public void SetResult(ResultCode resultCode, PromoCodeResult result)
        {
            // After cancellation the result is dropped and the interactor neither navigates nor
            // shows a message.
            if (LifecycleCancellationToken.IsCancellationRequested)
            {
                return;
            }

            _promoCodeInteractor.SetResult(resultCode, result);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            _promoCodeInteractor.HandleAsync(resultCode, result);
        }

    }
}
