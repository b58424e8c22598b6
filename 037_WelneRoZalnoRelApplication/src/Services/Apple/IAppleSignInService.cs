/*
 * Signs in with Apple and reports success, exposes the resulting AppleUser, and cleans up the
 * stored user data.
 */
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Apple;

namespace WelneRo.ZalnoRel.Application.Services.Apple
{
    public interface IAppleSignInService
    {
        AppleUser AppleUser { get; }
        Task CleanUpUserDataAsync();
        Task<bool> SignInAsync();
    }
}
