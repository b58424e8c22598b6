// Stand-in for FlexiMvvm (disposable collection and weak reference target), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FlexiMvvm.Collections
{
    /// <summary>
    /// Holds subscriptions; disposing it disposes each of them once and empties it.
    /// </summary>
    public class DisposableCollection : Collection<IDisposable>, IDisposable
    {
        public void Dispose()
        {
            var disposables = new List<IDisposable>(this);
            Clear();
            foreach (var disposable in disposables)
            {
                disposable?.Dispose();
            }
        }
    }
}

namespace FlexiMvvm
{
    public static class WeakReferenceExtensions
    {
        /// <summary>
        /// The referenced object while it is alive, otherwise null.
        /// </summary>
        public static T GetTarget<T>(this WeakReference<T> weakReference)
            where T : class
        {
            return weakReference.TryGetTarget(out var target) ? target : null;
        }
    }
}
