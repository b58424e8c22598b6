using System;
using System.Reactive;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.UserContext
{
    /// <summary>
    /// Component of memory persisted context. Holds all session context.
    /// </summary>
    public interface IUserContextContainer
    {
        /// <summary>
        /// Observable to track changes in memory persisted context.
        /// </summary>
        IObservable<Unit> ContextChanged { get; }

        /// <summary>
        /// Retrieves data from memory persisted context by specified key.
        /// </summary>
        /// <typeparam name="T">Reference type.</typeparam>
        /// <param name="key">Specified key.</param>
        Task<T> GetDataAsync<T>(string key) where T : class;

        /// <summary>
        /// Sets data to memory persisted context by specified key.
        /// </summary>
        /// <typeparam name="T">Reference type data to save.</typeparam>
        /// <param name="key">Specified key.</param>
        /// <param name="data">Data to save by specified param.</param>
        Task SetDataAsync<T>(string key, T data) where T : class;

        /// <summary>
        /// Removes the specified key from memory persisted context.
        /// </summary>
        /// <param name="key">Key to remove from memory persisted context.</param>
        Task RemoveAsync(string key);

        /// <summary>
        /// Clears all memory persisted context.
        /// </summary>
        Task ClearAsync();
    }
}
