using System;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.Dispatchers
{
    /// <summary>
    /// Dispatcher adapter.
    /// </summary>
    public class DispatcherAdapter : IDispatcher
    {
        /// <inheritdoc />
        public bool IsMainThread => MainThread.IsMainThread;

        /// <inheritdoc />
        public void Invoke(Action action)
        {
            // On the main thread the action runs at once; elsewhere it is queued to it.
            MainThread.BeginInvokeOnMainThread(action);
        }
    }
}
