/*
 * Bindable row for one loyalty history event, holding a date, an event type and a description.
 * Each setter raises its notification only when the value actually changes.
 */
using FlexiMvvm.ViewModels;
using Strings = WelneRo.Framework.Resources.Strings;
using System;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryEventItemViewModel : ViewModel
    {
        private DateTime? _date;
        private string _eventType;
        private string _description;

        public DateTime? Date
        {
            get => _date;
            set
            {
                if (Equals(Date, value))
                {
                    return;
                }

                _date = value;
                // DateString has no backing field, so the Date setter must also announce it;
                // otherwise bound date labels would keep stale text.
                RaisePropertyChanged(nameof(DateString));
                RaisePropertyChanged(nameof(Date));
            }
        }

        /// <summary>
        /// Fills the localized format with the abbreviated month, two-digit day, four-digit year
        /// and 12-hour time, all in the current culture. For example, 5 March at 14:07 under an
        /// English culture gives "Mar", "05", the year and "2:07 PM". A null Date gives an empty
        /// string.
        /// </summary>
        public string DateString => Date.HasValue ?
             string.Format(Strings.RewardsHistory_EventDate_TimeFormat,
                                 Date.Value.ToString("MMM"),
                                 Date.Value.ToString("dd"),
                                 Date.Value.ToString("yyyy"),
                                 Date.Value.ToString("h:mm tt")) 
            : string.Empty;

        public string EventType
        {
            get => _eventType;
            set
            {
                if (_eventType == value)
                {
                    return;
                }
                
                _eventType = value;
                RaisePropertyChanged(nameof(EventType));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }
    }
}
