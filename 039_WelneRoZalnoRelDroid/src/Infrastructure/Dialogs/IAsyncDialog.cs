/*
 * Declares a dialog whose ShowAsync returns a task that completes with a bool.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    internal interface IAsyncDialog
    {
        Task<bool> ShowAsync();
    }
}
