/*
 * Read-only session access: an asynchronous Session getter and an observable of changes.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.User.Session
{
    public interface ISessionService
    {
        IObservable<Session> SessionChanged { get; }
        Task<Session> GetSessionAsync();
    }
}
