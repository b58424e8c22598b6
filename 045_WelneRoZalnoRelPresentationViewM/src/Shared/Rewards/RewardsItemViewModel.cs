/*
 * Represents one reward in a list: its title, description and image, its price in Value, and the
 * member's PointsDiff, where zero or more means the reward is affordable. The price texts,
 * progress and availability are computed from those two numbers on every read. Each setter
 * therefore raises notifications for the computed properties that depend on it as well as for
 * itself. Selecting the title runs an owner-supplied callback with this item as argument.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards
{
    public class RewardsItemViewModel : ViewModel
    {
        private readonly Action<RewardsItemViewModel> _onTitleSelect;
        private string _title;
        private string _description;
        private string _imageSource;
        private double _value;
        private double _pointsDiff;
        private RewardCollectionViewStyle _rewardCollectionViewStyle;

        /// <summary>
        /// All values go through private setters, so they are fixed after construction; the style
        /// defaults to Horizontal.
        /// </summary>
        public RewardsItemViewModel(
            string title,
            string description,
            string imageSource,
            double value,
            double pointsDiff,
            Action<RewardsItemViewModel> onTitleSelect,
            RewardCollectionViewStyle rewardCollectionViewStyle = RewardCollectionViewStyle.Horizontal)
        {
            Title = title;
            Description = description;
            ImageSource = imageSource;
            Value = value;
            PointsDiff = pointsDiff;
            _onTitleSelect = onTitleSelect;
            RewardCollectionViewStyle = rewardCollectionViewStyle;
        }

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public string ImageSource
        {
            get => _imageSource;
            private set
            {
                if (string.Equals(_imageSource, value, StringComparison.Ordinal))
                    return;

                _imageSource = value;
                RaisePropertyChanged(nameof(ImageSource));
            }
        }

        /// <summary>
        /// With Value 500 and PointsDiff -200 the item is unavailable, and Math.Abs makes the text
        /// show 200 more points. With PointsDiff 0 or more it shows the 500-point price.
        /// </summary>
        public string PriceInfo => IsAvailable
            ? string.Format(Strings.RewardsList_Pts, Value)
            : string.Format(Strings.RewardsList_MorePts, Math.Abs(PointsDiff));

        /// <summary>
        /// Available items show the redeem hint here. Unavailable ones show the price here instead,
        /// because PriceInfo then holds the missing points.
        /// </summary>
        public string PriceInfoDetails => IsAvailable
            ? Strings.RewardsList_RedeemInBacket
            : string.Format(Strings.RewardsList_Pts, Value);

        /// <summary>
        /// True only for an available item shown in the vertical style.
        /// </summary>
        public bool PriceInfoDetailsHidden
            => IsAvailable && RewardCollectionViewStyle == RewardCollectionViewStyle.Vertical;

        public double Value
        {
            get => _value;
            private set
            {
                if (_value == value)
                    return;

                _value = value;
                // IsAvailable and PriceInfoDetailsHidden depend only on PointsDiff and the style,
                // so they are not raised here.
                RaisePropertyChanged(nameof(PriceInfo));
                RaisePropertyChanged(nameof(PriceInfoDetails));
                RaisePropertyChanged(nameof(Progress));
                RaisePropertyChanged(nameof(Value));
            }
        }

        public Command TitleSelectCommand => CommandProvider.Get(TitleSelect);

        /// <summary>
        /// Gives the share of the price already covered: Value 500 and PointsDiff -200 give (500 -
        /// 200) / 500 = 0.6. A positive PointsDiff gives more than 1, and Value 0 makes the double
        /// division yield infinity or NaN rather than throw.
        /// </summary>
        public double Progress => (Value + PointsDiff) / Value;

        public double PointsDiff
        {
            get => _pointsDiff;
            private set
            {
                if (_pointsDiff == value)
                    return;

                _pointsDiff = value;
                RaisePropertyChanged(nameof(PriceInfo));
                RaisePropertyChanged(nameof(Progress));
                RaisePropertyChanged(nameof(IsAvailable));
                RaisePropertyChanged(nameof(PriceInfoDetails));
                RaisePropertyChanged(nameof(PriceInfoDetailsHidden));
                RaisePropertyChanged(nameof(PointsDiff));
            }
        }

        public bool IsAvailable => PointsDiff >= 0;

        public RewardCollectionViewStyle RewardCollectionViewStyle
        {
            get => _rewardCollectionViewStyle;
            private set
            {
                if (_rewardCollectionViewStyle == value)
                    return;

                _rewardCollectionViewStyle = value;
                RaisePropertyChanged(nameof(PriceInfoDetailsHidden));
                RaisePropertyChanged(nameof(RewardCollectionViewStyle));
            }
        }

        private void TitleSelect()
        {
            // The callback may be null, in which case the command does nothing.
            _onTitleSelect?.Invoke(this);
        }
    }
}
