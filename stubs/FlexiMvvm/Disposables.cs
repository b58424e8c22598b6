// Stand-in for FlexiMvvm (disposable collection and DisposeWith), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FlexiMvvm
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

    public static class DisposableExtensions
    {
        /// <summary>
        /// Adds the disposable to the collection that will dispose it, and returns it.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, ICollection<IDisposable> disposables)
            where T : IDisposable
        {
            if (disposables == null) throw new ArgumentNullException(nameof(disposables));

            disposables.Add(disposable);
            return disposable;
        }
    }
}
