// Stand-in for FlexiMvvm (FlexiMvvm.Operations), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Ioc;

namespace FlexiMvvm.Operations
{
    public enum OperationStatus
    {
        Succeeded,
        Canceled,
        Failed
    }

    /// <summary>
    /// The error an operation ended with. A handler that deals with it sets <see cref="Handled"/>.
    /// </summary>
    public class OperationError<TException>
        where TException : Exception
    {
        public OperationError(TException exception)
        {
            Exception = exception ?? throw new ArgumentNullException(nameof(exception));
        }

        public TException Exception { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// Handles the errors that the operation's own error handlers left unhandled.
    /// </summary>
    public interface IErrorHandler
    {
        Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken);
    }

    /// <summary>
    /// What every operation of one owner shares: the notifications currently shown.
    /// </summary>
    public sealed class SharedOperationContext
    {
        private readonly Dictionary<Type, int> _notificationCounts = new Dictionary<Type, int>();

        public int GetNotificationCount<TNotification>()
            where TNotification : OperationNotification
        {
            lock (_notificationCounts)
            {
                return _notificationCounts.TryGetValue(typeof(TNotification), out var count) ? count : 0;
            }
        }

        internal void ChangeNotificationCount(Type notificationType, int delta)
        {
            lock (_notificationCounts)
            {
                _notificationCounts.TryGetValue(notificationType, out var count);
                _notificationCounts[notificationType] = Math.Max(0, count + delta);
            }
        }
    }

    public sealed class OperationContext
    {
        private static readonly ConditionalWeakTable<object, SharedOperationContext> SharedContexts =
            new ConditionalWeakTable<object, SharedOperationContext>();

        internal OperationContext(object owner, ISimpleIoc dependencyProvider)
        {
            Owner = owner ?? throw new ArgumentNullException(nameof(owner));
            DependencyProvider = dependencyProvider;
            Shared = SharedContexts.GetValue(owner, _ => new SharedOperationContext());
        }

        /// <summary>The object the operation runs for (usually a view model).</summary>
        public object Owner { get; }

        public ISimpleIoc DependencyProvider { get; }

        /// <summary>Shared by all operations of the same owner.</summary>
        public SharedOperationContext Shared { get; }
    }

    /// <summary>
    /// Shown while an operation runs: only when the operation is still running after
    /// <see cref="Delay"/> ms, and then kept for at least <see cref="MinDuration"/> ms.
    /// </summary>
    public abstract class OperationNotification
    {
        protected OperationNotification(int delay, int minDuration, bool isCancelable)
        {
            Delay = Math.Max(0, delay);
            MinDuration = Math.Max(0, minDuration);
            IsCancelable = isCancelable;
        }

        public int Delay { get; }

        public int MinDuration { get; }

        public bool IsCancelable { get; }

        private static int _delaysRunning;

        /// <summary>Show delays and minimum durations still running (a host waits for them before it calls the app idle).</summary>
        public static int DelaysRunning => Volatile.Read(ref _delaysRunning);

        private static async Task DelayAsync(int milliseconds)
        {
            Interlocked.Increment(ref _delaysRunning);
            try
            {
                await Task.Delay(milliseconds).ConfigureAwait(false);
            }
            finally
            {
                Interlocked.Decrement(ref _delaysRunning);
            }
        }

        protected abstract void Show(OperationContext context);

        protected abstract void Hide(OperationContext context, OperationStatus status);

        internal Task<Func<OperationStatus, Task>> BeginAsync(OperationContext context, Task operationTask)
        {
            return BeginCoreAsync(context, operationTask);
        }

        private async Task<Func<OperationStatus, Task>> BeginCoreAsync(OperationContext context, Task operationTask)
        {
            if (Delay > 0)
            {
                await Task.WhenAny(operationTask, DelayAsync(Delay)).ConfigureAwait(true);
                if (operationTask.IsCompleted)
                {
                    return _ => Task.CompletedTask;
                }
            }

            context.Shared.ChangeNotificationCount(GetType(), 1);
            Show(context);
            var shown = Stopwatch.StartNew();

            return async status =>
            {
                var remaining = MinDuration - (int)shown.ElapsedMilliseconds;
                if (remaining > 0)
                {
                    await DelayAsync(remaining).ConfigureAwait(true);
                }

                context.Shared.ChangeNotificationCount(GetType(), -1);
                Hide(context, status);
            };
        }
    }

    public interface IOperationFactory
    {
        IOperationBuilder Create(object owner);
    }

    public class OperationFactory : IOperationFactory
    {
        private readonly ISimpleIoc _simpleIoc;
        private readonly IErrorHandler _errorHandler;

        public OperationFactory(ISimpleIoc simpleIoc, IErrorHandler errorHandler)
        {
            _simpleIoc = simpleIoc ?? throw new ArgumentNullException(nameof(simpleIoc));
            _errorHandler = errorHandler ?? throw new ArgumentNullException(nameof(errorHandler));
        }

        public IOperationBuilder Create(object owner)
        {
            return new OperationBuilder(new OperationContext(owner, _simpleIoc), _errorHandler);
        }
    }

    public interface IOperationBuilder
    {
        IOperationBuilder WithNotification(OperationNotification notification);

        IOperation WithExpressionAsync(Func<CancellationToken, Task> expression);

        IOperation<TResult> WithExpressionAsync<TResult>(Func<CancellationToken, Task<TResult>> expression);
    }

    public interface IOperation
    {
        IOperation OnStart(Action handler);

        IOperation OnSuccess(Action handler);

        IOperation OnSuccessAsync(Func<Task> handler);

        /// <summary>Adds a success handler that gets the token the operation runs with.</summary>
        IOperation OnSuccessAsync(Func<CancellationToken, Task> handler);

        IOperation OnError<TException>(Action<OperationError<TException>> handler)
            where TException : Exception;

        IOperation OnErrorAsync<TException>(Func<OperationError<TException>, Task> handler)
            where TException : Exception;

        IOperation OnErrorAsync<TException>(Func<OperationError<TException>, CancellationToken, Task> handler)
            where TException : Exception;

        IOperation OnCancel(Action handler);

        IOperation OnCancelAsync(Func<OperationCanceledException, Task> handler);

        IOperation OnFinish(Action handler);

        Task ExecuteAsync(CancellationToken cancellationToken = default);
    }

    public interface IOperation<TResult>
    {
        IOperation<TResult> OnStart(Action handler);

        IOperation<TResult> OnSuccess(Action handler);

        IOperation<TResult> OnSuccess(Action<TResult> handler);

        IOperation<TResult> OnSuccessAsync(Func<Task> handler);

        IOperation<TResult> OnSuccessAsync(Func<TResult, Task> handler);

        IOperation<TResult> OnSuccessAsync(Func<TResult, CancellationToken, Task> handler);

        IOperation<TResult> OnError<TException>(Action<OperationError<TException>> handler)
            where TException : Exception;

        IOperation<TResult> OnErrorAsync<TException>(Func<OperationError<TException>, Task> handler)
            where TException : Exception;

        IOperation<TResult> OnErrorAsync<TException>(Func<OperationError<TException>, CancellationToken, Task> handler)
            where TException : Exception;

        IOperation<TResult> OnCancel(Action handler);

        IOperation<TResult> OnCancelAsync(Func<OperationCanceledException, Task> handler);

        IOperation<TResult> OnFinish(Action handler);

        /// <summary>
        /// Returns the expression's result, or the type default when the operation failed or was canceled.
        /// </summary>
        Task<TResult> ExecuteAsync(CancellationToken cancellationToken = default);
    }

    internal sealed class OperationBuilder : IOperationBuilder
    {
        private readonly OperationContext _context;
        private readonly IErrorHandler _errorHandler;
        private readonly List<OperationNotification> _notifications = new List<OperationNotification>();

        public OperationBuilder(OperationContext context, IErrorHandler errorHandler)
        {
            _context = context;
            _errorHandler = errorHandler;
        }

        public IOperationBuilder WithNotification(OperationNotification notification)
        {
            _notifications.Add(notification ?? throw new ArgumentNullException(nameof(notification)));
            return this;
        }

        public IOperation WithExpressionAsync(Func<CancellationToken, Task> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            return new Operation<object>(_context, _errorHandler, _notifications, async token =>
            {
                await expression(token).ConfigureAwait(true);
                return null;
            });
        }

        public IOperation<TResult> WithExpressionAsync<TResult>(Func<CancellationToken, Task<TResult>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            return new Operation<TResult>(_context, _errorHandler, _notifications, expression);
        }
    }

    /// <summary>
    /// Runs the expression, then the success handlers; on cancellation the cancel handlers; on an
    /// error the error handlers whose exception type matches, and the factory's error handler when
    /// none of them handled it. Finish handlers always run last. The returned task does not fault.
    /// </summary>
    internal sealed class Operation<TResult> : IOperation, IOperation<TResult>
    {
        private readonly OperationContext _context;
        private readonly IErrorHandler _errorHandler;
        private readonly IReadOnlyList<OperationNotification> _notifications;
        private readonly Func<CancellationToken, Task<TResult>> _expression;
        private readonly List<Action> _startHandlers = new List<Action>();
        private readonly List<Func<TResult, CancellationToken, Task>> _successHandlers = new List<Func<TResult, CancellationToken, Task>>();
        private readonly List<Func<Exception, CancellationToken, Task<bool>>> _errorHandlers = new List<Func<Exception, CancellationToken, Task<bool>>>();
        private readonly List<Func<OperationCanceledException, Task>> _cancelHandlers = new List<Func<OperationCanceledException, Task>>();
        private readonly List<Action> _finishHandlers = new List<Action>();

        public Operation(
            OperationContext context,
            IErrorHandler errorHandler,
            IReadOnlyList<OperationNotification> notifications,
            Func<CancellationToken, Task<TResult>> expression)
        {
            _context = context;
            _errorHandler = errorHandler;
            _notifications = notifications;
            _expression = expression;
        }

        public Operation<TResult> OnStart(Action handler) => Add(_startHandlers, handler);

        public Operation<TResult> OnSuccess(Action handler)
        {
            NotNull(handler);
            _successHandlers.Add((_, __) =>
            {
                handler();
                return Task.CompletedTask;
            });
            return this;
        }

        public Operation<TResult> OnSuccess(Action<TResult> handler)
        {
            NotNull(handler);
            _successHandlers.Add((result, _) =>
            {
                handler(result);
                return Task.CompletedTask;
            });
            return this;
        }

        public Operation<TResult> OnSuccessAsync(Func<Task> handler)
        {
            NotNull(handler);
            _successHandlers.Add((_, __) => handler());
            return this;
        }

        public Operation<TResult> OnSuccessAsync(Func<CancellationToken, Task> handler)
        {
            NotNull(handler);
            _successHandlers.Add((_, cancellationToken) => handler(cancellationToken));
            return this;
        }

        public Operation<TResult> OnSuccessAsync(Func<TResult, Task> handler)
        {
            NotNull(handler);
            _successHandlers.Add((result, _) => handler(result));
            return this;
        }

        public Operation<TResult> OnSuccessAsync(Func<TResult, CancellationToken, Task> handler)
        {
            NotNull(handler);
            _successHandlers.Add(handler);
            return this;
        }

        public Operation<TResult> OnError<TException>(Action<OperationError<TException>> handler)
            where TException : Exception
        {
            NotNull(handler);
            return OnErrorAsync<TException>(error =>
            {
                handler(error);
                return Task.CompletedTask;
            });
        }

        public Operation<TResult> OnErrorAsync<TException>(Func<OperationError<TException>, Task> handler)
            where TException : Exception
        {
            NotNull(handler);
            return OnErrorAsync<TException>((error, _) => handler(error));
        }

        public Operation<TResult> OnErrorAsync<TException>(Func<OperationError<TException>, CancellationToken, Task> handler)
            where TException : Exception
        {
            NotNull(handler);
            _errorHandlers.Add(async (exception, cancellationToken) =>
            {
                if (!(exception is TException typed))
                {
                    return false;
                }

                // A matching handler deals with the error unless it clears Handled.
                var error = new OperationError<TException>(typed) { Handled = true };
                await handler(error, cancellationToken).ConfigureAwait(true);
                return error.Handled;
            });
            return this;
        }

        public Operation<TResult> OnCancel(Action handler)
        {
            NotNull(handler);
            _cancelHandlers.Add(_ =>
            {
                handler();
                return Task.CompletedTask;
            });
            return this;
        }

        public Operation<TResult> OnCancelAsync(Func<OperationCanceledException, Task> handler)
        {
            NotNull(handler);
            _cancelHandlers.Add(handler);
            return this;
        }

        public Operation<TResult> OnFinish(Action handler) => Add(_finishHandlers, handler);

        Task IOperation.ExecuteAsync(CancellationToken cancellationToken) => ExecuteAsync(cancellationToken);

        public async Task<TResult> ExecuteAsync(CancellationToken cancellationToken = default)
        {
            var operationResult = default(TResult);
            foreach (var startHandler in _startHandlers)
            {
                startHandler();
            }

            var completion = new TaskCompletionSource<bool>();
            var notificationEnds = new List<Task<Func<OperationStatus, Task>>>();
            foreach (var notification in _notifications)
            {
                notificationEnds.Add(notification.BeginAsync(_context, completion.Task));
            }

            var status = OperationStatus.Succeeded;
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var result = await _expression(cancellationToken).ConfigureAwait(true);
                cancellationToken.ThrowIfCancellationRequested();

                foreach (var successHandler in _successHandlers)
                {
                    await successHandler(result, cancellationToken).ConfigureAwait(true);
                }

                operationResult = result;
            }
            catch (OperationCanceledException canceledException) when (cancellationToken.IsCancellationRequested)
            {
                status = OperationStatus.Canceled;
                foreach (var cancelHandler in _cancelHandlers)
                {
                    await cancelHandler(canceledException).ConfigureAwait(true);
                }
            }
            catch (Exception exception)
            {
                status = OperationStatus.Failed;
                await HandleErrorAsync(exception, cancellationToken).ConfigureAwait(true);
            }
            finally
            {
                completion.TrySetResult(true);
                foreach (var notificationEnd in notificationEnds)
                {
                    var end = await notificationEnd.ConfigureAwait(true);
                    await end(status).ConfigureAwait(true);
                }

                foreach (var finishHandler in _finishHandlers)
                {
                    finishHandler();
                }
            }

            return operationResult;
        }

        private async Task HandleErrorAsync(Exception exception, CancellationToken cancellationToken)
        {
            foreach (var errorHandler in _errorHandlers)
            {
                if (await errorHandler(exception, cancellationToken).ConfigureAwait(true))
                {
                    return;
                }
            }

            await _errorHandler.HandleAsync(_context, new OperationError<Exception>(exception), cancellationToken)
                .ConfigureAwait(true);
        }

        private Operation<TResult> Add(List<Action> handlers, Action handler)
        {
            handlers.Add(handler ?? throw new ArgumentNullException(nameof(handler)));
            return this;
        }

        private static void NotNull(object handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }
        }

        IOperation IOperation.OnStart(Action handler) => OnStart(handler);

        IOperation IOperation.OnSuccess(Action handler) => OnSuccess(handler);

        IOperation IOperation.OnSuccessAsync(Func<Task> handler) => OnSuccessAsync(handler);

        IOperation IOperation.OnSuccessAsync(Func<CancellationToken, Task> handler) => OnSuccessAsync(handler);

        IOperation IOperation.OnError<TException>(Action<OperationError<TException>> handler) => OnError(handler);

        IOperation IOperation.OnErrorAsync<TException>(Func<OperationError<TException>, Task> handler) => OnErrorAsync(handler);

        IOperation IOperation.OnErrorAsync<TException>(Func<OperationError<TException>, CancellationToken, Task> handler) => OnErrorAsync(handler);

        IOperation IOperation.OnCancel(Action handler) => OnCancel(handler);

        IOperation IOperation.OnCancelAsync(Func<OperationCanceledException, Task> handler) => OnCancelAsync(handler);

        IOperation IOperation.OnFinish(Action handler) => OnFinish(handler);

        IOperation<TResult> IOperation<TResult>.OnStart(Action handler) => OnStart(handler);

        IOperation<TResult> IOperation<TResult>.OnSuccess(Action handler) => OnSuccess(handler);

        IOperation<TResult> IOperation<TResult>.OnSuccess(Action<TResult> handler) => OnSuccess(handler);

        IOperation<TResult> IOperation<TResult>.OnSuccessAsync(Func<Task> handler) => OnSuccessAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnSuccessAsync(Func<TResult, Task> handler) => OnSuccessAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnSuccessAsync(Func<TResult, CancellationToken, Task> handler) => OnSuccessAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnError<TException>(Action<OperationError<TException>> handler) => OnError(handler);

        IOperation<TResult> IOperation<TResult>.OnErrorAsync<TException>(Func<OperationError<TException>, Task> handler) => OnErrorAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnErrorAsync<TException>(Func<OperationError<TException>, CancellationToken, Task> handler) => OnErrorAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnCancel(Action handler) => OnCancel(handler);

        IOperation<TResult> IOperation<TResult>.OnCancelAsync(Func<OperationCanceledException, Task> handler) => OnCancelAsync(handler);

        IOperation<TResult> IOperation<TResult>.OnFinish(Action handler) => OnFinish(handler);
    }

    public static class OperationExtensions
    {
        /// <summary>
        /// Adds a success handler that gets the result; the form that names the result type.
        /// </summary>
        public static IOperation<TResult> OnSuccess<TResult>(this IOperation<TResult> operation, Action<TResult> handler)
        {
            if (operation == null)
            {
                throw new ArgumentNullException(nameof(operation));
            }

            return operation.OnSuccess(handler);
        }
    }
}
