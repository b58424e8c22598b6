/*
 * Drives the date and time picker. Initialize copies the request id, current value and bounds from
 * the parameters. The view then edits Current through separate date and time-of-day properties,
 * and Done navigates back with the chosen value.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Navigation;

namespace WelneRo.Framework.Presentation.Views.DatePicker
{
    public class DatePickerViewModel : LifecycleViewModelBase<DatePickerParameters>, ILifecycleViewModelWithResult<DatePickerResult>
    {
        private readonly INavigationService _navigationService;

        private string _requestId;
        private DateTime _current;
        private DateTime _minimum;
        private DateTime _maximum;

        public DatePickerViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Besides itself, notifies CurrentDate and CurrentTime, which are derived from it, and
        /// DoneCommand.
        /// </summary>
        public DateTime Current
        {
            get => _current;
            set
            {
                if (DateTime.Equals(_current, value)) return;
                _current = value;
                RaisePropertyChanged(nameof(CurrentDate));
                RaisePropertyChanged(nameof(CurrentTime));
                RaisePropertyChanged(nameof(DoneCommand));
                RaisePropertyChanged(nameof(Current));
            }
        }

        /// <summary>
        /// Keeps the current time of day and swaps in the new date. With Current at 10:30 on one
        /// day, setting another day gives that day at 10:30, which is passed through
        /// DateTimeOffsetUtils.TreatAsLocalTime before it is stored.
        /// </summary>
        public DateTime CurrentDate
        {
            get => Current.Date;
            set
            {
                if (DateTime.Equals(CurrentDate, value)) return;
                Current = DateTimeOffsetUtils.TreatAsLocalTime(value.Date + Current.TimeOfDay);
                RaisePropertyChanged(nameof(CurrentDate));
            }
        }

        /// <summary>
        /// Mirrors CurrentDate: keeps the date part and replaces the time of day, so setting 14:00
        /// on a Current of 10:30 yields the same day at 14:00.
        /// </summary>
        public TimeSpan CurrentTime
        {
            get => Current.TimeOfDay;
            set
            {
                if (TimeSpan.Equals(CurrentTime, value)) return;
                Current = DateTimeOffsetUtils.TreatAsLocalTime(Current.Date + value);
                RaisePropertyChanged(nameof(CurrentTime));
            }
        }

        public DateTime Minimum
        {
            get => _minimum;
            private set
            {
                if (DateTime.Equals(_minimum, value)) return;
                _minimum = value;
                RaisePropertyChanged(nameof(Minimum));
            }
        }

        public DateTime Maximum
        {
            get => _maximum;
            private set
            {
                if (DateTime.Equals(_maximum, value)) return;
                _maximum = value;
                RaisePropertyChanged(nameof(Maximum));
            }
        }

        public Command DoneCommand => CommandProvider.Get(Done);
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// With null parameters, the request id stays null and the dates keep their default values.
        /// </summary>
        public override void Initialize(DatePickerParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            if (parameters != null)
            {
                _requestId = parameters.RequestId;
                Current = parameters.Current;
                Minimum = parameters.Minimum;
                Maximum = parameters.Maximum;
            }
        }

        /// <summary>
        /// Always reports a chosen date: the result carries the request id from Initialize, true,
        /// and Current at the moment Done runs.
        /// </summary>
        private void Done()
        {
            var result = new DatePickerResult(_requestId, true)
            {
                ChoosedDate = Current
            };
            SetResult(ResultCode.Ok, result);
        }

        /// <summary>
        /// Navigates back without a result code or DatePickerResult.
        /// </summary>
        private void NavigateBack()
        {
            _navigationService.NavigateBack(this);
        }

        public void SetResult(ResultCode resultCode, DatePickerResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
