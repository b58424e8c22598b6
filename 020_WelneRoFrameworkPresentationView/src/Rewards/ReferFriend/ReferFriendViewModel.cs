/*
 * Backs the refer-a-friend screen. On first creation it fetches the user's referral code through
 * an operation that reports loading, stores the code, and exposes commands for going back, copying
 * the code and sharing it. Each command forwards to the interactor, which receives this view model
 * in InitializeAsync before any loading starts. The code is kept in the view model's State rather
 * than in a field, so a recreated instance skips the fetch and uses the stored value.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.ReferFriend
{
    using System;
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.User.Commands;
    using WelneRo.Framework.Operations;
    using WelneRo.Framework.Resources;
    using WelneRo.Framework.User;
    using WelneRo.Framework.Views;

    /// <exclude/>
    public class ReferFriendViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IGetReferralCodeCommand _getReferralCodeCommand;
        private readonly IOperationFactory _operationFactory;
        private readonly IReferFriendInteractor _referFriendInteractor;

        /// <exclude/>
        public ReferFriendViewModel(
            IGetReferralCodeCommand getReferralCodeCommand,
            IOperationFactory operationFactory,
            IReferFriendInteractor referFriendInteractor)
        {
            _getReferralCodeCommand = getReferralCodeCommand;
            _operationFactory = operationFactory;
            _referFriendInteractor = referFriendInteractor;
        }

        /// <exclude/>
        public string ReferralCode
        {
            // Reads from the State bundle under the property name; the null-forgiving operator
            // only silences the compiler warning and supplies nothing when no value was stored.
            get => State.GetString(default, nameof(ReferralCode))!;
            private set
            {
                // Ordinal comparison skips both the write to State and the change notification
                // when the same code arrives again.
                if (string.Equals(ReferralCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                State.SetString(value, nameof(ReferralCode));
                RaisePropertyChanged(nameof(ReferralCode));
            }
        }
        
        /// <exclude/>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

        /// <exclude/>
        public Command BackCommand => CommandProvider.Get(Back);

        /// <exclude/>
        public Command CopyToClipboardCommand => CommandProvider.GetForAsync(CopyToClipboardAsync);

        /// <exclude/>
        public Command ShareReferralCodeCommand => CommandProvider.GetForAsync(ShareReferralCodeAsync);

        /// <exclude/>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Registered before loading, so commands that reach the interactor have a view model
            // for it to pass on.
            _referFriendInteractor.Initialize(this);

            // On recreation the referral code is already in State, so the fetch runs only for a
            // fresh instance.
            if (!recreated)
            {
                await LoadReferralCodeAsync(referral => { ReferralCode = referral.Code; });
            }
        }

        private async Task LoadReferralCodeAsync(Action<Referral> onSuccess)
        {
            // The operation is bound to this view model and shows a loading notification while the
            // command runs with the operation's cancellation token; onSuccess applies the result
            // only when the command succeeds.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _getReferralCodeCommand.InvokeAsync(cancellationToken))
                .OnSuccess(onSuccess)
                .ExecuteAsync();
        }

        private void Back()
        {
            _referFriendInteractor.Back();
        }

        private async Task CopyToClipboardAsync()
        {
            await _referFriendInteractor.CopyToClipboardAsync(ReferralCode);
        }

        private async Task ShareReferralCodeAsync()
        {
            // The share text fills the localized message format with the brand name as argument 0
            // and the current referral code as argument 1.
            await _referFriendInteractor
                .ShareAsync(string.Format(
                    Strings.ReferFriend_Share_Message,
                    Strings.BrandName,
                    ReferralCode));
        }
    }
}
