/*
 * Backs the custom tip entry screen. Initialize binds the interactor to this view model, prefills
 * a saved dollar tip and stores the order id. SaveTip validates the input and hands a dollar Tip
 * to the interactor, while Back leaves the screen through it. Both exits come back here through
 * SetResult, which passes the result on to the interactor for navigation. For that reason,
 * Initialize has to run before any command fires.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class CustomTipsViewModel : LifecycleViewModelBase<CustomTipsParameters>, 
        ILifecycleViewModelWithResult<CustomTipsResult>, IValidatableViewModel
    {
        private readonly IOrderCustomTipsInteractor _orderCustomTipsInteractor;

        private readonly ViewModelValidator<CustomTipsViewModel> _orderTipValidator;
        private string orderId;
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();
        /// <summary>
        /// The decimal mask and number keyboard shape what can be typed. The validator still
        /// rejects negative or unparsable text.
        /// </summary>
        public TextInputViewModel TipsTextInputViewModel { get; } = new TextInputViewModel(
            nameof(TipsTextInputViewModel),
            Strings.Tips_AddCustom_Placeholder,
            TextInputMask.Decimal)
        {
            KeyboardType = TextInputKeyboardType.Number
        };

        public CustomTipsViewModel(IOrderCustomTipsInteractor orderCustomTipsInteractor, IValidator<CustomTipsViewModel> orderTipValidator)
        {
            _orderCustomTipsInteractor = orderCustomTipsInteractor;
            _orderTipValidator = new ViewModelValidator<CustomTipsViewModel>(orderTipValidator);
        }

        public Command SaveTipCommand => CommandProvider.Get(SaveTip);

        public Command BackCommand => CommandProvider.Get(Back);

        private string OrderId
        {
            get => orderId;
            set
            {
                if (string.Equals(orderId, value, StringComparison.Ordinal)) 
                    return;

                orderId = value;
                    
                // SaveTipCommand is re-raised together with OrderId, so command bindings
                // re-evaluate when the order id changes.
                RaisePropertyChanged(nameof(SaveTipCommand));
                RaisePropertyChanged(nameof(OrderId));
            }
        }

        public override void Initialize(CustomTipsParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // Must come first, because the interactor keeps this view model and calls SetResult on
            // it from Back and ConfirmCustomTip.
            _orderCustomTipsInteractor.Initialize(this);

            // Only a saved tip of the dollar type prefills the input. Any other saved type leaves
            // the field empty.
            if (parameters.HasSavedTip && TipsType.Dollars.Equals(parameters.TipsType))
            {
                TipsTextInputViewModel.Text = parameters.CurrentTip.ToString();
            }

            OrderId = parameters.OrderId;
        }

        private void Back()
        {
            _orderCustomTipsInteractor.Back();
        }

        private void SaveTip()
        {
            if (Validate())
            {
                // The parse result is ignored. Empty text passes validation and leaves customTip
                // at 0, so a blank entry confirms a 0 dollar tip.
                double.TryParse(TipsTextInputViewModel.Text, out var customTip);
                _orderCustomTipsInteractor.ConfirmCustomTip(new Tip(customTip, TipsType.Dollars), OrderId);
            }
        }

        private bool Validate()
        {
            var validationResult = _orderTipValidator.Validate(this);

            // GetValueOrDefault yields null when there is no entry for the input, which clears any
            // earlier message.
            TipsTextInputViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(TipsTextInputViewModel));

            return validationResult;
        }

        /// <summary>
        /// Reached from the interactor's ConfirmCustomTip or Back. The interactor's SetResult then
        /// navigates back with this result.
        /// </summary>
        public void SetResult(ResultCode resultCode, CustomTipsResult result)
        {
            _orderCustomTipsInteractor.SetResult(resultCode, result);
        }
    }
}
