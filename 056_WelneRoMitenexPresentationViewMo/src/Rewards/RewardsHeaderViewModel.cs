/*
 * Builds the rewards header's display text: a fixed welcome line from the user name, a
 * dollar-prefixed amount and a formatted points line. UpdateRewardsHeaderViewModel copies four
 * values from a LoyaltyBalance into private properties. Each setter ignores an unchanged value and
 * otherwise notifies both its own name and the text property built from it, so a bound view
 * refreshes.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;

using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    public class RewardsHeaderViewModel : ViewModel
    {
        #region Private Fields

        private double _bucksAmount;
        private double _mitenexPoints;
        private int _mitenexPointsThreshold;
        private double _currencyExchangeRate;

        #endregion
        #region Constructor

        private RewardsHeaderViewModel(string userName)
        {
            // The welcome text is formatted and upper-cased once, with the current culture, and
            // never changes afterwards.
            WelcomeText = string.Format(Strings.Rewards_Header_WelcomeText, userName).ToUpper();
        }

        #endregion
        #region Properties

        public string WelcomeText { get; }

        /// <summary>
        /// Uses the default double formatting with no fixed decimals, so 10 shows as "$10" and 12.5
        /// as "$12.5" where the culture uses a period separator.
        /// </summary>
        public string BucksAmountText => $"${BucksAmount}";

        /// <summary>
        /// Computed again on each read, passing points, threshold and rate as the first, second and
        /// third format arguments.
        /// </summary>
        public string MitenexPointsText => string.Format(Strings.Rewards_Header_PointsCountText, MitenexPoints, MitenexPointsThreshold, CurrencyExchangeRate);
        
        private double BucksAmount
        {
            get => _bucksAmount;
            set
            {
                // Exact double comparison: an equal value raises no notification.
                if (_bucksAmount == value)
                {
                    return;
                }

                _bucksAmount = value;
                // The derived text is announced before the property itself.
                RaisePropertyChanged(nameof(BucksAmountText));
                RaisePropertyChanged(nameof(BucksAmount));
            }
        }

        private double MitenexPoints
        {
            get => _mitenexPoints;
            set
            {
                if (_mitenexPoints == value)
                {
                    return;
                }

                _mitenexPoints = value;
                // The points, threshold and rate setters all announce this text, so one update can
                // raise it up to three times.
                RaisePropertyChanged(nameof(MitenexPointsText));
                RaisePropertyChanged(nameof(MitenexPoints));
            }
        }

        private int MitenexPointsThreshold
        {
            get => _mitenexPointsThreshold;
            set
            {
                if (_mitenexPointsThreshold == value)
                {
                    return;
                }

                _mitenexPointsThreshold = value;
                RaisePropertyChanged(nameof(MitenexPointsText));
                RaisePropertyChanged(nameof(MitenexPointsThreshold));
            }
        }

        private double CurrencyExchangeRate
        {
            get => _currencyExchangeRate;
            set
            {
                if (_currencyExchangeRate == value)
                {
                    return;
                }

                _currencyExchangeRate = value;
                RaisePropertyChanged(nameof(MitenexPointsText));
                RaisePropertyChanged(nameof(CurrencyExchangeRate));
            }
        }
        #endregion

        #region Methods

        public static RewardsHeaderViewModel Create(string userName)
        {
            return new RewardsHeaderViewModel(userName);
        }

        /// <summary>
        /// A null loyaltyBalance throws NullReferenceException. Each assignment notifies at once,
        /// so a view reading the points text between these lines can see old and new values mixed.
        /// </summary>
        public void UpdateRewardsHeaderViewModel(LoyaltyBalance loyaltyBalance)
        {
            BucksAmount = loyaltyBalance.AccountBalance.LoyaltyPoints;
            MitenexPoints = loyaltyBalance.AccountBalance.GetUnbankedPoints();
            MitenexPointsThreshold = loyaltyBalance.AccountBalance.GetPointsConversionThreshold();
            CurrencyExchangeRate = loyaltyBalance.AccountBalance.GetPointsToCurrencyExchangeRate();
        }
        #endregion
    }
}
