/*
 * Stands in for the Apple sign-in service on this platform: sign-in and credential-state calls
 * throw NotSupportedException, and only clearing the user works.
 */
using WelneRo.Framework.Core.Services.Apple;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Services.Apple
{
  public class AppleService : IAppleService
  {
    public AppleUser User { get; private set; }

    public Task CleanUpUserDataAsync()
    {
      // Nothing shown here ever sets User, so it stays null.
      User = null;
      return Task.CompletedTask;
    }

    public Task<bool> SignInAsync()
    {
      throw new System.NotSupportedException();
    }


    public void StartAppleIdCredentialsStateHandlingIfNeeded()
    {
      throw new System.NotSupportedException();
    }

    public Task<bool> CheckAppleIdCredentialsRevokedAsync()
    {
      throw new System.NotSupportedException();
    }
  }
}
