/*
 * Keeps the user's default order mode in the user context under a fixed key and publishes it as a
 * stream. SetAsync stores the value and then pushes it. CleanUpAsync removes it and pushes null,
 * and any user context change also pushes null. A feature-toggle change pushes null only when the
 * latest pushed value uses dispatch delivery while dispatch is disabled, and GetAsync hides such
 * values in the same way.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.FeatureToggles;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class DefaultOrderModeContainer : IDefaultOrderModeContainer
    {
        /// <summary>
        /// Stored values are read and written under this key, so changing it leaves values stored
        /// under the old key unread.
        /// </summary>
        private const string OrderParamsIdentifier = "UserDefaultOrderModeParamsIdentifier_v2";

        private readonly BehaviorSubject<OrderModeParams> _orderModeSubject = new BehaviorSubject<OrderModeParams>(null);
        private readonly IFeatureTogglesService _featureTogglesService;

        private readonly IDisposable _featureTogglesConfigurationChangedSubscription;
        private readonly IDisposable _userContextSubscription;

        public DefaultOrderModeContainer(IFeatureTogglesService featureTogglesService,
            IUserContextContainer userContextContainer)
        {
            _featureTogglesService = featureTogglesService;
            UserContextContainer = userContextContainer;

            _featureTogglesConfigurationChangedSubscription = featureTogglesService
                .ConfigurationChanged
                .Subscribe(OnFeatureTogglesConfigurationChanged);
            
            _userContextSubscription = userContextContainer
                .ContextChanged
                .Subscribe(OnContextChanged);

            // Emits null, then the stored value on first subscription, then every change. A read
            // error gives one null instead. Subscribers share one connection while any remain.
            DefaultOrderModeChanged = _orderModeSubject
                .Merge(Observable.FromAsync(GetAsync).OnErrorResumeNext(Observable.Return(default(OrderModeParams))))
                .Publish()
                .RefCount();
        }

        public IObservable<OrderModeParams> DefaultOrderModeChanged { get; }

        protected IUserContextContainer UserContextContainer { get; }
        
        public async Task<OrderModeParams> GetAsync()
        {
            OrderModeParams orderingState =
                await UserContextContainer.GetDataAsync<OrderModeParams>(OrderParamsIdentifier)
                    .ConfigureAwait(false);

            // Hides but does not delete the stored value. For example, stored params with
            // DeliveryMode.Dispatch give null while the dispatch toggle is off and come back once
            // it is on again.
            return ShouldResetOrderingState(orderingState) ? null : orderingState;
        }

        public async Task SetAsync(OrderModeParams orderingState)
        {
            await UserContextContainer.SetDataAsync(OrderParamsIdentifier, orderingState)
                .ConfigureAwait(false);
            // Pushed only after the write completes, so if storing throws, subscribers keep the
            // previous value.
            _orderModeSubject.OnNext(orderingState);
        }
        
        private void OnFeatureTogglesConfigurationChanged(Unit value)
        {
            // Reads the subject's latest value, which holds only values pushed through it. A value
            // loaded by GetAsync on first subscription is not checked here.
            if (_orderModeSubject.TryGetValue(out OrderModeParams result) &&
                ShouldResetOrderingState(result))
            {
                _orderModeSubject.OnNext(null);
            }
        }
        
        private void OnContextChanged(Unit obj)
        {
            // Clears the stream without reading the store again; subscribers get null until
            // something new is set.
            _orderModeSubject.OnNext(null);
        }
        
        private bool ShouldResetOrderingState(OrderModeParams orderingState)
        {
            // Null params or a null DeliveryInfo make the comparison false, so nothing is reset in
            // those cases.
            return orderingState?.DeliveryInfo?.DeliveryMode == DeliveryMode.Dispatch &&
                !_featureTogglesService.IsDispatchEnabled();
        }

        public async Task CleanUpAsync()
        {
            await UserContextContainer.RemoveAsync(OrderParamsIdentifier);
            // Pushed after removal, so subscribers see the value cleared only once the store no
            // longer holds it.
            _orderModeSubject.OnNext(default);
        }
    }
}
