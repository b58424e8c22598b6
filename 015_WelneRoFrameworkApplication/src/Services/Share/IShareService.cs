/*
 * Asynchronously hands the given text to a share action.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Application.Services.Share
{
    public interface IShareService
    {
        Task ShareAsync(string text);
    }
}
