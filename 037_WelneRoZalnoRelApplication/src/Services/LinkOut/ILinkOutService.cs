/*
 * Opens the account deletion destination asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.LinkOut
{
    public interface ILinkOutService
    {
        Task ShowDeleteAccountAsync();
    }
}
