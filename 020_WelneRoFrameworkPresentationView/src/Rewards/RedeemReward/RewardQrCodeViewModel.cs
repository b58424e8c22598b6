/*
 * Shows a completed redemption: the tracking code as both QR value and text, the formatted amount,
 * fixed description and helper strings, and a countdown to expiry. Initialize fills these from the
 * parameters and creates a one-second timer. Activation and deactivation start and stop the timer,
 * and each tick posts a refresh of the remaining-time text to the dispatcher. Once the expiry
 * passes, the timer stops and is disposed, later activations do not restart it, and
 * LearnMoreCommand opens the rewards link-out.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Dispatchers;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class RewardQrCodeViewModel : LifecycleViewModelBase<RewardQrCodeParameters>
    {
        /// <summary>
        /// One tick per second matches the seconds shown in TimeRemainingText.
        /// </summary>
        private const int CountdownTimerIntervalMilliseconds = 1000;

        private readonly IRedeemRewardMediator _redeemRewardMediator;
        private readonly IDispatcher _dispatcher;
        private readonly ILinkOutService _linkOutService;

        /// <summary>
        /// Created in Initialize. OnActivate and OnDeactivate use it without a null check, so
        /// Initialize must run before them.
        /// </summary>
        private Timer _countdownTimer;
        private string _amountText;
        private string _trackingCode;
        private string _qrCodeValue;
        private string _descriptionText;
        private string _helperText;
        private string _actionHelperText;
        private string _actionTitle;

        public RewardQrCodeViewModel(IRedeemRewardMediator redeemRewardMediator, IDispatcher dispatcher, ILinkOutService linkOutService)
        {
            _redeemRewardMediator = redeemRewardMediator;
            _dispatcher = dispatcher;
            _linkOutService = linkOutService;
        }

        public string AmountText
        {
            get => _amountText;
            private set
            {
                if (string.Equals(_amountText, value, StringComparison.Ordinal))
                    return;

                _amountText = value;
                RaisePropertyChanged(nameof(AmountText));
            }
        }

        public string TrackingCode
        {
            get => _trackingCode;
            private set
            {
                if (string.Equals(_trackingCode, value, StringComparison.Ordinal))
                    return;

                _trackingCode = value;
                RaisePropertyChanged(nameof(TrackingCode));
            }
        }

        public string QrCodeValue
        {
            get => _qrCodeValue;
            private set
            {
                if (string.Equals(_qrCodeValue, value, StringComparison.Ordinal))
                    return;

                _qrCodeValue = value;
                RaisePropertyChanged(nameof(QrCodeValue));
            }
        }

        public string DescriptionText
        {
            get => _descriptionText;
            private set
            {
                if (string.Equals(_descriptionText, value, StringComparison.Ordinal))
                    return;

                _descriptionText = value;
                RaisePropertyChanged(nameof(DescriptionText));
            }
        }

        /// <summary>
        /// Kept in State, like TimeRemainingText, rather than in a field as the other texts are. A
        /// missing entry reads as default(DateTime).
        /// </summary>
        private DateTime ExpiresOn
        {
            get => State.GetDateTime(default, nameof(ExpiresOn));
            set
            {
                if (DateTime.Equals(ExpiresOn, value))
                    return;

                State.SetDateTime(value, nameof(ExpiresOn));
                RaisePropertyChanged(nameof(ExpiresOn));
            }
        }

        public string TimeRemainingText
        {
            get => State.GetString(default, nameof(TimeRemainingText));
            private set
            {
                if (string.Equals(TimeRemainingText, value, StringComparison.Ordinal))
                    return;

                State.SetString(value, nameof(TimeRemainingText));
                RaisePropertyChanged(nameof(TimeRemainingText));
            }
        }

        public string HelperText
        {
            get => _helperText;
            private set
            {
                if (string.Equals(_helperText, value, StringComparison.Ordinal))
                    return;

                _helperText = value;
                RaisePropertyChanged(nameof(HelperText));
            }
        }

        public string ActionHelperText
        {
            get => _actionHelperText;
            private set
            {
                if (string.Equals(_actionHelperText, value, StringComparison.Ordinal))
                    return;

                _actionHelperText = value;
                RaisePropertyChanged(nameof(ActionHelperText));
            }
        }

        public string ActionTitle
        {
            get => _actionTitle;
            private set
            {
                if (string.Equals(_actionTitle, value, StringComparison.Ordinal))
                    return;

                _actionTitle = value;
                RaisePropertyChanged(nameof(ActionTitle));
            }
        }

        public Command LearnMoreCommand => CommandProvider.GetForAsync(LearnMore);

        public override void Initialize(RewardQrCodeParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // The tracking code serves as both the QR payload and the visible code.
            QrCodeValue = parameters.QrCode;
            DescriptionText = Strings.RedeemReward_QrCode_Description;
            TrackingCode = parameters.QrCode;
            HelperText = Strings.RedeemReward_QrCode_Helper;
            AmountText = PriceFormatter.FormatPrice(parameters.Amount);
            ExpiresOn = parameters.ExpiresAt;
            // Computed right away so the text is correct before the first tick a second later.
            TimeRemainingText = GetTimeRemainingText(ExpiresOn);

            // Runs last so that ExpiresOn is already set when the timer can first fire.
            StartCountdownTimer();
        }

        private void Close()
        {
            _redeemRewardMediator.CloseInteraction.RaiseRequested();
        }

        /// <summary>
        /// Opens the rewards page through the link-out service. The call is awaited so the async
        /// command completes only when it does.
        /// </summary>
        private async Task LearnMore()
        {
            await _linkOutService.ShowRewardsAsync();
        }

        private string GetTimeRemainingText(DateTime expiresOn)
        {
            // Starts at zero so that an expiry already passed shows 0 hours, 0 minutes and 0
            // seconds.
            var timeRemaining = TimeSpan.Zero;

            // Compared with UtcNow, so expiresOn is treated as a UTC time.
            if (expiresOn > DateTime.UtcNow)
            {
                timeRemaining = TimeSpan.FromMilliseconds(expiresOn.Subtract(DateTime.UtcNow).TotalMilliseconds);
            }

            // Only the Hours, Minutes and Seconds parts are formatted, so days are not shown. For
            // example, 1 day 2 h 3 min 4 s left gives 2, 3 and 4.
            return string.Format(Strings.RedeemInStore_TimeRemainingFormat, timeRemaining.Hours ,timeRemaining.Minutes ,timeRemaining.Seconds);
        }
        /// <summary>
        /// Setting Enabled to IsActive starts ticking at once only if the screen is already active;
        /// otherwise OnActivate starts it.
        /// </summary>
        private void StartCountdownTimer()
        {
            // AutoReset makes it tick every second until it is stopped explicitly. It ticks only
            // while the screen is active: OnDeactivate stops it and OnActivate starts it again.
            _countdownTimer = new Timer(CountdownTimerIntervalMilliseconds)
            {
                AutoReset = true,
                Enabled = IsActive
            };
            // Each tick goes to CountdownTimer_Elapsed, which a System.Timers.Timer raises on a
            // pool thread rather than the UI thread.
            _countdownTimer.Elapsed += CountdownTimer_Elapsed;
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Shows the time left at once. A countdown that ended while the screen was away is not
            // started again, since its timer may already be disposed.
            TimeRemainingText = GetTimeRemainingText(ExpiresOn);
            if (ExpiresOn > DateTime.UtcNow)
                _countdownTimer.Start();
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            // Stopping keeps ticks from updating the text while the screen is not shown, and
            // OnActivate refreshes the text on return.
            _countdownTimer.Stop();
        }

        private void CountdownTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The text change goes through IDispatcher because this handler runs off the UI
            // thread.
            _dispatcher.Invoke(()=>
            {
                TimeRemainingText = GetTimeRemainingText(ExpiresOn);
            });

            // stop the timer
            if (ExpiresOn <= DateTime.UtcNow)
            {
                // After disposal the timer is never restarted, because OnActivate starts it only
                // while ExpiresOn is still ahead.
                _countdownTimer.Stop();
                _countdownTimer.Dispose();
            }
        }
    }
}
