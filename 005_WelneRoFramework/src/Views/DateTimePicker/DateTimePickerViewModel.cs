/*
 * Backs the date-time picker screen. Initialize copies the opening parameters into observable
 * properties. The day and time commands each replace one half of CurrentDate and keep the other
 * half. The done command packs CurrentDate into a result and navigates back through the navigation
 * service. Each change to CurrentDate also re-announces the command properties, while the minimum,
 * maximum and interval are set only from parameters.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Views.Localization;

namespace WelneRo.Framework.Views.DateTimePicker
{
    public sealed class DateTimePickerViewModel : FrameworkViewModelBase<DateTimePickerParameters>,
        ILifecycleViewModelWithResult<DateTimePickerResult>,
        IViewModelWithLoadingStatus
    {
        private readonly IFrameworkNavigationService _frameworkNavigationService;

        private DateTime _currentDate;
        private DateTime _minimumDate;
        private DateTime _maximumDate;
        /// <summary>
        /// Holds 1 until Initialize copies in the parameter's value.
        /// </summary>
        private int _minuteInterval = 1;
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public DateTimePickerViewModel(IFrameworkNavigationService frameworkNavigationService)
        {
            if (frameworkNavigationService == null)
            {
                throw new ArgumentNullException(nameof(frameworkNavigationService));
            }

            _frameworkNavigationService = frameworkNavigationService;
        }

        public DateTime CurrentDate
        {
            get => _currentDate;
            set
            {
                // Assigning an equal value returns early and raises no notifications.
                if (DateTime.Equals(_currentDate, value))
                {
                    return;
                }

                _currentDate = value;
                // The commands are announced along with the date, so bound views refresh them
                // whenever the date moves.
                RaisePropertyChanged(nameof(SetCurrentDayCommand));
                RaisePropertyChanged(nameof(SetCurrentTimeCommand));
                RaisePropertyChanged(nameof(DoneCommand));
                RaisePropertyChanged("NavigateBackCommand");
                RaisePropertyChanged(nameof(CurrentDate));
            }
        }

        public DateTime MinimumDate
        {
            get => _minimumDate;
            private set
            {
                if (DateTime.Equals(_minimumDate, value))
                {
                    return;
                }

                _minimumDate = value;
                RaisePropertyChanged(nameof(MinimumDate));
            }
        }

        public DateTime MaximumDate
        {
            get => _maximumDate;
            private set
            {
                if (DateTime.Equals(_maximumDate, value))
                {
                    return;
                }

                _maximumDate = value;
                RaisePropertyChanged(nameof(MaximumDate));
            }
        }

        public int MinuteInterval
        {
            get => _minuteInterval;
            private set
            {
                if (_minuteInterval == value)
                {
                    return;
                }

                _minuteInterval = value;
                RaisePropertyChanged(nameof(MinuteInterval));
            }
        }

        public string DoneButtonText => ViewsStrings.DatePicker_Done_Button;

        public Command<DateTime> SetCurrentDayCommand =>
            CommandProvider.Get<DateTime>(SetCurrentDay);

        public Command<TimeSpan> SetCurrentTimeCommand =>
            CommandProvider.Get<TimeSpan>(SetCurrentTime);

        public Command DoneCommand => CommandProvider.Get(Done);

        /// <summary>
        /// Base initialization runs first. Each value then goes through its setter, so only values
        /// that differ from the current fields raise notifications.
        /// </summary>
        public override void Initialize(DateTimePickerParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            CurrentDate = parameters.CurrentDate;
            MinimumDate = parameters.MinimumDate;
            MaximumDate = parameters.MaximumDate;
            MinuteInterval = parameters.MinuteInterval;
        }

        private void SetCurrentDay(DateTime day)
        {
            // Keeps the time of day and replaces the date. With current 1 Jan 14:30 and day 5 Mar
            // 09:00, the result is 5 Mar 14:30, because the day's own time is dropped.
            CurrentDate = day.Date + CurrentDate.TimeOfDay;
        }

        private void SetCurrentTime(TimeSpan time)
        {
            // Keeps the date and replaces the time. With current 1 Jan 10:00 and time 18:45, the
            // result is 1 Jan 18:45. A span of 24 hours or more rolls into a later date.
            CurrentDate = CurrentDate.Date + time;
        }

        private void Done()
        {
            // Always reports Ok with the date as currently held.
            var dateTimePickerResult = new DateTimePickerResult(CurrentDate);
            SetResult(ResultCode.Ok, dateTimePickerResult);
        }

        public void SetResult(ResultCode resultCode, DateTimePickerResult result)
        {
            // Passes this view model as the source, with default animation.
            _frameworkNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
