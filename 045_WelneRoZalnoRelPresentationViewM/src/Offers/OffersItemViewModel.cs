/*
 * Holds the display state of one offer item: its text, its images, its start and end dates and its
 * badge flags. The constructor assigns every property through its private setter, then Setup
 * compares the dates with the current UTC time to pick a badge. An expiring offer wins over a new
 * one; otherwise no badge is shown. Each setter raises change notification only when the value
 * really differs. ExpiryText is computed from EndDate and DisplayEndDate, so both of those setters
 * also notify for it. Title taps are passed to an optional callback given at construction.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Offers
{
    public class OffersItemViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// Optional callback that receives this item when the title command runs; when it is null,
        /// the command does nothing.
        /// </summary>
        private readonly Action<OffersItemViewModel> _onTitleSelect;
        #endregion

        #region Properties

        private string _title;
        public string Title
        {
            get => _title;
            private set
            {
                // An ordinal comparison skips redundant notifications; the other string setters
                // repeat this pattern.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }
        
        private string _description;
        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged();
            }
        }
        
        private string _availabilityImage;
        public string AvailabilityImage
        {
            get => _availabilityImage;
            private set
            {
                if (string.Equals(_availabilityImage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _availabilityImage = value;
                RaisePropertyChanged();
            }
        }
        
        private bool _isExpiring;
        public bool IsExpiring
        {
            get => _isExpiring;
            private set
            {
                if (_isExpiring == value)
                {
                    return;
                }

                _isExpiring = value;
                RaisePropertyChanged();
            }
        }

        private bool _isNewOffer;
        public bool IsNewOffer
        {
            get => _isNewOffer;
            private set
            {
                if (_isNewOffer == value)
                {
                    return;
                }

                _isNewOffer = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Empty when EndDate is null, even if DisplayEndDate has text; otherwise the preformatted
        /// display string, not EndDate itself, goes into the resource template.
        /// </summary>
        public string ExpiryText =>
            EndDate != null
                ? string.Format(Strings.Expires_Date_Text, DisplayEndDate)
                : string.Empty;
        
        private string _itemImage;
        public string ItemImage
        {
            get => _itemImage;
            private set
            {
                if (string.Equals(_itemImage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _itemImage = value;
                RaisePropertyChanged();
            }
        }
        
        private string _background;
        public string Background
        {
            get => _background;
            private set
            {
                if (string.Equals(_background, value, StringComparison.Ordinal))
                {
                    return;
                }

                _background = value;
                RaisePropertyChanged();
            }
        }

        private DateTime? _startDate;

        public DateTime? StartDate
        {
            get => _startDate;
            private set
            {
                // Static object.Equals boxes the nullables, so two nulls or two equal dates count
                // as unchanged.
                if (Equals(_startDate, value))
                {
                    return;
                }
                _startDate = value;
                RaisePropertyChanged();
            }
        }

        private DateTime? _endDateTime;
        public DateTime? EndDate
        {
            get => _endDateTime;
            private set
            {
                if (Equals(_endDateTime, value))
                {
                    return;
                }

                _endDateTime = value;
                // ExpiryText depends on this value, so its bindings must refresh too.
                RaisePropertyChanged(nameof(ExpiryText));
                RaisePropertyChanged();
            }
        }

        private string _displayEndDate;
        public string DisplayEndDate
        {
            get => _displayEndDate;
            private set
            {
                if (string.Equals(_displayEndDate, value, StringComparison.Ordinal))
                {
                    return;
                }

                _displayEndDate = value;
                RaisePropertyChanged(nameof(ExpiryText));
                RaisePropertyChanged();
            }
        }
        
        #endregion

        #region Ctor
        /// <summary>
        /// Setup reads StartDate and EndDate, so it must run after they are assigned; the badge is
        /// computed once here and is not rechecked as time passes.
        /// </summary>
        public OffersItemViewModel(string title, 
            string description, 
            DateTime? startDate, 
            DateTime? expiryDate, 
            string itemImage, 
            string displayEndDate, 
            Action<OffersItemViewModel> onTitleSelect = null)
        {
            Title = title;
            Description = description;
            StartDate = startDate;
            EndDate = expiryDate;
            ItemImage = itemImage;
            DisplayEndDate = displayEndDate;
            _onTitleSelect = onTitleSelect;
            Setup();
        }
        #endregion

        #region Commands

        public Command TitleSelectCommand => CommandProvider.Get(TitleSelect);
        #endregion

        #region Methods

        private void TitleSelect()
        {
            _onTitleSelect?.Invoke(this);
        }
        
        private void Setup()
        {
            // An offer is expiring when its end is at most 48 hours away, and ends already past
            // give negative hours, which also pass. Example: an EndDate 30 hours from now gives 30
            // <= 48, so it is expiring even if StartDate was an hour ago.
            if (EndDate != null && (EndDate.Value - DateTime.UtcNow).TotalHours <= 48)
            {
                AvailabilityImage = "offers_expiring_badge";
                IsExpiring = true;
                IsNewOffer = false;
            }
            else if (StartDate != null && (DateTime.UtcNow - StartDate.Value).TotalHours <= 48)
            {
                // Reached only when not expiring: the offer started at most 48 hours ago, and a
                // future start also passes because its hours are negative. Example: a start 10
                // hours ago gives 10 <= 48, so the offer is new.
                AvailabilityImage = "offers_availability_icon";
                IsNewOffer = true;
                IsExpiring = false;
            }
            else
            {
                // No badge when both dates are null or neither falls inside its window.
                AvailabilityImage = string.Empty;
                IsNewOffer = false;
                IsExpiring = false;
            }
        }
        #endregion
    }
}
