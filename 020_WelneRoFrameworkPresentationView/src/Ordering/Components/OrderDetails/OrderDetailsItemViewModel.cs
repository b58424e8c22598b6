/*
 * Base view model for one row of the order details, showing a title, description and action, plus
 * an optional error message. After Init subscribes it to an order stream, each non-null order is
 * passed to the subclass's GetOrderDetailsItemInfo, and the result refreshes the title,
 * description and availability and clears any error. The row's primary action is held weakly and
 * runs only while its target is alive. Validation lives in an inline message view model, and
 * IsValid and ErrorMessage are both derived from it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.InlineMessage;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    /// <summary>
    /// Title and description a subclass returns for an order; a null instance or empty strings make
    /// the row unavailable.
    /// </summary>
    public class OrderDetailsItemInfo
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Subclasses supply the text for an order through GetOrderDetailsItemInfo and may override Key
    /// and TryHandleError.
    /// </summary>
    public abstract class OrderDetailsItemViewModel : ViewModel
    {
        private WeakFunc<Task> _primaryAction;

        public virtual string Key { get; } = nameof(OrderDetailsItemViewModel);

        /// <summary>
        /// The constructor's title and availability last only until the first order update, which
        /// replaces both; readonly starts as the inverse of canBeModified.
        /// </summary>
        protected OrderDetailsItemViewModel(string itemTitle, string actionTitle, Func<Task> primaryAction, bool canBeModified, bool isAvailable = true)
        {
            Title = itemTitle;
            ActionTitle = actionTitle;
            IsAvailable = isAvailable;
            // Wrapped in a weak delegate so this view model does not keep the action's target
            // alive.
            _primaryAction = new WeakFunc<Task>(primaryAction);
            CanBeModified = canBeModified;
            IsReadonly = !CanBeModified;
        }

        public bool CanBeModified { get; }

        private bool _isReadonly;

        public bool IsReadonly
        {
            get => _isReadonly;
            protected set
            {
                if (_isReadonly == value) { return; }
                _isReadonly = value;
                RaisePropertyChanged(nameof(IsReadonly));
            }
        }

        private bool _isAvailable;

        public bool IsAvailable
        {
            get => _isAvailable;
            private set
            {
                if (_isAvailable == value) { return; }
                _isAvailable = value;
                RaisePropertyChanged(nameof(IsAvailable));
            }
        }

        /// <summary>
        /// Valid when there is no message or the message is not an error, so clearing ErrorMessage
        /// makes the row valid again.
        /// </summary>
        public bool IsValid => ValidationViewModel == null || ValidationViewModel.MessageType != InlineMessageType.Error;

        private string _title;

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) { return; }
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        private string _description;

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal)) { return; }
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        private string _actionTitle;

        public string ActionTitle
        {
            get => _actionTitle;
            private set
            {
                if (string.Equals(_actionTitle, value, StringComparison.Ordinal)) { return; }
                _actionTitle = value;
                RaisePropertyChanged(nameof(ActionTitle));
            }
        }

        /// <summary>
        /// Derived from the validation view model; setting null, empty or whitespace removes the
        /// message, and any other text replaces it with a new error message.
        /// </summary>
        public string ErrorMessage
        {
            get => ValidationViewModel?.Message ?? string.Empty;
            set
            {
                // Compared against the derived value, so setting an empty string while no message
                // exists changes nothing.
                if (string.Equals(ErrorMessage, value, StringComparison.Ordinal)) { return; }
                ValidationViewModel = string.IsNullOrWhiteSpace(value) ? null : new InlineMessageViewModel(value, InlineMessageType.Error);
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        private InlineMessageViewModel _validationViewModel;

        public InlineMessageViewModel ValidationViewModel
        {
            get => _validationViewModel;
            private set
            {
                // Each change raises IsValid and ErrorMessage as well, because both are computed
                // from this property.
                if (Equals(_validationViewModel, value)) { return; }
                _validationViewModel = value;
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(ErrorMessage));
                RaisePropertyChanged(nameof(ValidationViewModel));
            }
        }

        public Command PrimaryActionCommand => CommandProvider.GetForAsync(PrimaryActionAsync);

        /// <summary>
        /// The subscription is handed to TrackBy with the given collection, so its lifetime follows
        /// whoever owns that collection.
        /// </summary>
        public void Init(IObservable<Order> orderInfoChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            orderInfoChanged.Subscribe(OnOrderInfoChanged).TrackBy(lifecycleDisposable);
        }

        private void OnOrderInfoChanged(Order order)
        {
            if (order == null)
            {
                return;
            }

            var orderDetailsItemInfo = GetOrderDetailsItemInfo(order);
            Title = orderDetailsItemInfo?.Title;
            Description = orderDetailsItemInfo?.Description;
            // For example an info with a null title and a description of "Pickup" makes the row
            // available, while a null info makes it unavailable.
            IsAvailable = !string.IsNullOrEmpty(Title) || !string.IsNullOrEmpty(Description);
            // Each order update clears any earlier validation error.
            ErrorMessage = string.Empty;
        }

        protected abstract OrderDetailsItemInfo GetOrderDetailsItemInfo(Order checkoutOrderInfo);

        private async Task PrimaryActionAsync()
        {
            // If the weak target has been collected, the command completes without doing anything.
            if (_primaryAction.TryGetTarget(out var primaryAction))
            {
                await _primaryAction.Invoke(primaryAction);
            }
        }

        [SuppressMessage("Maintainability", "IDE0060:Remove unused parameter", Justification = "Override in subclasses")]
        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "If the exception is not handled, the app will crash")]
        public virtual bool TryHandleError(Exception exception)
        {
            return false;
        }
    }
}
