/*
 * Declares Apple sign-in: the current user, asynchronous sign-in and data cleanup, and starting
 * and checking Apple ID credential state.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;

namespace WelneRo.Framework.Core.Services.Apple
{
    public interface IAppleService
    {
        AppleUser User { get; }

        Task CleanUpUserDataAsync();

        Task<bool> SignInAsync();

        void StartAppleIdCredentialsStateHandlingIfNeeded();

        Task<bool> CheckAppleIdCredentialsRevokedAsync();
    }
}
