/*
 * Asynchronous get, set and clear operations for a SessionInfo, plus an observable stream that
 * signals when it changes.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.User.Session
{
    public interface ISessionInfoContainer
    {
        IObservable<SessionInfo> SessionInfoChanged { get; }
        Task<SessionInfo> GetSessionInfoAsync();
        Task SetSessionInfoAsync(SessionInfo sessionInfo);
        Task ClearAsync();
    }
}
