// Stand-in for FlexiMvvm (FlexiMvvm.Collections disposables, weak reference target and the observable property marker), written from the project's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FlexiMvvm.Collections;

namespace FlexiMvvm.Collections
{
    /// <summary>
    /// Disposables kept together and disposed at once.
    /// </summary>
    public class DisposableCollection : Collection<IDisposable>, IDisposable
    {
        public void Dispose()
        {
            foreach (var disposable in this)
            {
                disposable.Dispose();
            }

            Clear();
        }
    }

    public static class DisposableCollectionExtensions
    {
        /// <summary>
        /// Adds <paramref name="disposable"/> to <paramref name="disposables"/>, to be disposed with them.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, DisposableCollection disposables)
            where T : IDisposable
        {
            disposables.Add(disposable);

            return disposable;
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

    public static class DisposeWithExtensions
    {
        /// <summary>
        /// Adds <paramref name="disposable"/> to <paramref name="disposables"/>, to be disposed with them.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, ICollection<IDisposable> disposables)
            where T : IDisposable
        {
            disposables.Add(disposable);

            return disposable;
        }
    }

    /// <summary>
    /// Marks a view model property whose changes are observed by bindings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ObservablePropertyAttribute : Attribute
    {
    }
}
