/*
 * Like IAsyncDialog, but the dialog is shown through a FragmentManager under a given tag.
 */
namespace WelneRo.ZalnoRel.Droid.Infrastructure.Dialogs
{
    using System.Threading.Tasks;
    using AndroidX.Fragment.App;

    internal interface IAsyncDialogFragment
    {
        Task<bool> ShowAsync(FragmentManager manager, string tag);
    }
}
