/*
 * Lets the user pick an ASAP or a later pickup or delivery time for the current order.
 * InitializeAsync loads the order through ResetAsync, which builds a TimeInfo, picks a default
 * mode and may open the date-time picker at once. Mode changes and picker results both update
 * TimeInfo and then recompute Current and the displayed details. SaveCommand writes the choice to
 * the order service, stores it as the user's preference and navigates back with Ok, while
 * NavigateBackCommand returns Canceled. IsNoSave stays true until a valid time is shown, and
 * becomes true again while a save is in progress.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DateTimePicker;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Order;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Infrastructure.Analytics;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime
{
    public class PickupTimeViewModel : LifecycleViewModel<PickupTimeParameters>, IViewModelWithLoadingStatus,
        ILifecycleViewModelWithResult<PickupTimeResult>, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IFrameworkNavigationService _frameworkNavigationService;
        private readonly IOrderService _orderService;
        private readonly IOperationFactory _operationFactory;

        /// <summary>
        /// Copied from the order in ResetAsync before the first mode change, because GetDetails
        /// reads it to choose the header text.
        /// </summary>
        private HandoffMode _handoffMode;
        private TimeInfo _timeInfo;
        private DateTime _currentTime;
        private string _title;
        private string _selectedTimeHeader;
        private string _selectedTimeText;
        private string _disclaimerInfo;
        /// <summary>
        /// Starts true in InitializeAsync and is cleared only by PopulateDetails when TimeInfo
        /// validates as Ok.
        /// </summary>
        private bool _isNoSave;
        private bool _allowTimeChanging;
        private int _minuteInterval;

        public PickupTimeViewModel(
            INavigationService navigationService,
            IFrameworkNavigationService frameworkNavigationService,
            IOrderService orderService,
            IOperationFactory operationFactory
            )
        {
            _navigationService = navigationService;
            _frameworkNavigationService = frameworkNavigationService;
            _orderService = orderService;
            _operationFactory = operationFactory;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Assigned only in ResetAsync. Setting it re-raises every member derived from it, so
        /// bindings reread the mode, the bounds and the commands.
        /// </summary>
        public TimeInfo TimeInfo
        {
            get { return _timeInfo; }
            private set
            {
                if (Equals(_timeInfo, value))
                {
                    return;
                }

                _timeInfo = value;
                RaisePropertyChanged(nameof(SelectedMode));
                RaisePropertyChanged(nameof(NavigateBackCommand));
                RaisePropertyChanged(nameof(Minimum));
                RaisePropertyChanged(nameof(ShowTimePickerCommand));
                RaisePropertyChanged(nameof(Maximum));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Reads TimeInfo.HowTo, so it shows what TimeInfo accepted rather than the requested
        /// value. Before loading, it reads Asap, and a set is dropped by ChangeSelectedMode's null
        /// check.
        /// </summary>
        public TimeInfo.Kind SelectedMode
        {
            get
            {
                return TimeInfo?.HowTo ?? TimeInfo.Kind.Asap;
            }

            set
            {
                if (SelectedMode == value)
                {
                    return;
                }

                ChangeSelectedMode(value);
                RaisePropertyChanged(nameof(NavigateBackCommand));
                RaisePropertyChanged(nameof(SelectedMode));
            }
        }

        /// <summary>
        /// Minimum and Maximum dereference TimeInfo directly, so they are only valid after
        /// ResetAsync has built it.
        /// </summary>
        public DateTime Minimum => TimeInfo.Minimum;

        public DateTime Maximum => TimeInfo.Maximum;

        /// <summary>
        /// Holds the chosen time. It is filled from TimeInfo.When, from Minimum when no time is
        /// chosen, or from the picker result.
        /// </summary>
        public DateTime Current
        {
            get { return _currentTime; }
            set
            {
                if (Equals(_currentTime, value))
                {
                    return;
                }

                _currentTime = value;
                RaisePropertyChanged(nameof(NavigateBackCommand));
                RaisePropertyChanged(nameof(ShowTimePickerCommand));
                RaisePropertyChanged();
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        public string SelectedTimeHeader
        {
            get { return _selectedTimeHeader; }
            set
            {
                if (string.Equals(_selectedTimeHeader, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedTimeHeader = value;
                RaisePropertyChanged(nameof(DetailDisplayName));
                RaisePropertyChanged();
            }
        }

        public string SelectedTimeText
        {
            get { return _selectedTimeText; }
            set
            {
                if (string.Equals(_selectedTimeText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _selectedTimeText = value;
                RaisePropertyChanged(nameof(DetailDisplayName));
                RaisePropertyChanged();
            }
        }

        public string DisclaimerInfo
        {
            get { return _disclaimerInfo; }
            set
            {
                if (string.Equals(_disclaimerInfo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _disclaimerInfo = value;
                RaisePropertyChanged();
            }
        }

        public bool IsNoSave
        {
            get { return _isNoSave; }
            set
            {
                if (_isNoSave == value)
                {
                    return;
                }

                _isNoSave = value;
                RaisePropertyChanged();
            }
        }

        public bool AllowTimeChanging
        {
            get { return _allowTimeChanging; }
            private set
            {
                if (_allowTimeChanging == value)
                {
                    return;
                }

                _allowTimeChanging = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Puts the header and the time on two lines. For Asap, SelectedTimeText is empty, so the
        /// second line is blank. Both setters raise a change for this property.
        /// </summary>
        public string DetailDisplayName
        {
            get
            {
                return SelectedTimeHeader + Environment.NewLine + SelectedTimeText;
            }
        }

        public Command NavigateBackCommand
        {
            get { return CommandProvider.Get(NavigateBack); }
        }

        public Command SaveCommand
        {
            get { return CommandProvider.GetForAsync(SaveAndCloseAsync); }
        }

        public Command ShowTimePickerCommand
        {
            get { return CommandProvider.Get(ShowTimePicker); }
        }

        public int MinuteInterval
        {
            get { return _minuteInterval; }
            set
            {
                if (_minuteInterval == value)
                {
                    return; }

                _minuteInterval = value;
                RaisePropertyChanged(nameof(ShowTimePickerCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Sets IsNoSave before loading, so the save stays disabled until PopulateDetails validates
        /// a time. ResetAsync runs inside an operation that shows the loading notification.
        /// </summary>
        public override async Task InitializeAsync(PickupTimeParameters parameters, bool recreated)
        {
            IsNoSave = true;

            await base.InitializeAsync(parameters, recreated);

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_=>ResetAsync())
                .ExecuteAsync();
        }

        /// <summary>
        /// Shared by cancel and save. Analytics are tracked only once TimeInfo exists, labelled
        /// with the bare mode name for Asap, or the mode plus TimeInfo.AsTimeRangeString() for
        /// Later, together with the formatted date and time of Current.
        /// </summary>
        public void SetResult(ResultCode resultCode, PickupTimeResult result)
        {
            if (TimeInfo != null)
            {
                Analytics.Current.TrackPickupTimeSelect(
                    SelectedMode == TimeInfo.Kind.Asap
                        ? SelectedMode.ToString()
                        : $"{SelectedMode} - {TimeInfo.AsTimeRangeString()}",
                    GetFormattedDate(),
                    GetFormattedTime());
            }

            _navigationService.NavigateBack(this, resultCode, result, true);
        }

        /// <summary>
        /// Derives the screen state from SelectedMode and TimeInfo.ValidationResult. Later enables
        /// time changing and shows Current formatted. A valid time enables saving, with a warning
        /// only when the time was moved to the next day. An invalid time disables saving and warns
        /// about working hours for Later, or about a closed store otherwise.
        /// </summary>
        private void PopulateDetails()
        {
            AllowTimeChanging = SelectedMode == TimeInfo.Kind.Later;
            SelectedTimeHeader = GetDetails();
            SelectedTimeText = SelectedMode == TimeInfo.Kind.Later ? DateFormatter.FormatDateAtTime(Current) : string.Empty;

            if (TimeInfo.ValidationResult == TimeInfo.OrderTimeValidationResult.Ok)
            {
                IsNoSave = false;
                DisclaimerInfo = TimeInfo.IsMovedToNextDay ? Strings.PickupTime_FutureDate_Warning : string.Empty;
            }
            else
            {
                IsNoSave = true;
                DisclaimerInfo = SelectedMode == TimeInfo.Kind.Later ? Strings.PickupTime_OutOfWorkHour_Warning : Strings.PickupTime_ClosedStore_Warning;
            }
        }

        private void RefreshSelectedTime()
        {
            // Falls back to Minimum, the earliest allowed time, when TimeInfo has no chosen time.
            Current = TimeInfo.When ?? Minimum;
        }

        private async Task ResetAsync()
        {
            OrderModel order = await _orderService.GetCurrentOrderAsync(true);
            // With no order, TimeInfo stays null, so the null guards elsewhere leave the screen
            // unloaded.
            if (order == null)
            {
                return;
            }

            // Both supported modes use a 5-minute step. Any other handoff mode throws, and the
            // exception leaves the operation started by InitializeAsync.
            if (order.HandoffMode == HandoffMode.PickUpWindow)
            {
                MinuteInterval = 5;
                Title = Strings.PickupTime_PickUp_Title;
            }
            else if (order.HandoffMode == HandoffMode.Dispatch)
            {
                MinuteInterval = 5;
                Title = Strings.PickupTime_Delivery_Title;
            }
            else
            {
                throw new InvalidOperationException("Currently supported only PickUp and Dispatch mode");
            }

            // A null value means no stored user choice. The order's current pickup time is then
            // not passed to TimeInfo, and the default below becomes Asap when that is available.
            UserPickupTimeWanted userPickupTimeWanted = await _orderService.GetUserPickupTimeWantedAsync();
            _handoffMode = order.HandoffMode;
            TimeInfo = new TimeInfo(
                userPickupTimeWanted != null ? order.CurrentPickupTime : null,
                order.CurrentPickupMode,
                order.LeadTimeEstimateMinutes,
                order.RestaurantOnline,
                order.GetDeliveryModeWorkingHours(),
                order.RestaurantInfo,
                MinuteInterval);
            // Sets Current before the mode change, because TryChooseLater is given Current as the
            // candidate time.
            RefreshSelectedTime();

            // If ASAP is unavailable, the default is Later. Otherwise it is Asap with no stored
            // choice, or TimeInfo.HowTo with one.
            TimeInfo.Kind defaultKind = TimeInfo.IsAsapAvailable
                ? userPickupTimeWanted == null
                    ? TimeInfo.Kind.Asap
                    : TimeInfo.HowTo
                : TimeInfo.Kind.Later;

            ChangeSelectedMode(defaultKind);
            // When Later is forced or restored, the picker opens immediately so the user can
            // confirm a time.
            if (defaultKind == TimeInfo.Kind.Later)
            {
                ShowTimePicker();
            }
        }

        /// <summary>
        /// Asks TimeInfo to switch modes and then recomputes Current from TimeInfo.When, because
        /// the Try calls may keep or adjust the time. Afterwards it refreshes the details and
        /// raises SelectedMode.
        /// </summary>
        private void ChangeSelectedMode(TimeInfo.Kind selectedMode)
        {
            if (TimeInfo == null)
            {
                return;
            }

            if (selectedMode == TimeInfo.Kind.Asap)
            {
                TimeInfo.TryChooseAsap();
            }
            else
            {
                TimeInfo.TryChooseLater(Current);
            }

            RefreshSelectedTime();
            PopulateDetails();
            RaisePropertyChanged(nameof(SelectedMode));
        }

        private async Task ApplyAsync()
        {
            // Blocks a second save while the request runs.
            IsNoSave = true;
            try
            {
                if (SelectedMode == TimeInfo.Kind.Asap)
                {
                    await _orderService.SetPickupTimeAsapAsync();
                }
                else
                {
                    // Later sends TimeInfo.WhenAsZoneless rather than Current.
                    await _orderService.SetPickupTimeAsync(TimeInfo.WhenAsZoneless);
                }
            }
            catch (CartException)
            {
                DisclaimerInfo = Strings.PickupTime_OutOfWorkHour_Warning;

                throw;
            }
        }

        /// <summary>
        /// Opens the picker starting at Current, bounded by Minimum and Maximum and stepped by
        /// MinuteInterval. The chosen value comes back through HandleResult.
        /// </summary>
        private void ShowTimePicker()
        {
            if (TimeInfo == null)
            {
                return;
            }

            var timePickerParameters = new DateTimePickerParameters(Current, Minimum, Maximum, MinuteInterval);
            _frameworkNavigationService.NavigateToDateTimePicker(this, timePickerParameters);
        }

        private string GetFormattedDate()
        {
            // Gives an abbreviated month name and the day without a leading zero, in the current
            // culture.
            return Current.ToString("MMM d");
        }

        private string GetFormattedTime()
        {
            // Gives a 12-hour clock hour, two-digit minutes and the AM/PM designator.
            return Current.ToString("h:mm tt");
        }

        private void NavigateBack()
        {
            SetResult(ResultCode.Canceled, null);
        }

        private async Task SaveAndCloseAsync()
        {
            // Without a loaded TimeInfo there is nothing to save, so the screen closes as
            // Canceled.
            if (TimeInfo == null)
            {
                NavigateBack();
                return;
            }

            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_=>ApplyAsync())
                .OnSuccessAsync(OnSaveSuccessAsync)
                .ExecuteAsync();
        }

        /// <summary>
        /// Runs only after the order service accepted the time. It stores the user's choice, Asap
        /// or Advance with TimeInfo.When, which ResetAsync later reads to restore the mode, and
        /// then closes with Ok.
        /// </summary>
        private async Task OnSaveSuccessAsync(System.Threading.CancellationToken cancellationToken)
        {
            var userPickupTimeWanted = new UserPickupTimeWanted(
                TimeInfo.HowTo == TimeInfo.Kind.Asap ? TimeMode.Asap : TimeMode.Advance,
                                             TimeInfo.When);

            await _orderService.SetUserPickupTimeWantedAsync(userPickupTimeWanted);
            SetResult(ResultCode.Ok, new PickupTimeResult());
        }

        /// <summary>
        /// Every mode other than PickUpWindow gets the delivery header. ResetAsync lets only
        /// Dispatch reach this branch.
        /// </summary>
        private string GetDetails()
        {
            if (_handoffMode == HandoffMode.PickUpWindow)
            {
                return Strings.PickupTime_PickUp_SelectTime_Header;
            }
            else
            {
                return Strings.PickupTime_Delivery_SelectTime_Header;
            }
        }

        /// <summary>
        /// Only an Ok picker result changes state, so a cancelled picker leaves the previous
        /// selection. The picked date goes to TimeInfo, and RefreshSelectedTime may replace Current
        /// with the time TimeInfo actually kept.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                if (result is DateTimePickerResult dateTimeResult)
                {
                    Analytics.Current.TrackPickupTimeDone();
                    Current = dateTimeResult.SelectedDate;
                    TimeInfo.TryChooseLater(Current);
                    RefreshSelectedTime();
                    PopulateDetails();
                }
            }
        }
    }
}
