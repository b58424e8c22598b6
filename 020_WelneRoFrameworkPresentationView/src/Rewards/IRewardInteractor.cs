/*
 * Shared reward actions, generic over the view model that Initialize binds; in-store redemption
 * returns nothing, while in-app redemption returns a task to await.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public interface IRewardInteractor<TViewModel>
        where TViewModel : ILifecycleAwareViewModel
    {
        void Initialize(TViewModel viewModel);

        void RedeemInStore(RedeemInStoreParameters parameters);

        Task RedeemInAppAsync(RedeemInAppParameters parameters);
    }
}
