// Stand-in for FlexiMvvm (FlexiMvvm.Weak.Delegates), written from the project's calls.
using System;
using System.Reflection;

namespace FlexiMvvm.Weak.Delegates
{
    /// <summary>
    /// Holds a delegate's target weakly: the caller gets the target back with TryGetTarget (while it is
    /// alive) and calls the delegate's method on it with Invoke. A static method has no target and is
    /// always callable.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly WeakReference<object> _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate @delegate)
        {
            if (@delegate == null)
            {
                throw new ArgumentNullException(nameof(@delegate));
            }

            _method = @delegate.Method;
            _target = @delegate.Target == null ? null : new WeakReference<object>(@delegate.Target);
        }

        public bool TryGetTarget(out object target)
        {
            if (_target == null)
            {
                target = null;
                return true;
            }

            return _target.TryGetTarget(out target);
        }

        protected object InvokeMethod(object target, params object[] arguments)
        {
            try
            {
                return _method.Invoke(_method.IsStatic ? null : target, arguments);
            }
            catch (TargetInvocationException exception) when (exception.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }
    }

    public class WeakAction : WeakDelegate
    {
        public WeakAction(Action action)
            : base(action)
        {
        }

        public void Invoke(object target) => InvokeMethod(target);
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action)
            : base(action)
        {
        }

        public void Invoke(object target, T arg) => InvokeMethod(target, arg);
    }

    public class WeakFunc<TResult> : WeakDelegate
    {
        public WeakFunc(Func<TResult> func)
            : base(func)
        {
        }

        public TResult Invoke(object target) => (TResult)InvokeMethod(target);
    }

    public class WeakFunc<T, TResult> : WeakDelegate
    {
        public WeakFunc(Func<T, TResult> func)
            : base(func)
        {
        }

        public TResult Invoke(object target, T arg) => (TResult)InvokeMethod(target, arg);
    }
}
