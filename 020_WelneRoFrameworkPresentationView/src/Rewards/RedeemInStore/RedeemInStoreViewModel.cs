/*
 * Shows an in-store redemption of a reward. On first initialization it sets a header from the
 * reward parameters, loads the redemption through the get-redemption command, then shows its
 * tracking code and a countdown to expiry that ticks once a second. Reward values from the
 * parameters live in plain fields; they set the first header and build the details parameters for
 * LearnMore. The displayed values (header, subheader, tracking code, expiry and remaining time)
 * live in State, which is what the recreated path reuses. The countdown timer runs only while the
 * screen is active and is stopped and disposed once expiry passes.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore
{
    public class RedeemInStoreViewModel : LifecycleViewModelBase<RedeemInStoreParameters>, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// One tick a second, matching the seconds shown in TimeRemainingText.
        /// </summary>
        private const int CountdownTimerIntervalMilliseconds = 1000;

        private readonly IGetRedemptionCommand _getRedemptionCommand;
        private readonly IRewardCostFormatter _rewardCostFormatter;
        private readonly IOperationFactory _operationFactory;
        private readonly IDispatcher _dispatcher;
        private readonly IRedeemInStoreInteractor _redeemInStoreInteractor;
        /// <summary>
        /// Null until a redemption loads, or until a recreated screen with a stored expiry starts
        /// it; OnActivate and OnDeactivate both allow for null.
        /// </summary>
        private Timer _countdownTimer;
        private RewardType _rewardType;
        private long _rewardId;
        private string _rewardName;
        private string _rewardDescription;
        private string _rewardImageUrl;
        private double _rewardCost;
        /// <summary>
        /// The reward's expiry from the parameters, used only for LearnMore; the countdown uses
        /// ExpiresOn, which comes from the loaded redemption.
        /// </summary>
        private DateTime _rewardExpiresOn;

        public RedeemInStoreViewModel(
            IGetRedemptionCommand getRedemptionCommand,
            IRewardCostFormatter rewardCostFormatter,
            IOperationFactory operationFactory,
            IDispatcher dispatcher,
            IRedeemInStoreInteractor redeemInStoreInteractor)
        {
            _getRedemptionCommand = getRedemptionCommand;
            _rewardCostFormatter = rewardCostFormatter;
            _operationFactory = operationFactory;
            _dispatcher = dispatcher;
            _redeemInStoreInteractor = redeemInStoreInteractor;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Each reward setter also raises change for LearnMoreCommand, so bindings to that command
        /// re-read it when a value LearnMore uses changes.
        /// </summary>
        private RewardType RewardType
        {
            get => _rewardType;
            set
            {
                if (_rewardType == value)
                {
                    return;
                }

                _rewardType = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardType));
            }
        }

        private long RewardId
        {
            get => _rewardId;
            set
            {
                if (_rewardId == value)
                {
                    return;
                }

                _rewardId = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardId));
            }
        }

        private string RewardName
        {
            get => _rewardName;
            set
            {
                if (string.Equals(_rewardName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _rewardName = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardName));
            }
        }

        private string RewardDescription
        {
            get => _rewardDescription;
            set
            {
                if (string.Equals(_rewardDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _rewardDescription = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardDescription));
            }
        }

        private string RewardImageUrl
        {
            get => _rewardImageUrl;
            set
            {
                if (string.Equals(_rewardImageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _rewardImageUrl = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardImageUrl));
            }
        }

        private double RewardCost
        {
            get => _rewardCost;
            set
            {
                if (_rewardCost == value)
                {
                    return;
                }

                _rewardCost = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardCost));
            }
        }

        private DateTime RewardExpiresOn
        {
            get => _rewardExpiresOn;
            set
            {
                if (DateTime.Equals(_rewardExpiresOn, value))
                {
                    return;
                }

                _rewardExpiresOn = value;
                this.RaisePropertyChanged(nameof(LearnMoreCommand));
                this.RaisePropertyChanged(nameof(RewardExpiresOn));
            }
        }

        /// <summary>
        /// Header, Subheader, TrackingCode, ExpiresOn and TimeRemainingText are kept in State
        /// rather than fields; each setter compares against the stored value and raises no
        /// notification when it is unchanged.
        /// </summary>
        public string Header
        {
            get => State.GetString(defaultValue: null);
            private set
            {
                if (string.Equals(Header, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value);
                this.RaisePropertyChanged(nameof(Header));
            }
        }

        public string Subheader
        {
            get => State.GetString(defaultValue: null);
            private set
            {
                if (string.Equals(Subheader, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value);
                this.RaisePropertyChanged(nameof(Subheader));
            }
        }

        public string TrackingCode
        {
            get => State.GetString(defaultValue: null);
            private set
            {
                if (string.Equals(TrackingCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value);
                this.RaisePropertyChanged(nameof(TrackingCode));
            }
        }

        /// <summary>
        /// default(DateTime) means no redemption has loaded; InitializeAsync tests for it to decide
        /// whether to restart the countdown after recreation.
        /// </summary>
        private DateTime ExpiresOn
        {
            get => State.GetDateTime(defaultValue: default);
            set
            {
                if (DateTime.Equals(ExpiresOn, value))
                {
                    return;
                }

                State.SetDateTime(value);
                this.RaisePropertyChanged(nameof(ExpiresOn));
            }
        }

        public string TimeRemainingText
        {
            get => State.GetString(defaultValue: null);
            private set
            {
                if (string.Equals(TimeRemainingText, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value);
                this.RaisePropertyChanged(nameof(TimeRemainingText));
            }
        }

        public Command BackCommand => CommandProvider.Get(Back);

        public Command LearnMoreCommand => CommandProvider.Get(LearnMore);

        public override async Task InitializeAsync(RedeemInStoreParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // The interactor gets this view model before the load starts, so Back and LearnMore
            // have it from the beginning.
            _redeemInStoreInteractor.Initialize(this);

            // Copied on every initialization, recreated or not, because these fields are not kept
            // in State.
            RewardType = parameters.RewardType;
            RewardId = parameters.RewardId;
            RewardName = parameters.RewardName;
            RewardDescription = parameters.RewardDescription;
            RewardImageUrl = parameters.RewardImageUrl;
            RewardCost = parameters.RewardCost;
            RewardExpiresOn = parameters.RewardExpiresOn;

            // When the view model is recreated, the saved State already holds the loaded values,
            // so the request is not sent again; the timer is started again if a load had succeeded.
            if (!recreated)
            {
                // Shows a header at once from the parameters, before the request returns; on
                // success the redemption's own name and value replace it.
                SetRedemptionValues(RewardType, RewardName, RewardCost);

                await LoadRedemptionAsync(
                    RewardType,
                    RewardId,
                    redemption =>
                    {
                        // The type still comes from the parameters, while the name and cost come
                        // from the redemption.
                        SetRedemptionValues(
                            RewardType,
                            redemption.RedeemableName,
                            redemption.RedeemedValue,
                            redemption.TrackingCode,
                            redemption.ExpiringAt);

                        // The timer starts only after a successful load; if the load fails,
                        // TrackingCode and ExpiresOn stay unset and no countdown runs.
                        StartCountdownTimer();
                    });
            }
            else if (ExpiresOn != default(DateTime))
            {
                // Refreshes the text from the stored expiry at once instead of waiting for the
                // first tick.
                TimeRemainingText = GetTimeRemainingText(ExpiresOn);
                StartCountdownTimer();
            }
        }

        /// <summary>
        /// Runs the request as an operation tied to this view model with a loading notice delayed
        /// 700 ms; only success is handled here, and no error handlers are added.
        /// </summary>
        private async Task LoadRedemptionAsync(RewardType rewardType, long rewardId, Action<Redemption> onSuccess)
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(
                    cancellationToken => _getRedemptionCommand.InvokeAsync(new RedemptionRequest(rewardType, rewardId), cancellationToken))
                .OnSuccess(onSuccess)
                .ExecuteAsync();
        }

        /// <summary>
        /// Example: a Coupon with cost 50 gives Header as the formatter's text for 50 and Subheader
        /// as the name. Any other type, a null cost or NaN gives Header as the name and Subheader
        /// as null, and so does a formatter result that is blank.
        /// </summary>
        private void SetRedemptionValues(RewardType rewardType, string name, double? cost)
        {
            string formattedCost = GetFormattedCost(rewardType, cost);
            if (!string.IsNullOrWhiteSpace(formattedCost))
            {
                Header = formattedCost;
                Subheader = name;
            }
            else
            {
                Header = name;
                Subheader = null;
            }
        }

        /// <summary>
        /// Sets the header pair, then the tracking code and expiry, and works out the remaining
        /// time from the newly stored ExpiresOn.
        /// </summary>
        private void SetRedemptionValues(RewardType rewardType, string name, double? cost, string trackingCode, DateTime expiresOn)
        {
            SetRedemptionValues(rewardType, name, cost);

            TrackingCode = trackingCode;
            ExpiresOn = expiresOn;

            TimeRemainingText = GetTimeRemainingText(ExpiresOn);
        }

        /// <summary>
        /// Returns null for non-coupon rewards and for missing or NaN costs; the caller tests with
        /// IsNullOrWhiteSpace.
        /// </summary>
        private string GetFormattedCost(RewardType rewardType, double? cost)
        {
            if (rewardType != RewardType.Coupon || !cost.HasValue || double.IsNaN(cost.Value))
            {
                return null;
            }

            return _rewardCostFormatter.Format(cost.Value);
        }

        /// <summary>
        /// Clamps to zero once expiry has passed, and compares against DateTime.UtcNow, so
        /// expiresOn has to be a UTC time for the count to match. Example: 1 h 2 min 3.5 s left
        /// passes Hours 1, Minutes 2 and Seconds 3 to the localized format in that order, with the
        /// fraction dropped.
        /// </summary>
        private string GetTimeRemainingText(DateTime expiresOn)
        {
            var remainingTimeSpan = TimeSpan.Zero;
            if (expiresOn > DateTime.UtcNow)
            {
                remainingTimeSpan = TimeSpan.FromMilliseconds(expiresOn.Subtract(DateTime.UtcNow).TotalMilliseconds);
            }

            return string.Format(
                Strings.RedeemInStore_TimeRemainingFormat,
                remainingTimeSpan.Hours,
                remainingTimeSpan.Minutes,
                remainingTimeSpan.Seconds);
        }

        /// <summary>
        /// Ticks once a second with AutoReset on while the screen is active (OnDeactivate stops it
        /// and OnActivate starts it again), until CountdownTimer_Elapsed stops it after expiry.
        /// </summary>
        private void StartCountdownTimer()
        {
            // Enabled follows IsActive, so a timer created while the screen is inactive waits for
            // OnActivate to start it.
            _countdownTimer = new Timer(CountdownTimerIntervalMilliseconds)
            {
                AutoReset = true,
                Enabled = IsActive,
            };

            _countdownTimer.Elapsed += CountdownTimer_Elapsed;
        }

        /// <summary>
        /// Shows the time left at once. A countdown that ended while the screen was away is not
        /// started again, since its timer may already be disposed.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            // Null means no countdown was ever set up, so there is nothing to refresh.
            if (_countdownTimer != null)
            {
                TimeRemainingText = GetTimeRemainingText(ExpiresOn);
                if (ExpiresOn > DateTime.UtcNow)
                {
                    _countdownTimer.Start();
                }
            }
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            // Stops without disposing, so OnActivate can start the same timer again.
            _countdownTimer?.Stop();
        }

        private void Back()
        {
            _redeemInStoreInteractor.Back();
        }

        /// <summary>
        /// Sends the reward values copied from the parameters, not the loaded redemption, to the
        /// details screen, with null as the last argument.
        /// </summary>
        private void LearnMore()
        {
            var rewardDetailsParameters = new RewardDetailsParameters(
                RewardType,
                RewardId,
                RewardName,
                RewardDescription,
                RewardImageUrl,
                RewardCost,
                RewardExpiresOn,
                null);

            _redeemInStoreInteractor.LearnMore(rewardDetailsParameters);
        }

        private void CountdownTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, so the text update and its change
            // notification go through the dispatcher.
            _dispatcher.Invoke(() =>
            {
                TimeRemainingText = GetTimeRemainingText(ExpiresOn);
            });

            // Once expiry has passed, the text for this tick shows zero remaining; the timer is
            // then stopped and disposed, and OnActivate will not start it again because ExpiresOn
            // is in the past.
            if (ExpiresOn <= DateTime.UtcNow)
            {
                _countdownTimer.Stop();
                _countdownTimer.Dispose();
            }
        }
    }
}
