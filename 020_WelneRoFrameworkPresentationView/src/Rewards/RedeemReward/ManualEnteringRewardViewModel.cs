/*
 * Drives the screen where a user types how many loyalty points to redeem. InitializeAsync loads
 * the balance into MaxRange, the upper bound that Range shows as "entered/maximum". Each edit of
 * EnteringAmount strips leading zeros and refreshes Range, and FinishInput then clamps the amount
 * to the balance or clears it if it does not parse. ApplyRewardCommand validates the text, runs
 * the banked-currency redemption with a loading notification, and on success opens the QR code
 * screen with the result.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Validation;
using FluentValidation;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using FlexiMvvm.Operations;
using System.Globalization;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class ManualEnteringRewardViewModel : LifecycleViewModelBase , IViewModelWithLoadingStatus, IValidatableViewModel
    {
        private readonly IGetRedemptionByBankedCurrencyCommand _getRedemptionByBankedCurrencyCommand;        
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IRewardsService _rewardsService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOperationFactory _operationFactory;
        /// <summary>
        /// Wraps the injected FluentValidation validator. Validate reads its results back from
        /// Errors under the AmountTextInput key.
        /// </summary>
        private readonly IViewModelValidator<ManualEnteringRewardViewModel> _viewModelValidator;        
        public ManualEnteringRewardViewModel(IGetRedemptionByBankedCurrencyCommand getRedemptionByBankedCurrencyCommand,
            IRewardsNavigationService rewardsNavigationService,
            IRewardsService rewardsService,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IValidator<ManualEnteringRewardViewModel> validator)              
        {
            _getRedemptionByBankedCurrencyCommand = getRedemptionByBankedCurrencyCommand;            
            _rewardsNavigationService = rewardsNavigationService;
            _rewardsService = rewardsService;
            _userInteractionService = userInteractionService;
            _operationFactory = operationFactory;            
            _viewModelValidator = new ViewModelValidator<ManualEnteringRewardViewModel>(validator);
        }

        /// <summary>
        /// Its Text holds the value behind EnteringAmount, and the validator checks this same Text,
        /// reporting it under the AmountTextInput name.
        /// </summary>
        public TextInputViewModel AmountTextInput { get; } = new TextInputViewModel(nameof(AmountTextInput),
            Strings.RedeemReward_EnterAmount_Helper,
            TextInputMask.None)
        { KeyboardType = TextInputKeyboardType.Number };
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        private double _maxRange;
        /// <summary>
        /// Holds the loyalty point balance loaded in InitializeAsync. Changes raise Range and
        /// FinishInputCommand because both depend on it.
        /// </summary>
        private double MaxRange
        {
            get { return _maxRange; }
            set
            {
                if (_maxRange == value)
                    return;                

                _maxRange = value;
                RaisePropertyChanged(nameof(Range));
                RaisePropertyChanged(nameof(FinishInputCommand));
                RaisePropertyChanged(nameof(MaxRange));
            }
        }

        public string EnteringAmount
        {
            get { return AmountTextInput.Text; }
            set
            {
                // Ordinal equality skips the rewrite and the notifications when the text is
                // unchanged, which FinishInput works around by clearing the field first.
                if (string.Equals(EnteringAmount, value, StringComparison.Ordinal))
                    return;

                // Leading zeros are stripped, so "007.5" becomes "7.5", while "0.5" and "0" stay as
                // they are. A trailing ".", ".0" or ".00" stays while the amount is being typed.
                AmountTextInput.Text = RemoveLeadingZeros(value);
                ChangeRangeAmount();
                RaisePropertyChanged(nameof(Range));
                RaisePropertyChanged(nameof(FinishInputCommand));
                RaisePropertyChanged(nameof(EnteringAmount));
            }
        }

        public string Range
        {
            get
            {
                // An empty amount shows as 0, and unparseable text is shown as typed. With
                // EnteringAmount "12.5" and MaxRange 40 the result is FormatPrice(12.5) + "/" +
                // FormatPrice(40); with "abc" it is "abc/" + FormatPrice(40).
                var reference = string.IsNullOrWhiteSpace(EnteringAmount) ? "0" : EnteringAmount;
                if (double.TryParse(reference, out var parseReference))
                    return PriceFormatter.FormatPrice(parseReference) + "/" + PriceFormatter.FormatPrice(MaxRange);
                else
                    return reference + "/" + PriceFormatter.FormatPrice(MaxRange);
            }
        }

        public Command ApplyRewardCommand => CommandProvider.GetForAsync(ApplyReward);
        public Command ChangeRangeAmountCommand => CommandProvider.Get(ChangeRangeAmount);
        public Command FinishInputCommand => CommandProvider.Get(FinishInput);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // The balance must be in MaxRange before the amount is reset, so the first Range
            // refresh already shows the real maximum.
            var loyaltyBalance = await _rewardsService.GetRewardsInfo(LifecycleCancellationToken);
            MaxRange = loyaltyBalance.AccountBalance.LoyaltyPoints;
            // Assigned through the setter so the Range and FinishInputCommand notifications fire
            // for the cleared field.
            EnteringAmount = string.Empty;            
        }

        private async Task ApplyReward()
        {
            if (Validate())
            {
                // Validation has already required this text to parse as a number above zero, so
                // Parse here only sees such text.
                var enteringAmount = double.Parse(EnteringAmount);
                // The loading notification covers the command call, NavigateToRewardQrCode runs
                // only when the call succeeds, and the whole operation is given the lifecycle
                // token.
                var redemption = await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => GetRedemptionByBankedCurrencyAsync(enteringAmount, cancellationToken))
                .OnSuccess(NavigateToRewardQrCode)
                .ExecuteAsync(LifecycleCancellationToken);
            }
        }        

        private void NavigateToRewardQrCode(Redemption redemption)
        {
            // The page may already have been closed when the redemption completes.
            if (LifecycleCancellationToken.IsCancellationRequested)
            {
                return;
            }
            // A redemption with no redeemed value is shown as an amount of 0.
            var parameters = new RewardQrCodeParameters
            {
                QrCode = redemption.TrackingCode,
                ExpiresAt = redemption.ExpiringAt,
                Amount = redemption.RedeemedValue ?? 0
            };
            _rewardsNavigationService.NavigateToRewardQrCode(this, parameters);
        }

        /// <summary>
        /// Only refreshes Range. It is exposed as ChangeRangeAmountCommand and is also called from
        /// the EnteringAmount setter.
        /// </summary>
        private void ChangeRangeAmount()
        {
            RaisePropertyChanged(nameof(Range));
        }

        /// <summary>
        /// Called when input finishes. An amount above the balance is replaced with the balance. A
        /// valid amount is rewritten in current-culture form. Anything that cannot be parsed clears the
        /// field.
        /// </summary>
        private void FinishInput()
        {            
            if (double.TryParse(EnteringAmount, out var parseEnteringAmount))
            {
                // With MaxRange 50, an entry of "75" becomes "50". An entry of "12.50" falls
                // through to below and becomes 12.5 written in the current culture.
                if (parseEnteringAmount > MaxRange)
                {                    
                    // The balance is formatted with two decimals and then normalised. A balance
                    // of 50 gives "50.00" and then "50"; 50.5 gives "50.50", which stays.
                    var enteringAmount = RemoveTrailingZeros(string.Format("{0:F2}", MaxRange));
                    EnteringAmount = enteringAmount;
                    return;
                }
                // Clearing first makes the next assignment differ from the current text, so the
                // setter runs and raises its notifications even when the culture-formatted value
                // matches what was typed.
                EnteringAmount = string.Empty;
                EnteringAmount = parseEnteringAmount.ToString(CultureInfo.CurrentCulture);
                return;
            }
            EnteringAmount = string.Empty;
        }
        private string RemoveLeadingZeros(string value)
        {
            // Strips one zero per pass while the text starts with "0" but neither starts with "0."
            // nor equals "0". For example, "007.5" goes to "07.5" and then "7.5", "00" stops at
            // "0", and "00.5" stops at "0.5".
            while (value.StartsWith("0", StringComparison.Ordinal) && !value.StartsWith("0.", StringComparison.Ordinal) && value != "0")
            {
                value = value.Remove(0, 1);
            }

            return value;
        }

        private string RemoveTrailingZeros(string value)
        {
            // Only the first matching ending is handled. With the two-decimal text FinishInput
            // passes, the "." and ".0" endings cannot occur, so only ".00" is removed.
            if (value.EndsWith(".", StringComparison.Ordinal))
                value = value.Replace(".", string.Empty);
            else if (value.EndsWith(".0", StringComparison.Ordinal))
                value = value.Replace(".0", string.Empty);
            else if (value.EndsWith(".00", StringComparison.Ordinal))
                value = value.Replace(".00", string.Empty);

            return value;
        }

        private async Task<Redemption> GetRedemptionByBankedCurrencyAsync(double bankedCurrency, CancellationToken cancellationToken)
        {
            // Sends the amount as banked currency. The returned Redemption supplies the tracking
            // code, expiry and value for the QR code screen.
            var request = new BankedCurrencyRedeemRequest(bankedCurrency);            
            return await _getRedemptionByBankedCurrencyCommand.InvokeAsync(request, cancellationToken);            
        }

        protected bool Validate()
        {
            var isValid = _viewModelValidator.Validate(this);
            // Copies the amount's message from Errors onto the input field. When that key has no
            // entry, the default is written, which clears an earlier message.
            AmountTextInput.ErrorMessage = Errors.GetValueOrDefault(nameof(AmountTextInput));
            return isValid;
        }
    }
}
