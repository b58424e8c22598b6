using System;

namespace WelneRo.Framework.Infrastructure.Dispatchers
{
    /// <summary>
    /// Provide dispatcher adapter.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Returns true if dispatcher is main.
        /// </summary>
        bool IsMainThread { get; }

        /// <summary>
        /// Invokes action on main thread.
        /// </summary>
        /// <param name="action">action.</param>
        void Invoke(Action action);
    }
}
