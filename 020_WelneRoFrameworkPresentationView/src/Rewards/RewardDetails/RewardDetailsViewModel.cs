/*
 * Drives the reward details screen. InitializeAsync copies the navigation parameters into
 * change-notifying properties, picks the title by reward type, and derives the display texts for
 * cost and expiry. The back and redeem commands forward to the interactor, which receives this
 * view model before any values are set. Redeeming in store rebuilds a parameter object from the
 * stored fields, while redeeming in app sends only the type and the id as text. Changes to most
 * stored fields also raise a notification for RedeemInStoreCommand, so its bindings re-read that
 * command.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.RewardDetails
{
    using System;
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Rewards.Models;
    using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
    using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
    using WelneRo.Framework.Resources;
    using WelneRo.Framework.Views;

    /// <exclude/>
    public class RewardDetailsViewModel :
        LifecycleViewModelBase<RewardDetailsParameters>,
        IViewModelWithLoadingStatus,
        ILifecycleAwareViewModel
    {
        private readonly IRewardCostFormatter _rewardCostFormatter;
        private readonly IRewardDetailsInteractor _rewardDetailsInteractor;

        /// <exclude/>
        public RewardDetailsViewModel(
            IRewardCostFormatter rewardCostFormatter,
            IRewardDetailsInteractor rewardDetailsInteractor)
        {
            _rewardCostFormatter = rewardCostFormatter;
            _rewardDetailsInteractor = rewardDetailsInteractor;
        }

        /// <summary>
        /// These explicit interface members forward to the base class's own cancellation token and
        /// activation hooks, so the interface is satisfied without adding public members.
        /// </summary>
        System.Threading.CancellationToken ILifecycleAwareViewModel.LifecycleCancellationToken => LifecycleCancellationToken;

        void ILifecycleAwareViewModel.OnActivate() => OnActivate();

        void ILifecycleAwareViewModel.OnDeactivate() => OnDeactivate();

        /// <summary>
        /// Backing fields are plain fields, not the State bundle, so every InitializeAsync call
        /// rebuilds these values from the parameters.
        /// </summary>
        private RewardType _type;
        /// <exclude/>
        public RewardType Type
        {
            get => _type;
            private set
            {
                // An equal value returns early and no notification fires; otherwise the command
                // notification is raised before the Type notification.
                if (_type == value)
                {
                    return;
                }

                _type = value;
                // RedeemInStore reads Type, so command bindings are told to re-read
                // RedeemInStoreCommand whenever Type changes.
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(Type));
            }
        }

        private long _id;
        /// <summary>
        /// Private, yet it still raises change notifications; both redeem paths use Id.
        /// </summary>
        private long Id
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(Id));
            }
        }

        private string? _name;
        /// <exclude/>
        public string? Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(Name));
            }
        }

        private string? _description;
        /// <exclude/>
        public string? Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(Description));
            }
        }

        private string? _imageUrl;
        /// <summary>
        /// Kept separate from RewardImageCard.ImageUrl; SetRewardValues copies the value across
        /// after setting it.
        /// </summary>
        private string? ImageUrl
        {
            get => _imageUrl;
            set
            {
                if (string.Equals(_imageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imageUrl = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(ImageUrl));
            }
        }

        /// <exclude/>
        public ImageCardViewModel RewardImageCard { get; } = new(ImageSource.Cloudinary);

        private double _cost;
        /// <summary>
        /// Holds NaN when the reward has no cost, as RewardDetailsParameters supplies it.
        /// </summary>
        private double Cost
        {
            get => _cost;
            set
            {
                if (_cost == value)
                {
                    return;
                }

                _cost = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(Cost));
            }
        }

        private DateTime _expiresOn;
        /// <summary>
        /// Holds DateTime.MinValue when no expiry was supplied. It is forwarded to in-store
        /// redemption but plays no part in the displayed expiry text.
        /// </summary>
        private DateTime ExpiresOn
        {
            get => _expiresOn;
            set
            {
                if (DateTime.Equals(_expiresOn, value))
                {
                    return;
                }

                _expiresOn = value;
                RaisePropertyChanged(nameof(RedeemInStoreCommand));
                RaisePropertyChanged(nameof(ExpiresOn));
            }
        }

        private string? _displayEndDate;
        private string? DisplayEndDate
        {
            get => _displayEndDate;
            set
            {
                if (string.Equals(_displayEndDate, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Unlike the fields above, a change here does not notify RedeemInStoreCommand;
                // DisplayEndDate is not part of the in-store parameters.
                _displayEndDate = value;
                RaisePropertyChanged(nameof(DisplayEndDate));
            }
        }

        private string? _title;
        /// <exclude/>
        public string? Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        private string? _costText;
        /// <exclude/>
        public string? CostText
        {
            get => _costText;
            private set
            {
                if (string.Equals(_costText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _costText = value;
                RaisePropertyChanged(nameof(CostText));
            }
        }

        private string? _expiresOnText;
        /// <exclude/>
        public string? ExpiresOnText
        {
            get => _expiresOnText;
            private set
            {
                if (string.Equals(_expiresOnText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _expiresOnText = value;
                RaisePropertyChanged(nameof(ExpiresOnText));
            }
        }

        /// <exclude/>
        public Command BackCommand => CommandProvider.Get(Back);

        /// <exclude/>
        public Command RedeemInStoreCommand => CommandProvider.Get(RedeemInStore);

        /// <exclude/>
        public Command RedeemInAppCommand => CommandProvider.GetForAsync(RedeemInAppAsync);

        /// <exclude/>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

        /// <exclude/>
        public override async Task InitializeAsync(RewardDetailsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _rewardDetailsInteractor.Initialize(this);

            // Type must be set before SetRewardValues, because GetFormattedCost reads it there.
            Type = parameters.RewardType;
            Id = parameters.RewardId;
            // Unlockable rewards get the reward title; every other type gets the offer title.
            Title = parameters.RewardType == RewardType.UnlockableReward
                ? Strings.RewardDetails_Reward_Title
                : Strings.RewardDetails_Offer_Title;
            // Runs on every initialization, recreated or not, because none of these values is kept
            // in State.
            SetRewardValues(
                parameters.RewardName,
                parameters.RewardDescription,
                parameters.RewardImageUrl,
                parameters.RewardCost,
                parameters.RewardExpiresOn,
                parameters.DisplayEndDate);
        }

        private void SetRewardValues(
            string name,
            string description,
            string imageUrl,
            double cost,
            DateTime expiresOn,
            string? displayEndDate)
        {
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            Cost = cost;
            ExpiresOn = expiresOn;
            DisplayEndDate = displayEndDate;
            // Copied after ImageUrl is assigned, so the card receives the new URL rather than the
            // previous one.
            RewardImageCard.ImageUrl = ImageUrl;
            // Both texts are derived from the properties just assigned, so these two lines must
            // stay after the assignments above.
            CostText = GetFormattedCost(Type, Cost);
            ExpiresOnText = GetFormattedExpirationDate(DisplayEndDate);
        }

        private string? GetFormattedCost(RewardType type, double cost)
        {
            // A cost text exists only for an unlockable reward with a real cost. An unlockable
            // reward costing 150 gets the formatter's text, while one whose cost is NaN, or any
            // offer, gets null.
            return type == RewardType.UnlockableReward && !double.IsNaN(cost)
                ? _rewardCostFormatter.Format(cost)
                : null;
        }

        private string? GetFormattedExpirationDate(string? displayEndDate)
        {
            // Uses the preformatted DisplayEndDate rather than ExpiresOn. Null yields null;
            // otherwise the string becomes argument 0 of the localized expires-on format.
            return displayEndDate is null
                ? null
                : string.Format(Strings.RewardDetails_ExpiresOnFormat, displayEndDate);
        }

        private void Back()
        {
            _rewardDetailsInteractor.Back();
        }

        private void RedeemInStore()
        {
            // Cost and expiry are passed in their sentinel forms, so an absent value reaches
            // RedeemInStoreParameters as NaN or DateTime.MinValue.
            _rewardDetailsInteractor.RedeemInStore(
                new RedeemInStoreParameters(Type, Id, Name, Description, ImageUrl, Cost, ExpiresOn));
        }

        private async Task RedeemInAppAsync()
        {
            // In-app redemption takes the id as a string produced by long.ToString, so id 42
            // becomes "42".
            await _rewardDetailsInteractor.RedeemInAppAsync(new RedeemInAppParameters(Type, Id.ToString()));
        }
    }
}
