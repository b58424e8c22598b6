/*
 * Storage contract with the same read shape: an asynchronous Session getter and a change
 * observable.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.User.Session
{
    public interface ISessionStorage
    {
        IObservable<Session> SessionChanged { get; }
        Task<Session> GetSessionAsync();
    }
}
