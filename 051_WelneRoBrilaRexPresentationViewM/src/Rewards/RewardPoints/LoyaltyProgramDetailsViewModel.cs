/*
 * Loads the loyalty program details on initialization inside a loading operation and, on success,
 * fills the conversion rate text and the list of unlockable rewards. The title and description
 * texts are fixed resources, so only ConversionRate and RewardPointsItems change after loading.
 * The back command and the terms link do not depend on the loaded data.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application.Services.LinksOut;
using WelneRo.BrilaRex.Application.Services.Loyalty;
using WelneRo.BrilaRex.Application.Services.Loyalty.Commands;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// Loyalty program details: how points convert to money and the rewards each points level
    /// unlocks, with a link to the program's terms.
    /// </summary>
    public class LoyaltyProgramDetailsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IGetLoyaltyProgramDetailsCommand _getLoyaltyProgramDetailsCommand;
        private readonly INavigationService _navigationService;
        private readonly ILinkOutService _linkOutService;

        /// <summary>
        /// Starts null and is set only by ShowDetails, so ConversionRate reads null until the
        /// details have loaded.
        /// </summary>
        private string _conversionRate;

        public LoyaltyProgramDetailsViewModel(
            IOperationFactory operationFactory,
            IGetLoyaltyProgramDetailsCommand getLoyaltyProgramDetailsCommand,
            INavigationService navigationService,
            ILinkOutService linkOutService)
        {
            _operationFactory = operationFactory;
            _getLoyaltyProgramDetailsCommand = getLoyaltyProgramDetailsCommand;
            _navigationService = navigationService;
            _linkOutService = linkOutService;
        }

        public string Title => Strings.Rewards_LoyaltyProgram_Title_Text;

        public string ConversionDescription => Strings.Rewards_LoyaltyProgram_Points_Description_Text;

        public string AvailabilityDescription => Strings.Rewards_LoyaltyProgram_PointsExpire_Description_Text;

        /// <summary>
        /// The program's currency exchange rate in the conversion text; empty until loaded.
        /// </summary>
        public string ConversionRate
        {
            get => _conversionRate;
            private set
            {
                // Equal values are skipped, so setting the same text again raises no change
                // notification.
                if (_conversionRate == value)
                {
                    return;
                }

                _conversionRate = value;
                RaisePropertyChanged(nameof(ConversionRate));
            }
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// The rewards the program unlocks, cheapest first as the server sends them.
        /// </summary>
        public ObservableCollection<LoyaltyProgramDetailsPointsItemViewModel> RewardPointsItems { get; } = new ObservableCollection<LoyaltyProgramDetailsPointsItemViewModel>();

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this));

        /// <summary>
        /// Opens the terms through the link-out service; this command works whether or not the
        /// details have loaded.
        /// </summary>
        public Command ShowTermsAndConditionsCommand => CommandProvider.GetForAsync(() => _linkOutService.ShowRewardsTermsAndConditionsAsync());

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Runs on every initialization, recreated or not; a failed or cancelled request leaves
            // the rate and the reward list unchanged.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _getLoyaltyProgramDetailsCommand.InvokeAsync(cancellationToken))
                .OnSuccess(ShowDetails)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void ShowDetails(LoyaltyProgramDetails details)
        {
            // The rate is formatted with the current culture before being inserted into the
            // resource format: a rate of 0.5 appears as 0.5 under an English culture and as 0,5
            // under a German one.
            ConversionRate = string.Format(Strings.LoyaltyProgram_PointConversion_FormatText, details.CurrencyExchangeRate.ToString(CultureInfo.CurrentCulture));
            // Replaces the list in one step with one item per reward, in the order the details
            // list them.
            RewardPointsItems.ReplaceWith(details.UnlockableRewards.Select(reward => new LoyaltyProgramDetailsPointsItemViewModel(reward)));
        }
    }
}
