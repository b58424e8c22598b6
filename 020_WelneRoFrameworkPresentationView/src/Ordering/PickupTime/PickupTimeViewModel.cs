/*
 * Screen view model for choosing between ASAP and later pickup or delivery and saving the choice.
 * It owns one ASAP child and one later child and exposes whichever is selected. Once active, it
 * re-initializes both children on every order change and picks a default mode only once.
 * SaveCommand sends the selected child's request through SetPickupTimeCommand, records analytics,
 * stores the user's choice and navigates back with a result. Date picker results that reach this
 * view model are forwarded to the later child.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using FlexiMvvm.Operations;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class PickupTimeViewModel :
        LifecycleViewModelBase<PickupTimeParameters>,
        ILifecycleViewModelWithResult<PickupTimeResult>,
        ILifecycleViewModelWithResultHandler,
        IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IOrderRepository _orderRepository;
        private readonly SetPickupTimeCommand _setPickupTimeCommand;
        private readonly IOperationFactory _operationFactory;
        private readonly ISchedulerProvider _schedulerProvider;

        /// <summary>
        /// Once true, order updates stop changing the selected mode. It is set up front when the
        /// caller asked for the later option, so that request is not overridden.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Time sent in the current save, read by the success and error callbacks for analytics and
        /// then cleared.
        /// </summary>
        private DateTime? _requestedTime;
        private string _title;
        private IPickupTimeModeViewModel _selectedPickupMode;
        private PickupTimeAsapViewModel _asapPickupTimeViewModel;
        private PickupTimeLaterViewModel _laterPickupTimeViewModel;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public PickupTimeViewModel(
            INavigationService navigationService,
            IOrderRepository orderRepository,
            SetPickupTimeCommand setPickupTimeCommand,
            IOperationFactory operationFactory,
            ISchedulerProvider schedulerProvider)
        {
            _navigationService = navigationService;
            _orderRepository = orderRepository;
            _setPickupTimeCommand = setPickupTimeCommand;
            _operationFactory = operationFactory;
            _schedulerProvider = schedulerProvider;

            AsapPickupTimeViewModel = new PickupTimeAsapViewModel();
            // This view model is passed as the parent, so the later child navigates to the date
            // picker from it and receives results through HandleResult.
            LaterPickupTimeViewModel = new PickupTimeLaterViewModel(this, navigationService);
        }

        public string Title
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

        public IPickupTimeModeViewModel SelectedPickupMode
        {
            get => _selectedPickupMode;
            private set
            {
                if (Equals(_selectedPickupMode, value))
                {
                    return;
                }

                _selectedPickupMode = value;
                RaisePropertyChanged(nameof(IsValidSelectedPickupMode));
                RaisePropertyChanged(nameof(SelectedTimeMode));
                RaisePropertyChanged(nameof(SelectedPickupMode));
            }
        }

        public PickupTimeAsapViewModel AsapPickupTimeViewModel
        {
            get => _asapPickupTimeViewModel;
            private set
            {
                if (Equals(_asapPickupTimeViewModel, value))
                {
                    return;
                }

                _asapPickupTimeViewModel = value;
                RaisePropertyChanged(nameof(AsapPickupTimeViewModel));
            }
        }

        public PickupTimeLaterViewModel LaterPickupTimeViewModel
        {
            get => _laterPickupTimeViewModel;
            private set
            {
                if (Equals(_laterPickupTimeViewModel, value))
                {
                    return;
                }

                _laterPickupTimeViewModel = value;
                RaisePropertyChanged(nameof(LaterPickupTimeViewModel));
            }
        }

        /// <summary>
        /// Depends on SelectedPickupMode being non-null; Initialize always sets it through
        /// ChooseTimeMode.
        /// </summary>
        public bool IsValidSelectedPickupMode => SelectedPickupMode.IsValid;

        public TimeMode SelectedTimeMode
        {
            get => SelectedPickupMode.TimeMode;
            // Setter used by the view. It tracks analytics, unlike the selections made in code.
            set
            {
                if (Equals(SelectedTimeMode, value))
                {
                    return;
                }

                ChooseTimeMode(value, true);
                RaisePropertyChanged(nameof(SelectedTimeMode));
            }
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public Command SaveCommand => CommandProvider.GetForAsync(SaveAndClose);

        public override void Initialize(PickupTimeParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);

            if (parameters.ShowLaterByDefault)
            {
                _isInitialized = true;
            }

            ChooseTimeMode(parameters.ShowLaterByDefault ? TimeMode.Advance : TimeMode.Asap);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Subscribes on the task pool and handles updates on the dispatcher. The subscription
            // is tracked by LifecycleDisposable so it is released with the lifecycle.
            _orderRepository
                .OrderChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(HandleOrderChanged)
                .TrackBy(LifecycleDisposable);
        }

        /// <summary>
        /// Null orders are ignored. Both children are re-initialized on every change so their
        /// windows and texts stay current, but the default mode is chosen only for the first order
        /// seen.
        /// </summary>
        public void HandleOrderChanged(Order order)
        {
            if (order == null)
            {
                return;
            }

            Title = (order.DeliveryMode == DeliveryMode.Dispatch)
                        ? Strings.PickupTime_Delivery_Title
                        : Strings.PickupTime_Pickup_Title;

            AsapPickupTimeViewModel.Init(order);
            LaterPickupTimeViewModel.Init(order);

            if (_isInitialized == false)
            {
                // A location that is closed or closing within the lead time forces the later mode;
                // otherwise the order's own mode is used.
                if (order.Location.IsClosedOrClosingSoon(TimeSpan.FromMinutes(order.LeadTimeEstimateMinutes)))
                {
                    ChooseTimeMode(TimeMode.Advance);
                    TrackDefaultPickupTimeMode(TimeMode.Advance);
                }
                else if (_isInitialized == false)
                {
                    ChooseTimeMode(order.TimeMode);
                    TrackDefaultPickupTimeMode(order.TimeMode);
                }
            }

            _isInitialized = true;
        }

        /// <summary>
        /// trackAnalytics is true only for a user change made through SelectedTimeMode, so defaults
        /// chosen in code are not reported as user choices.
        /// </summary>
        private void ChooseTimeMode(TimeMode timeMode, bool trackAnalytics = false)
        {
            if (timeMode == TimeMode.Advance)
            {
                SelectedPickupMode = LaterPickupTimeViewModel;

                if (trackAnalytics)
                {
                    Application.Analytics.Analytics.Current.TrackPickupTimeOption("later", true);
                }
            }
            else
            {
                SelectedPickupMode = AsapPickupTimeViewModel;

                if (trackAnalytics)
                {
                    Application.Analytics.Analytics.Current.TrackPickupTimeOption("asap", true);
                }
            }
        }

        private async Task SaveAndClose()
        {
            // The OrderNotFoundException handler is registered before the general Exception
            // handler. The cancellation token is tied to this view model's lifecycle.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(0, 700)
                .WithExpressionAsync(ApplyAsync)
                .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                .OnError<Exception>(OnSaveError)
                .OnSuccessAsync(_ => OnSaveSuccessAsync())
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void OnOrderNotFoundError(
            OperationError<OrderNotFoundException> error)
        {
            // An expired order closes the screen as Canceled with the expiry message. Other
            // not-found cases set Handled to false, leaving the error unhandled.
            if (error.Exception.IsOrderExpired)
            {
                SetResult(ResultCode.Canceled, new PickupTimeResult(Strings.Order_ExpiredNotification));
            }
            else
            {
                error.Handled = false;
            }
        }

        private void OnSaveError(OperationError<Exception> error)
        {
            // Records the failed save, clears the requested time and leaves the error unhandled.
            Application.Analytics.Analytics.Current.TrackSaveTime(
                _requestedTime?.Date.ToString(),
                _requestedTime?.TimeOfDay.ToString(),
                DateTime.Now.TimeOfDay.ToString(),
                DateTime.Now.Date.ToString(),
                TimeZoneInfo.Local.ToString(),
                SelectedTimeMode == TimeMode.Asap,
                false);

            _requestedTime = null;
            error.Handled = false;
        }

        private async Task OnSaveSuccessAsync()
        {
            Application.Analytics.Analytics.Current.TrackSaveTime(
                _requestedTime?.Date.ToString(),
                _requestedTime?.TimeOfDay.ToString(),
                DateTime.Now.TimeOfDay.ToString(),
                DateTime.Now.Date.ToString(),
                TimeZoneInfo.Local.ToString(),
                SelectedTimeMode == TimeMode.Asap,
                true);

            // The user's choice is stored only after SetPickupTimeCommand succeeded. The screen is
            // then closed with Ok.
            var userPickupTimeWanted = new UserPickupTimeWanted(SelectedTimeMode, _requestedTime);
            await _orderRepository.SetUserPickupTimeWantedAsync(userPickupTimeWanted);
            _requestedTime = null;

            SetResult(ResultCode.Ok, new PickupTimeResult());
        }

        private async Task ApplyAsync(
            CancellationToken cancellationToken)
        {
            var pickupTimeRequest = SelectedPickupMode.GetPickupTimeRequest();
            // Captured before the command runs, so both the success and error callbacks can report
            // the time that was sent.
            _requestedTime = pickupTimeRequest.DemandedWhen;
            await _setPickupTimeCommand.InvokeAsync(pickupTimeRequest, cancellationToken);
        }

        private void TrackDefaultPickupTimeMode(TimeMode defaultMode)
        {
            var modeToAnalytics = (defaultMode == TimeMode.Advance) ? "later" : "asap";
            Application.Analytics.Analytics.Current.TrackDefaultPickupTimeOption(modeToAnalytics, true);
        }

        private void NavigateBack()
        {
            SetResult(ResultCode.Canceled, new PickupTimeResult());
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Every result is forwarded, and the later child drops those whose request id is not
            // its own.
            LaterPickupTimeViewModel.HandleResult(resultCode, result);
        }

        public void SetResult(ResultCode resultCode, PickupTimeResult result)
        {
            // Every close path goes through here, sending the code and the result back to the
            // caller.
            _navigationService.NavigateBack(this, resultCode, result);
        }
    }
}
