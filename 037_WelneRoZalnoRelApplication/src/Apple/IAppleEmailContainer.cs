/*
 * Stores and looks up an email address keyed by a user id, both asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Apple
{
    public interface IAppleEmailContainer
    {
        Task<string> GetEmailById(string userId);

        Task SetEmailById(string userId, string email);
    }
}
