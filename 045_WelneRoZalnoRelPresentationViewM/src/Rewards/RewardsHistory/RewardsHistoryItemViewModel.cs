/*
 * Presents one loyalty event as a history row. Create copies the event's description into Name and
 * joins its title and short date into Description. It also copies the event type, whose setter
 * notifies IsAddingOperation as well. All setters are private, so a row gets its values only
 * through Create.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory
{
    public class RewardsHistoryItemViewModel : ViewModel
    {
        private string _name;

        public string Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value))
                {
                    return;
                }

                _name = value;

                RaisePropertyChanged();
            }
        }

        private string _description;

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value))
                {
                    return;
                }

                _description = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Every event type except Redemption counts as adding, so any new event type is
        /// shown as adding by default.
        /// </summary>
        public bool IsAddingOperation => EventType != LoyaltyEventType.Redemption;

        private LoyaltyEventType _eventType;

        public LoyaltyEventType EventType
        {
            get => _eventType;
            private set
            {
                // If an event's type equals the enum's default value, this returns early without
                // notifying. Inside Create nothing is listening yet, so no update is lost.
                if (_eventType == value)
                {
                    return;
                }

                _eventType = value;

                RaisePropertyChanged(nameof(IsAddingOperation));
                RaisePropertyChanged();
            }
        }

        public static RewardsHistoryItemViewModel Create(LoyaltyEvent loyaltyEvent)
        {
            var result = new RewardsHistoryItemViewModel
            {
                Name = loyaltyEvent.Description,
                Description = $"{loyaltyEvent.EventTitle} {loyaltyEvent.Date.ToShortDateString()}",
                EventType = loyaltyEvent.EventType
            };
            return result;
        }
    }
}
