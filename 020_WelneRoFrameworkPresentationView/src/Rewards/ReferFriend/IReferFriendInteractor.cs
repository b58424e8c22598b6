/*
 * Declares refer-a-friend actions; copying text and sharing a message run asynchronously and
 * return tasks.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards.ReferFriend
{
    public interface IReferFriendInteractor
    {
        void Initialize(ReferFriendViewModel viewModel);

        void Back();

        Task CopyToClipboardAsync(string text);

        Task ShareAsync(string message);
    }
}
