/*
 * Carries out the refer-a-friend screen's actions for its view model: going back, copying text to
 * the clipboard and then showing a confirmation message, and handing a message to the share
 * service. The view model registers itself through Initialize, and Back passes that stored
 * instance to the rewards navigation service.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.ReferFriend
{
    using System.Threading.Tasks;
    using WelneRo.Framework.Application.Services.Clipboard;
    using WelneRo.Framework.Application.Services.Share;
    using WelneRo.Framework.Application.Services.UserInteraction;
    using WelneRo.Framework.Resources;

    /// <exclude/>
    public class ReferFriendInteractor : IReferFriendInteractor
    {
        private readonly IRewardsNavigationService _rewardNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IShareService _shareService;
        private readonly IClipboardService _clipboardService;

        /// <summary>
        /// Set only by Initialize and null until then, so Back depends on Initialize having run
        /// first.
        /// </summary>
        private ReferFriendViewModel? _viewModel;

        /// <exclude/>
        public ReferFriendInteractor(
            IRewardsNavigationService rewardNavigationService,
            IUserInteractionService userInteractionService,
            IShareService shareService,
            IClipboardService clipboardService)
        {
            _rewardNavigationService = rewardNavigationService;
            _userInteractionService = userInteractionService;
            _shareService = shareService;
            _clipboardService = clipboardService;
        }

        /// <exclude/>
        public virtual void Initialize(ReferFriendViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <exclude/>
        public virtual void Back()
        {
            // The null-forgiving operator only silences the nullable warning; the instance passed
            // is whatever Initialize last stored.
            _rewardNavigationService.NavigateBack(_viewModel!);
        }

        /// <exclude/>
        public virtual async Task CopyToClipboardAsync(string text)
        {
            await _clipboardService.SetTextAsync(text);
            // The notification is shown only after the clipboard write has completed; the two
            // numeric arguments are fixed values passed through unchanged.
            _userInteractionService.ShowInAppMessageNotification(
                Strings.ReferFriend_UserNotification_Message_CopiedToClipboard,
                5000,
                200);
        }

        /// <exclude/>
        public virtual async Task ShareAsync(string message)
        {
            await _shareService.ShareAsync(message);
        }
    }
}
