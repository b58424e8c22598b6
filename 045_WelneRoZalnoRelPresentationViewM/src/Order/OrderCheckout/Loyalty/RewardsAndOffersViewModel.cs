/*
 * Runs the checkout section that lists offers and rewards, where applying one item locks all the
 * others. Update replaces both lists. OnOfferToggled and OnRewardToggled decide whether a tap
 * counts, which requires the item to be selectable and inside the visible part of a collapsed
 * list. They then either ask the mediator to apply the item, going through a replacement dialog
 * when a promo code is already applied, or ask it to remove the current selection. The completion
 * callbacks OnSelectionApplied and OnSelectionRemoved update the item flags and re-announce the
 * selection properties. Initialize must supply the order id before anything is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Commands;
using WelneRo.Framework.Views;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty
{
    public class RewardsAndOffersViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Gives how many items count as visible while a list is collapsed: one offer and two
        /// rewards. A longer list is expandable, and while it is collapsed, taps on items at or
        /// past this index are ignored.
        /// </summary>
        private const int _offersExpandableItemsThreshold = 1;
        private const int _rewardsExpandableItemsThreshold = 2;

        private readonly IOrderCheckoutMediator _orderCheckoutMediator;

        /// <summary>
        /// Null until Initialize runs; it is passed to the mediator with each apply request.
        /// </summary>
        private string _orderId;

        private List<OfferCheckoutItemViewModel> offers;

        private bool isOffersExpanded;

        private List<RewardCheckoutItemViewModel> rewards;

        private bool isRewardsExpanded;

        public RewardsAndOffersViewModel(IOrderCheckoutMediator orderCheckoutMediator)
        {
            _orderCheckoutMediator = orderCheckoutMediator;
            ActivityIndicatorViewModel = new ActivityIndicatorViewModel();
        }

        public List<OfferCheckoutItemViewModel> Offers
        {
            get => offers;
            private set
            {
                // Static Equals compares List instances by reference. A new list with identical
                // contents still notifies, and only the same instance returns early.
                if (Equals(Offers, value))
                {
                    return;
                }

                offers = value;
                // Every derived offer property reads Offers, so each one is re-announced.
                RaisePropertyChanged(nameof(IsOffersAvailable));
                RaisePropertyChanged(nameof(IsAvailable));
                RaisePropertyChanged(nameof(IsOffersExpandable));
                RaisePropertyChanged(nameof(IsOffersOverlayVisible));
                RaisePropertyChanged(nameof(SelectedOffer));
                RaisePropertyChanged(nameof(IsRewardOrOfferSelected));
                RaisePropertyChanged(nameof(Offers));
            }
        }

        public Command ToggleOffersCommand =>
            CommandProvider.Get(ToggleOffers, null, nameof(ToggleOffersCommand));

        public bool IsAvailable => IsOffersAvailable || IsRewardsAvailable;

        /// <summary>
        /// A null list counts as unavailable, the same as an empty one.
        /// </summary>
        public bool IsOffersAvailable => Offers?.Any() == true;

        /// <summary>
        /// With null Offers the lifted comparison is false. For example, 2 offers gives true and 1
        /// offer gives false.
        /// </summary>
        public bool IsOffersExpandable => Offers?.Count > _offersExpandableItemsThreshold;

        public bool IsOffersExpanded
        {
            get => isOffersExpanded;
            set
            {
                if (isOffersExpanded == value)
                {
                    return;
                }

                isOffersExpanded = value;
                RaisePropertyChanged(nameof(ToggleOffersCommand));
                RaisePropertyChanged(nameof(OffersExpandText));
                RaisePropertyChanged(nameof(IsOffersOverlayVisible));
                RaisePropertyChanged(nameof(IsOffersExpanded));
            }
        }

        public string OffersExpandText
        {
            get
            {
                if (!IsOffersExpanded)
                {
                    return Common.Resources.Strings.Order_Checkout_Offer_ShowMore;
                }

                return Common.Resources.Strings.Order_Checkout_Offer_ShowFewer;
            }
        }

        public OfferCheckoutItemViewModel SelectedOffer
        {
            get
            {
                // Recomputed on each read; item changes do not notify this class, so code that
                // changes IsApplied must raise this property itself.
                return Offers?.FirstOrDefault(x => x.IsApplied);
            }
        }

        public List<RewardCheckoutItemViewModel> Rewards
        {
            get => rewards;
            private set
            {
                if (Equals(Rewards, value))
                {
                    return;
                }

                rewards = value;
                RaisePropertyChanged(nameof(IsRewardsAvailable));
                RaisePropertyChanged(nameof(IsAvailable));
                RaisePropertyChanged(nameof(IsRewardsExpandable));
                RaisePropertyChanged(nameof(IsRewardsOverlayVisible));
                RaisePropertyChanged(nameof(SelectedReward));
                RaisePropertyChanged(nameof(IsRewardOrOfferSelected));
                RaisePropertyChanged(nameof(Rewards));
            }
        }

        public Command ToggleRewardsCommand =>
            CommandProvider.Get(ToggleRewards, null, nameof(ToggleRewardsCommand));

        public bool IsRewardsAvailable => Rewards?.Any() == true;

        public bool IsRewardsExpandable => Rewards?.Count > _rewardsExpandableItemsThreshold;

        public bool IsRewardsExpanded
        {
            get => isRewardsExpanded;
            set
            {
                if (isRewardsExpanded == value)
                {
                    return;
                }

                isRewardsExpanded = value;
                RaisePropertyChanged(nameof(ToggleRewardsCommand));
                RaisePropertyChanged(nameof(IsRewardsOverlayVisible));
                RaisePropertyChanged(nameof(RewardsExpandText));
                RaisePropertyChanged(nameof(IsRewardsExpanded));
            }
        }

        /// <summary>
        /// For example, 3 rewards while collapsed gives true, 3 rewards while expanded gives false,
        /// and 2 rewards always gives false.
        /// </summary>
        public bool IsRewardsOverlayVisible => IsRewardsExpandable && !IsRewardsExpanded;

        public bool IsOffersOverlayVisible => IsOffersExpandable && !IsOffersExpanded;

        public string RewardsExpandText
        {
            get
            {
                if (!IsRewardsExpanded)
                {
                    return Common.Resources.Strings.Order_Checkout_Rewards_ShowAll;
                }

                return Common.Resources.Strings.Order_Checkout_Rewards_ShowFewer;
            }
        }

        public RewardCheckoutItemViewModel SelectedReward
        {
            get
            {
                return Rewards?.FirstOrDefault(x => x.IsApplied);
            }
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }

        public bool IsRewardOrOfferSelected => SelectedReward != null || SelectedOffer != null;

        /// <summary>
        /// Only stores the id and loads nothing; a null id throws.
        /// </summary>
        public void Initialize([NotNull] string orderId)
        {
            if (orderId == null)
            {
                throw new ArgumentNullException(nameof(orderId));
            }

            _orderId = orderId;
        }

        public void Update(
            List<OfferCheckoutItemViewModel> offers,
            List<RewardCheckoutItemViewModel> rewards)
        {
            Offers = offers;
            Rewards = rewards;

            // Raised again so that observers hear it even when both setters returned early because
            // the same list instances were passed.
            RaisePropertyChanged(nameof(IsAvailable));
        }

        private async Task ApplySelection(string id)
        {
            // The callback given to the mediator runs OnSelectionApplied with the same id, which
            // marks the item locally.
            _orderCheckoutMediator.ApplyRewardOrOffer(id, _orderId, () => { OnSelectionApplied(id); });
        }

        private async Task RemoveSelection()
        {
            // No id is passed; OnSelectionRemoved is handed over as the completion callback and
            // resets every item.
            _orderCheckoutMediator.RemoveRewardOrOffer(OnSelectionRemoved);
        }

        internal void OnOfferToggled(OfferCheckoutItemViewModel offer)
        {
            // IndexOf returns -1 for an offer not in Offers, and -1 passes the collapsed check
            // because -1 is less than 1.
            var itemIndex = Offers.IndexOf(offer);

            // For example, with the list collapsed, the offer at index 0 passes and the one at
            // index 1 is ignored; once expanded, any selectable offer passes.
            if (offer.IsSelectable &&
                (isOffersExpanded ||
                 !isOffersExpanded && itemIndex < _offersExpandableItemsThreshold))
            {
                // An offer not yet applied gets applied, possibly after the dialog, while tapping
                // an applied offer removes the selection.
                if (!offer.IsApplied)
                {
                    CheckPromocodeAndApplySelection(offer.Id,
                        Common.Resources.Strings.Order_Checkout_Promo_Offer_Replacement_Title,
                        Common.Resources.Strings.Order_Checkout_Promo_Offer_Replacement_Description,
                        Common.Resources.Strings.Order_Checkout_Promo_Offer_Replacement_Decline,
                        Common.Resources.Strings.Order_Checkout_Promo_Offer_Replacement_Accept);
                }
                else
                {
                    RemoveSelection();
                }
            }
        }

        internal void OnRewardToggled(RewardCheckoutItemViewModel reward)
        {
            // With the list collapsed, rewards at indices 0 and 1 pass and those from 2 on are
            // ignored.
            var itemIndex = Rewards.IndexOf(reward);

            if (reward.IsSelectable &&
                (isRewardsExpanded ||
                 !isRewardsExpanded && itemIndex < _rewardsExpandableItemsThreshold))
            {
                if (!reward.IsApplied)
                {
                    // This path differs from the offer path only in the dialog strings it passes.
                    CheckPromocodeAndApplySelection(reward.Id,
                        Common.Resources.Strings.Order_Checkout_Promo_Reward_Replacement_Title,
                        Common.Resources.Strings.Order_Checkout_Promo_Reward_Replacement_Description,
                        Common.Resources.Strings.Order_Checkout_Promo_Reward_Replacement_Decline,
                        Common.Resources.Strings.Order_Checkout_Promo_Reward_Replacement_Accept);
                }
                else
                {
                    RemoveSelection();
                }
            }
        }

        private void CheckPromocodeAndApplySelection(
            string id,
            string title,
            string description,
            string firstOption,
            string secondOption
        )
        {
            // When a promo code is already applied, the mediator gets the id and texts to show a
            // dialog instead, and this method applies nothing on that path. The Decline text is
            // passed as the first option and Accept as the second.
            if (_orderCheckoutMediator.IsPromoCodeApplied())
            {
                _orderCheckoutMediator.ShowPromocodeByRewardOrOfferReplacementDialog(
                    id,
                    title,
                    description,
                    firstOption,
                    secondOption);
            }
            else
            {
                ApplySelection(id);
            }
        }

        /// <summary>
        /// Every item in either list whose id matches becomes applied and stays selectable, so
        /// tapping it again removes it. All other items become non-selectable, and their IsApplied
        /// is left unchanged. Null lists are treated as empty.
        /// </summary>
        internal void OnSelectionApplied(string id)
        {
            foreach (var offer in Offers ?? Enumerable.Empty<OfferCheckoutItemViewModel>())
            {
                if (offer.Id == id)
                {
                    offer.IsApplied = true;
                }
                else
                {
                    offer.IsSelectable = false;
                }
            }

            foreach (var reward in Rewards ?? Enumerable.Empty<RewardCheckoutItemViewModel>())
            {
                if (reward.Id == id)
                {
                    reward.IsApplied = true;
                }
                else
                {
                    reward.IsSelectable = false;
                }
            }

            // Items do not notify this view model, so the properties that depend on the selection
            // are raised explicitly.
            RaisePropertyChanged(nameof(SelectedOffer));
            RaisePropertyChanged(nameof(SelectedReward));
            RaisePropertyChanged(nameof(IsRewardOrOfferSelected));
        }

        /// <summary>
        /// Returns both lists to the starting state, with nothing applied and everything
        /// selectable; null lists are skipped.
        /// </summary>
        internal void OnSelectionRemoved()
        {
            foreach (var offer in Offers ?? Enumerable.Empty<OfferCheckoutItemViewModel>())
            {
                offer.IsApplied = false;
                offer.IsSelectable = true;
            }

            foreach (var reward in Rewards ?? Enumerable.Empty<RewardCheckoutItemViewModel>())
            {
                reward.IsApplied = false;
                reward.IsSelectable = true;
            }

            RaisePropertyChanged(nameof(SelectedOffer));
            RaisePropertyChanged(nameof(SelectedReward));
            RaisePropertyChanged(nameof(IsRewardOrOfferSelected));
        }

        private void ToggleOffers()
        {
            // Flipping through the setter re-announces the expand text, the overlay flag and the
            // command.
            IsOffersExpanded = !IsOffersExpanded;
        }

        private void ToggleRewards()
        {
            IsRewardsExpanded = !IsRewardsExpanded;
        }
    }
}
